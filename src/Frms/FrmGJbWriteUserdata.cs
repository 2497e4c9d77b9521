using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// Writes user data of the selected GJB tag as FrmEpcWriteUserdata does, with the GJB write message.
    /// </summary>
    public class FrmGJbWriteUserdata : FrmEpcWriteUserdata
    {
        public FrmGJbWriteUserdata(GClient clientConn, DataGridViewRow row, uint antenna)
            : base(clientConn, row, antenna)
        {
        }

        protected override MsgBaseWriteEpc NewWrite()
        {
            return new MsgBaseWriteGJb();
        }
    }
}
