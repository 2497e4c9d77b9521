/*
 * Returns true for an http or https address with a host, an optional port and an optional path;
 * null gives false.
 */
using System.Text.RegularExpressions;

namespace DrataVel.Reader.Demo.Helper
{
    public static class RegexHelper
    {
        public static bool IsUrl(string str)
        {
            return str != null && Regex.IsMatch(str, @"^https?://[^\s/:?#]+(:\d{1,5})?([/?#]\S*)?$", RegexOptions.IgnoreCase);
        }
    }
}
