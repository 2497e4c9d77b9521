using System.Windows.Forms;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Demo.Config;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// GB自定义盘存: FrmTidCustomRead on the MsgBaseInventoryGb passed in, its copy kept under its own key.
    /// </summary>
    public class FrmGbCustomRead : FrmTidCustomRead<MsgBaseInventoryGb>
    {
        public FrmGbCustomRead(MsgBaseInventoryGb inventoryGb, DataGridViewRow dgvrSelected)
            : base("GB自定义盘存", inventoryGb, m => m.ReadTid, (m, tid) => m.ReadTid = tid,
                () => AppConfigControl.Instance.MsgBaseInventoryGb, v => AppConfigControl.Instance.MsgBaseInventoryGb = v)
        {
        }
    }
}
