/*
 * Base dialog that gives derived forms one call for a toast tip and one for an OK/Cancel question,
 * plus shared message texts looked up through RCL.Val.
 */
using System.Resources;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using DrataVel.Reader.Language;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// Base of the program's dialogs: tips, questions and the shared message texts.
    /// </summary>
    public class BaseForm : MetroForm
    {
        /// <summary>
        /// These fields are static readonly, so each text is looked up only once, when the class is
        /// first used, and a language chosen later does not change them.
        /// </summary>
        protected static readonly string SplitString = RCL.Val("SplitString");
        protected static readonly string MSG_ERROR_CODE = RCL.Val("MSG_ERROR_CODE");
        protected static readonly string DefaultTip9Back = RCL.Val("DefaultTip9Back");
        protected static readonly string DefaultTip10Back = RCL.Val("DefaultTip10Back");
        protected static readonly string DefaultTip16Back = RCL.Val("DefaultTip16Back");
        protected static readonly string DefaultTip18Back = RCL.Val("DefaultTip18Back");
        protected static readonly string DefaultTip19Back = RCL.Val("DefaultTip19Back");
        protected static readonly string DefaultTip20_21Back = RCL.Val("DefaultTip20_21Back");
        protected static readonly string DefaultTip25Back = RCL.Val("DefaultTip25Back");
        protected static readonly string DefaultTip26Back = RCL.Val("DefaultTip26Back");
        protected static readonly string DefaultTip27Back = RCL.Val("DefaultTip27Back");
        protected static readonly string DefaultTip30Back = RCL.Val("DefaultTip30Back");
        protected static readonly string DefaultTip32Back = RCL.Val("DefaultTip32Back");
        /// <summary>
        /// Shared resource manager that derived forms use to look up further resources by name.
        /// </summary>
        protected static readonly ResourceManager ResManager = Properties.Resources.ResourceManager;

        public void ShowTip(string msg, int delay)
        {
            // Shows a centred toast with the logo and an orange glow, passing delay through as the
            // toast's display timeout.
            ToastNotification.Show(this, msg, Properties.Resources.logo, delay, eToastGlowColor.Orange, eToastPosition.MiddleCenter);
        }

        protected DialogResult ShowQuestion(string msg)
        {
            // Unlike the static texts above, the title is looked up on every call; callers compare
            // the result with DialogResult.OK.
            return MessageBoxEx.Show(this, msg, RCL.Val("sConfirmDialogTitle"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        public DialogResult Confirm(string msg)
        {
            // Shows the same dialog as ShowQuestion but is public, so code outside the form
            // hierarchy can ask through this form.
            return MessageBoxEx.Show(this, msg, RCL.Val("sConfirmDialogTitle"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }
    }
}
