/*
 * Exposes messages through the shared instance CurLangMsg; each LangMsg field calls RCL.Val with
 * its own name as key when an instance is created.
 */
using DrataVel.Reader.Language;

namespace GReader
{
    /// <summary>
    /// Messages of the chip batch test in the current language.
    /// </summary>
    public static class g
    {
        /// <summary>
        /// Public and not readonly; replacing it with a new LangMsg repeats every RCL.Val lookup.
        /// </summary>
        public static LangMsg CurLangMsg = new LangMsg();

        /// <summary>
        /// Its fields are instance fields, so their lookups belong to each object rather than to
        /// the type.
        /// </summary>
        public class LangMsg
        {
            public string ChipTest = RCL.Val("ChipTest");
            public string ChipTestAntGetVSWRFailure = RCL.Val("ChipTestAntGetVSWRFailure");
            public string ChipTestAntSetWaveFailure = RCL.Val("ChipTestAntSetWaveFailure");
            public string ChipTestMainSetParamFailure = RCL.Val("ChipTestMainSetParamFailure");
            public string ChipTestResultSucceeded = RCL.Val("ChipTestResultSucceeded");
            public string ChipTestSetFreqFailure = RCL.Val("ChipTestSetFreqFailure");
            public string ChipTestSetParamFailure = RCL.Val("ChipTestSetParamFailure");
            public string ChipTestTestOver = RCL.Val("ChipTestTestOver");
            public string ChipTestTest_SetDefaultSucceed = RCL.Val("ChipTestTest_SetDefaultSucceed");
            public string ChipTest_Handle_ReadTagTimeOut = RCL.Val("ChipTest_Handle_ReadTagTimeOut");
            public string ChipTest_Handle_WaitReadTag = RCL.Val("ChipTest_Handle_WaitReadTag");
            public string ChipTest_Main_AntError = RCL.Val("ChipTest_Main_AntError");
            public string ChipTest_Main_VSWRTag = RCL.Val("ChipTest_Main_VSWRTag");
        }
    }
}
