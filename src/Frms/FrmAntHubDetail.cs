/*
 * Shows a read-only grid of the given tags for one antenna, one row per dictionary entry, with a
 * total and sixteen hub port counts.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrataVel.Reader.Demo.Entity;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// 天线分线器详情: the tags one antenna read, with their count per hub port.
    /// </summary>
    public class FrmAntHubDetail : FrmBaseDialog
    {
        private DataGridView dgvDetail;

        public FrmAntHubDetail(int antenna, Dictionary<string, TagRow> tags)
        {
            InitializeComponent();
            Text = "天线" + antenna + " 分线器详情";
            foreach (TagRow tag in tags.Values)
            {
                // Values are added in column order (EPC, TID, total, then ports 1 to 16), which
                // must match the columns built in InitializeComponent.
                dgvDetail.Rows.Add(tag.Epc, tag.Tid, tag.AllAnt, tag.Ant1, tag.Ant2, tag.Ant3, tag.Ant4, tag.Ant5, tag.Ant6, tag.Ant7, tag.Ant8,
                    tag.Ant9, tag.Ant10, tag.Ant11, tag.Ant12, tag.Ant13, tag.Ant14, tag.Ant15, tag.Ant16);
            }
        }

        private void InitializeComponent()
        {
            dgvDetail = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
            dgvDetail.Columns.Add("EPC", "EPC");
            dgvDetail.Columns.Add("TID", "TID");
            dgvDetail.Columns.Add("AllAnt", "合计");
            for (int i = 1; i <= 16; i++)
            {
                dgvDetail.Columns.Add("Ant" + i, "端口" + i);
            }
            Controls.Add(dgvDetail);
            ClientSize = new Size(1000, 400);
            FormBorderStyle = FormBorderStyle.Sizable;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
