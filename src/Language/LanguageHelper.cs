namespace DrataVel.Reader.Demo
{
    /// <summary>
    /// Language keys of the test window's texts.
    /// </summary>
    public static class LanguageHelper
    {
        public const string TAG_2041100500112 = "TAG_2041100500112";
        public const string TAG_2041100500125 = "TAG_2041100500125";
        public const string TAG_2041100500211 = "TAG_2041100500211";
    }
}
