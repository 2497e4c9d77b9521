namespace DrataVel.Reader.Demo
{
    /// <summary>
    /// Language keys of the RFID settings window's texts.
    /// </summary>
    public static class Frm_RfidSetting
    {
        public const string Str_WorkMode1 = "Str_WorkMode1";
        public const string Str_WorkMode2 = "Str_WorkMode2";
        public const string Str_WorkMode3 = "Str_WorkMode3";
    }
}
