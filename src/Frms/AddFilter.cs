/*
 * Callback signature that receives a ParamEpcFilter together with a DataGridViewRow.
 */
using DrataVel.Reader.Api.Protocol.Gx;
using System.Windows.Forms;

namespace DrataVel.Reader.Demo.Frms
{
	public delegate void AddFilter(ParamEpcFilter filter, DataGridViewRow dgvr);
}
