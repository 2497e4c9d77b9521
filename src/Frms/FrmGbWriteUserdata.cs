using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// Writes user data of the selected GB tag as FrmEpcWriteUserdata does, with the GB write message.
    /// </summary>
    public class FrmGbWriteUserdata : FrmEpcWriteUserdata
    {
        public FrmGbWriteUserdata(GClient clientConn, DataGridViewRow row, uint antenna)
            : base(clientConn, row, antenna)
        {
        }

        protected override MsgBaseWriteEpc NewWrite()
        {
            return new MsgBaseWriteGb();
        }
    }
}
