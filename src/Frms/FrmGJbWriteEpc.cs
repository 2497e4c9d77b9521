using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// Writes a new code to the selected GJB tag as FrmEpcWriteEpc does, with the GJB write message.
    /// </summary>
    public class FrmGJbWriteEpc : FrmEpcWriteEpc
    {
        public FrmGJbWriteEpc(GClient clientConn, DataGridViewRow row, uint antenna)
            : base(clientConn, row, antenna)
        {
        }

        protected override MsgBaseWriteEpc NewWrite()
        {
            return new MsgBaseWriteGJb();
        }
    }
}
