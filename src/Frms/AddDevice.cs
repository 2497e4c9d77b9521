/*
 * Callback signature that receives a GMulticast model together with a DataGridViewRow.
 */
using DrataVel.Reader.Api.Entity;
using System.Windows.Forms;

namespace DrataVel.Reader.Demo.Frms
{
	public delegate void AddDevice(GMulticast model, DataGridViewRow dgvr);
}
