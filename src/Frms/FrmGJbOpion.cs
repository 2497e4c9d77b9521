/*
 * Reuses FrmGbOpion's form and all of its button handlers for GJB tags. Only the title and the
 * four factory methods change, so each write, erase, lock and kill sends the GJB message type
 * instead of the GB one.
 */
using System.Windows.Forms;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// GJB tag access: FrmGbOpion's jobs with the GJB messages.
    /// </summary>
    public class FrmGJbOpion : FrmGbOpion
    {
        public FrmGJbOpion(GClient clientConn, DataGridViewRow row, uint antenna)
            : base(clientConn, row, antenna)
        {
            this.Text = "GJB标签操作";
        }

        /// <summary>
        /// Each GJB message is returned as its GB base type, so the inherited handlers can set its
        /// fields without knowing which variant they hold.
        /// </summary>
        protected override MsgBaseWriteEpc NewWrite()
        {
            return new MsgBaseWriteGJb();
        }

        protected override MsgBaseEraseGb NewErase()
        {
            return new MsgBaseEraseGJb();
        }

        protected override MsgBaseLockGb NewLock()
        {
            return new MsgBaseLockGJb();
        }

        protected override MsgBaseDestoryGb NewKill()
        {
            return new MsgBaseDestoryGJb();
        }
    }
}
