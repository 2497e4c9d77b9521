/*
 * Static fields take their text from RCL.Val once, when each class is initialized; the nested Demo
 * class is initialized separately from the outer one.
 */
using DrataVel.Reader.Language;

namespace DrataVel.Reader.Demo
{
    /// <summary>
    /// Texts of the demo, looked up by key in the current language.
    /// </summary>
    public static class Language
    {
        public static string StrHubMenu = RCL.Val("StrHubMenu");
        public static string StrConFailed = RCL.Val("StrConFailed");

        public static class Demo
        {
            public static string Corkye4_24C_PfwMNgt = RCL.Val("Corkye4_24C_PfwMNgt");
            /// <summary>
            /// Unlike its neighbours, this field and the next hold the key string itself, without
            /// an RCL.Val lookup.
            /// </summary>
            public static string Dh0jc_TWDeF3eaau6 = "Dh0jc_TWDeF3eaau6";
            public static string End4jc_Mff1KWu43g9 = "End4jc_Mff1KWu43g9";
            public static string ErrPfLYHLt_AOZPG_O0C = RCL.Val("ErrPfLYHLt_AOZPG_O0C");
            public static string NYdF9JtpgSPmP2cCv = RCL.Val("NYdF9JtpgSPmP2cCv");
            public static string PZBjc_bDlRLf_OgIz = RCL.Val("PZBjc_bDlRLf_OgIz");
            public static string W1dTkyBGf4Ir8PCHW = RCL.Val("W1dTkyBGf4Ir8PCHW");
        }
    }
}
