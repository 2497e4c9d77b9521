// Stands in for the reader maker's language lookup (RCL); no language tables exist, so a key is its own text.
namespace DrataVel.Reader.Language
{
    public static class RCL
    {
        private static string culture;

        /// <summary>Keeps the culture the texts are asked for in.</summary>
        public static void SetCurrentCulture(string name)
        {
            culture = name;
        }

        /// <summary>The text for the key: the key itself ("" for null).</summary>
        public static string Val(string key)
        {
            return key ?? "";
        }
    }
}
