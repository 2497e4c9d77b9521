using System.Windows.Forms;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Demo.Config;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// GJB自定义盘存: FrmTidCustomRead on the MsgBaseInventoryGJb passed in, its copy kept under its own key.
    /// </summary>
    public class FrmGJbCustomRead : FrmTidCustomRead<MsgBaseInventoryGJb>
    {
        public FrmGJbCustomRead(MsgBaseInventoryGJb inventoryGJb, DataGridViewRow dgvrSelected)
            : base("GJB自定义盘存", inventoryGJb, m => m.ReadTid, (m, tid) => m.ReadTid = tid,
                () => AppConfigControl.Instance.MsgBaseInventoryGJb, v => AppConfigControl.Instance.MsgBaseInventoryGJb = v)
        {
        }
    }
}
