namespace PerfRuntime
{
    /// <summary>
    /// Start-up hook that the performance windows call from their static constructor; the
    /// program has nothing to prepare there.
    /// </summary>
    public static class RuntimeBootstrap
    {
        public static void Initialize()
        {
        }
    }
}
