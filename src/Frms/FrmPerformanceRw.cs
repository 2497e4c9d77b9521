using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// The inventory, read/write and timeout tests of FrmPerformanceGJbRw on EPC tags
    /// (MsgBaseInventoryEpc, MsgBaseWriteEpc), opened from the tag grid in EPC mode.
    /// </summary>
    public class FrmPerformanceRw : FrmPerformanceGJbRw
    {
        public FrmPerformanceRw(GClient clientConn, DataGridViewRow row, uint antenna)
            : base(clientConn, row, antenna, true)
        {
        }
    }
}
