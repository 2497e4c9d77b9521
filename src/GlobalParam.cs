namespace DrataVel.Reader.Demo
{
    /// <summary>
    /// Names of the main window's tag-grid columns that dialogs read from the selected row: PC is
    /// the EPC column (the EPC that follows the PC word), TID the TID column.
    /// </summary>
    public static class GlobalParam
    {
        public const string PC = "EPC";
        public const string TID = "TID";
    }
}
