using System;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// Typical RF applications: sets the baseband session and Q value suited to a scene, the way
    /// FrmTest applies its default reading settings.
    /// </summary>
    public class FrmTypicalApp : FrmReaderDialog
    {
        // Session and Q value of each scene, in the combo's order.
        private static readonly byte[,] Scenes = { { 0, 0 }, { 1, 4 }, { 2, 8 } };
        private System.Windows.Forms.ComboBox cboScene;

        public FrmTypicalApp(GClient clientConn)
            : base(clientConn, null, 0)
        {
            this.Text = "射频典型应用";
            cboScene = AddCombo("应用场景", "单标签读取", "少量标签盘点", "大量标签盘点");
            AddButton("应用", btnApply_Click);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            MsgBaseSetBaseband msg = new MsgBaseSetBaseband();
            msg.BaseSpeed = 0x01;
            msg.Session = Scenes[cboScene.SelectedIndex, 0];
            msg.QValue = Scenes[cboScene.SelectedIndex, 1];
            msg.InventoryFlag = 0x00;
            Send(msg);
        }
    }
}
