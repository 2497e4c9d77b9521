namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// Tip texts of the dialogs' input checks.
    /// </summary>
    public static class StringTip
    {
        public static readonly string AddInvalid = Properties.Resources.ResourceManager.GetString("text.warning.tips.param.invalid");
    }
}
