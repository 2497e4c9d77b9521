namespace ResourceStrings
{
    /// <summary>
    /// The program's hidden-string table. Its data is not part of the sources, so nothing is
    /// decoded: each id gives back a placeholder made of letters and digits, the same for the same
    /// id and different for different ids. Get, B31xGN2Rb4x and GetString share one id space.
    /// </summary>
    public static class Lookup
    {
        public static string Get(int id)
        {
            return "L" + id;
        }

        public static string B31xGN2Rb4x(int id)
        {
            return Get(id);
        }

        public static string GetString(int id)
        {
            return Get(id);
        }
    }
}
