using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// Writes a new code to the selected GB tag as FrmEpcWriteEpc does, with the GB write message.
    /// </summary>
    public class FrmGbWriteEpc : FrmEpcWriteEpc
    {
        public FrmGbWriteEpc(GClient clientConn, DataGridViewRow row, uint antenna)
            : base(clientConn, row, antenna)
        {
        }

        protected override MsgBaseWriteEpc NewWrite()
        {
            return new MsgBaseWriteGb();
        }
    }
}
