/*
 * Edits a list of tag filters for inventory and sends it to a reader or reads it back, showing
 * each filter as one grid row whose Tag holds the filter object. Filters and the grid rows are
 * kept in step by every add, remove and clear path. Filters come from an add dialog or are built
 * from the tags shown on the main form. Set and get run on pool threads through
 * GClient.SendSynMsg. The isOperate flag lets one of them run at a time, and results reach the
 * grid and tip area through BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DrataVel.Reader.Api.Utils;
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Protocol.Gx;
using System.Drawing;

namespace DrataVel.Reader.Demo.Frms
{
    /// <summary>
    /// 盘存过滤器设置
    /// </summary>
    public class FrmInventoryFilter : FrmBaseDialog
    {
        /// <summary>
        /// Only set by the MainFormV4 constructor; the EPC and TID builders read its dicTagViewRow.
        /// </summary>
        private MainFormV4 sourceForm;
        /// <summary>
        /// Used by both background workers for every SendSynMsg call; the parameterless constructor
        /// leaves it null.
        /// </summary>
        public GClient clientConn;
        /// <summary>
        /// Holds the same ParamEpcFilter objects that sit in the grid rows' Tag, in the order they
        /// are added; SetMulTagMatch sends them in this order.
        /// </summary>
        List<ParamEpcFilter> Filters;
        /// <summary>
        /// Area codes shown in the grid: 1 EPC, 2 TID, 3 USR. Filters with other codes cannot be
        /// displayed.
        /// </summary>
        Dictionary<int, string> epcFilterArea;
        /// <summary>
        /// Set on the UI thread before a worker is queued and cleared at the end of that worker on
        /// the pool thread.
        /// </summary>
        bool isOperate = false;

        /// <summary>
        /// Every other constructor chains here, so the designer layout and the area map always
        /// exist before the connection or main form is stored.
        /// </summary>
        public FrmInventoryFilter()
        {
            InitializeComponent();
            // Starts empty; nothing is read from the reader until the get button runs.
            Filters = new List<ParamEpcFilter>();
            epcFilterArea = new Dictionary<int, string>()
            {
                {1,"EPC"},
                {2,"TID"},
                {3,"USR"}
            };
        }

        /// <summary>
        /// With this constructor sourceForm stays null.
        /// </summary>
        public FrmInventoryFilter(GClient clientConn) : this()
        {
            this.clientConn = clientConn;
        }

        /// <summary>
        /// The connection is taken from the main form, which also supplies the tags shown for the
        /// EPC and TID buttons.
        /// </summary>
        public FrmInventoryFilter(MainFormV4 sourceForm) : this()
        {
            // The connection is copied once here; a later change to sourceForm.clientConn is not
            // seen by this form.
            this.sourceForm = sourceForm;
            clientConn = sourceForm.clientConn;
        }

        /// <summary>
        /// 快速增加一条标签过滤器
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The same object handed to the dialog is checked after it closes, so whatever the
            // dialog leaves in it is what gets listed.
            ParamEpcFilter filter = new ParamEpcFilter();
            FrmInventoryFilterAdd frm = new FrmInventoryFilterAdd(filter);
            // A filter is kept only if the add dialog returned OK and set a nonzero area. A
            // cancelled dialog adds nothing.
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK && filter.Area > 0)
            {
                Filters.Add(filter);
                DataGridViewRow dgvr = new DataGridViewRow();
                dgvr.Tag = filter;
                // The grid row keeps the filter object in Tag, so deleting a row can remove the
                // same object from Filters.
                dgvr.CreateCells(dgvwFilter, epcFilterArea[(int)filter.Area], filter.BitStart, filter.BitLength, filter.HexData);
                dgvwFilter.Rows.Add(dgvr);
            }
        }
        /// <summary>
        /// 删除标签过滤器
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void btnAddDelete_Click(object sender, EventArgs e)
        {
            // Removal is refused while a set or get is running, since the worker reads and fills
            // Filters during that time.
            if (!isOperate)
            {
                if (dgvwFilter.SelectedRows != null && dgvwFilter.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow r in dgvwFilter.SelectedRows)
                    {
                        if (r != null)
                        {
                            // Rows whose Tag is not a ParamEpcFilter are left in the grid.
                            ParamEpcFilter filter = r.Tag as ParamEpcFilter;
                            if (filter != null)
                            {
                                // Removal goes by object reference, so only the filter stored in
                                // that row leaves the list even if another holds equal values.
                                Filters.Remove(filter);
                                dgvwFilter.Rows.Remove(r);
                            }
                        }
                    }
                }
            }
            else
            {
                ShowCurrentTip("请先停止操作");
            }
        }
        /// <summary>
        /// 清空标签过滤器
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void btnEpcClear_Click(object sender, EventArgs e)
        {
            if (!isOperate)
            {
                // Both are cleared together so no row is left without its filter or the reverse.
                Filters.Clear();
                dgvwFilter.Rows.Clear();
            }
            else
            {
                ShowCurrentTip("请先停止操作");
            }
        }
        /// <summary>
        /// 请求设置盘存标签过滤器
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void btnMatchSet_Click(object sender, EventArgs e)
        {
            // What is sent is the Filters list, not the grid text; because both are filled
            // together they normally agree.
            SetMatchParam();
        }
        /// <summary>
        /// 请求获取盘存标签过滤器
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void btnMatchGet_Click(object sender, EventArgs e)
        {
            // The list and grid are emptied first so the filters read back replace what is shown
            // rather than being appended to it.
            Filters.Clear();
            // This clearing happens before GetMatchParam checks the busy flag.
            dgvwFilter.Rows.Clear();
            // The read results arrive later from the pool thread, so the grid is empty until the
            // first reply is shown.
            GetMatchParam();
        }
        /// <summary>
        /// 添加一条盘存标签过滤器至显示表
        /// </summary>
        /// <param name="filter">盘存标签过滤器实体</param>
        /// <param name="dgvr">显示表的行控件</param>
        public void AddSingleFilter(ParamEpcFilter filter, DataGridViewRow dgvr)
        {
            // Rows built on a pool thread are passed here; only the row is added, and the caller
            // is the one that puts the filter into Filters.
            if (this.dgvwFilter.InvokeRequired)
            {
                // The call re-enters on the grid's UI thread, because rows must not be added from
                // a worker thread.
                this.dgvwFilter.BeginInvoke(new AddFilter(AddSingleFilter), filter, dgvr);
            }
            else
            {
                // Runs on the UI thread, either directly or after BeginInvoke re-enters this
                // method.
                this.dgvwFilter.Rows.Add(dgvr);
            }
        }
        /// <summary>
        /// 获取显示表当前行
        /// </summary>
        /// <returns>显示表当前行</returns>
        private DataGridViewRow GetSelectedRow()
        {
            // Returns null when the grid has no current cell and no selected row.
            DataGridViewRow r = null;
            if (this.dgvwFilter.CurrentCell != null)
            {
                // The row holding the current cell is preferred over the first selected row.
                r = this.dgvwFilter.CurrentRow;
            }
            else if (this.dgvwFilter.SelectedRows.Count > 0)
            {
                r = this.dgvwFilter.SelectedRows[0];
            }
            return r;
        }
        /// <summary>
        /// 设置盘存标签过滤器
        /// </summary>
        private void SetMatchParam()
        {
            // The busy flag lets only one background set or get run at a time. Delete and clear
            // also check it.
            if (!isOperate)
            {
                isOperate = true;
                // SetMulTagMatch receives a null state argument and does not use it.
                ThreadPool.QueueUserWorkItem(new WaitCallback(SetMulTagMatch));
            }
            else
            {
                ShowCurrentTip("请先停止操作");
            }
        }
        /// <summary>
        /// 获取盘存标签过滤器
        /// </summary>
        private void GetMatchParam()
        {
            if (!isOperate)
            {
                isOperate = true;
                // GetMulTagMatch then reads entries from index 0 until the end marker or an empty
                // reply.
                ThreadPool.QueueUserWorkItem(new WaitCallback(GetMulTagMatch));
            }
            else
            {
                ShowCurrentTip("请先停止操作");
            }
        }

        /// <summary>
        /// 当前操作状态信息显示
        /// </summary>
        /// <param name="msg">状态信息</param>
        public void ShowCurrentTip(string msg)
        {
            if (this.InvokeRequired)
            {
                // Tips can come from pool threads, so the call is marshalled to the form's thread.
                // Each tip shows for 2000 ms.
                this.BeginInvoke(new WriteDebug(ShowCurrentTip), msg);
            }
            else
            {
                // ShowTip comes from FrmBaseDialog; this method only picks the thread and the 2000
                // ms duration.
                ShowTip(msg, 2000);
            }
        }
        /// <summary>
        /// 查看当前盘存的标签，增加至盘存标签过滤器中
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void btnAddTip_Click(object sender, EventArgs e)
        {

            // sourceForm is set only by the MainFormV4 constructor, so with the other constructors
            // these buttons do nothing.
            if (this.sourceForm != null && this.sourceForm.dicTagViewRow != null)
            {
                // Building from the tags on screen replaces the current list instead of adding to
                // it.
                this.Filters.Clear();
                dgvwFilter.Rows.Clear();
                // Each entry with a value yields one filter, and no check is made for repeated
                // values across rows.
                foreach (var item in sourceForm.dicTagViewRow)
                {
                    // A null PC cell skips the tag; a cell whose text is empty is dropped by the
                    // next check.
                    if (item.Value.Cells[GlobalParam.PC].Value != null)
                    {
                        ParamEpcFilter filter = new ParamEpcFilter();
                        filter.Area = 1;
                        // Matching starts at bit 32 of the EPC area, skipping its first two 16-bit
                        // words.
                        filter.BitStart = 32;
                        filter.HexData = item.Value.Cells[GlobalParam.PC].Value.ToString();
                        if (!string.IsNullOrEmpty(filter.HexData))
                        {
                            // The filter keeps both forms of the value: HexData for the grid and
                            // BData for its bit length.
                            filter.BData = Util.ConvertHexStringToByteArray(filter.HexData);
                            // The bit length is the byte count times 8. For example, a 12-byte
                            // value gives 96. The result must fit in a byte.
                            filter.BitLength = (byte)((UInt16)filter.BData.Length * 8);
                            AddFilter(filter);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds TID filters from the main form's tag rows the same way the EPC builder does, with
        /// area 2 and the GlobalParam.TID cell, and also replaces the current list.
        /// </summary>
        private void btnTidTip_Click(object sender, EventArgs e)
        {
            if (this.sourceForm != null && this.sourceForm.dicTagViewRow != null)
            {
                this.Filters.Clear();
                dgvwFilter.Rows.Clear();
                foreach (var item in sourceForm.dicTagViewRow)
                {
                    // Tags without a TID cell value add nothing.
                    if (item.Value.Cells[GlobalParam.TID].Value != null)
                    {
                        ParamEpcFilter filter = new ParamEpcFilter();
                        filter.Area = 2;
                        // TID filters match from the first bit of the TID area.
                        filter.BitStart = 0;
                        filter.HexData = item.Value.Cells[GlobalParam.TID].Value.ToString();
                        if (!string.IsNullOrEmpty(filter.HexData))
                        {
                            filter.BData = Util.ConvertHexStringToByteArray(filter.HexData);
                            filter.BitLength = (byte)((UInt16)filter.BData.Length * 8);
                            AddFilter(filter);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared by the EPC and TID builders; the list and grid are kept in step one row per
        /// filter.
        /// </summary>
        private void AddFilter(ParamEpcFilter filter)
        {
            // Does not check isOperate, so it appends to Filters even while a worker is reading
            // that list.
            this.Filters.Add(filter);
            DataGridViewRow dgvr = new DataGridViewRow();
            dgvr.Tag = filter;
            dgvr.CreateCells(dgvwFilter, epcFilterArea[(int)filter.Area], filter.BitStart, filter.BitLength, filter.HexData);
            dgvwFilter.Rows.Add(dgvr);
        }

        private void dgvwFilter_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The grid's RowPostPaint event is the only wiring to this handler, so sender is the
            // filter grid.
            DataGridView dgv = sender as DataGridView;

            // Row numbers are drawn in the row header starting at 1.
            string rowIdx = (e.RowIndex + 1).ToString();
            // Centring both ways puts the number in the middle of the header cell, which spans the
            // grid's RowHeadersWidth and the row's full height.
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
            Rectangle headerBounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, dgv.RowHeadersWidth, e.RowBounds.Height);
            e.Graphics.DrawString(rowIdx, this.Font, SystemBrushes.ControlText, headerBounds, strFormat);
        }

        /// <summary>
        /// components is disposed only when it is not null; base.Dispose then releases the form and
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout; the grid is read-only with full-row selection and no user add or
        /// delete, so rows change only through this code. The button labelled 查询 (btnDelete) starts
        /// the get, 设置 (btnQuery) the set, 移除 (btnClear) removes selected rows, and 清空所有 (btnStop)
        /// clears all.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInventoryFilter));
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgvwFilter = new System.Windows.Forms.DataGridView();
            this.colArea = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBitStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBitLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnHelp = new DevComponents.DotNetBar.ButtonX();
            this.btnQuery = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnStop = new DevComponents.DotNetBar.ButtonX();
            this.btnClear = new DevComponents.DotNetBar.ButtonX();
            this.btnAddTid = new DevComponents.DotNetBar.ButtonX();
            this.btnAddTip = new DevComponents.DotNetBar.ButtonX();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvwFilter)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // superTabControl1
            // 
            this.superTabControl1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            this.superTabControl1.Controls.Add(this.superTabControlPanel2);
            this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl1.ForeColor = System.Drawing.Color.Black;
            this.superTabControl1.Location = new System.Drawing.Point(0, 0);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Size = new System.Drawing.Size(684, 461);
            this.superTabControl1.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
            this.superTabControl1.TabFont = new System.Drawing.Font("微软雅黑", 9F);
            this.superTabControl1.TabHorizontalSpacing = 1;
            this.superTabControl1.TabIndex = 2;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem1});
            this.superTabControl1.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
            this.superTabControl1.TabVerticalSpacing = 5;
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.groupBox2);
            this.superTabControlPanel1.Controls.Add(this.groupBox1);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(34, 0);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(650, 461);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.superTabItem1;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.dgvwFilter);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Location = new System.Drawing.Point(0, 115);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(650, 346);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "内容列表";
            // 
            // dgvwFilter
            // 
            this.dgvwFilter.AllowUserToAddRows = false;
            this.dgvwFilter.AllowUserToDeleteRows = false;
            this.dgvwFilter.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvwFilter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvwFilter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colArea,
            this.colBitStart,
            this.colBitLength,
            this.colData});
            this.dgvwFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwFilter.Location = new System.Drawing.Point(3, 18);
            this.dgvwFilter.Name = "dgvwFilter";
            this.dgvwFilter.ReadOnly = true;
            this.dgvwFilter.RowTemplate.Height = 23;
            this.dgvwFilter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvwFilter.Size = new System.Drawing.Size(644, 325);
            this.dgvwFilter.TabIndex = 0;
            this.dgvwFilter.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvwFilter_RowPostPaint);
            // 
            // colArea
            // 
            this.colArea.HeaderText = "数据区";
            this.colArea.Name = "colArea";
            this.colArea.ReadOnly = true;
            // 
            // colBitStart
            // 
            this.colBitStart.HeaderText = "起始比特位置";
            this.colBitStart.Name = "colBitStart";
            this.colBitStart.ReadOnly = true;
            // 
            // colBitLength
            // 
            this.colBitLength.HeaderText = "比特长度";
            this.colBitLength.Name = "colBitLength";
            this.colBitLength.ReadOnly = true;
            // 
            // colData
            // 
            this.colData.HeaderText = "十六进制数据";
            this.colData.Name = "colData";
            this.colData.ReadOnly = true;
            this.colData.Width = 300;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.btnHelp);
            this.groupBox1.Controls.Add(this.btnQuery);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.btnStop);
            this.groupBox1.Controls.Add(this.btnClear);
            this.groupBox1.Controls.Add(this.btnAddTid);
            this.groupBox1.Controls.Add(this.btnAddTip);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(650, 115);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "匹配项";
            // 
            // btnHelp
            // 
            this.btnHelp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHelp.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.Location = new System.Drawing.Point(493, 40);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(18, 18);
            this.btnHelp.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.superTooltip1.SetSuperTooltip(this.btnHelp, new DevComponents.DotNetBar.SuperTooltipInfo("帮助", "", "查看关于标签过滤器详细信息", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.btnHelp.TabIndex = 48;
            // 
            // btnQuery
            // 
            this.btnQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuery.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnQuery.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnQuery.Location = new System.Drawing.Point(395, 27);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(89, 33);
            this.btnQuery.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.btnQuery.TabIndex = 47;
            this.btnQuery.Text = "设置";
            this.btnQuery.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnQuery.Click += new System.EventHandler(this.btnMatchSet_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnDelete.Location = new System.Drawing.Point(300, 27);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(89, 33);
            this.btnDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.btnDelete.TabIndex = 47;
            this.btnDelete.Text = "查询";
            this.btnDelete.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnDelete.Click += new System.EventHandler(this.btnMatchGet_Click);
            // 
            // btnStop
            // 
            this.btnStop.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStop.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnStop.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnStop.Location = new System.Drawing.Point(205, 27);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(89, 33);
            this.btnStop.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.btnStop.TabIndex = 47;
            this.btnStop.Text = "清空所有";
            this.btnStop.TextColor = System.Drawing.Color.Black;
            this.btnStop.Click += new System.EventHandler(this.btnEpcClear_Click);
            // 
            // btnClear
            // 
            this.btnClear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClear.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnClear.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnClear.Location = new System.Drawing.Point(110, 27);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(89, 33);
            this.btnClear.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.btnClear.TabIndex = 47;
            this.btnClear.Text = "移除";
            this.btnClear.TextColor = System.Drawing.Color.Black;
            this.btnClear.Click += new System.EventHandler(this.btnAddDelete_Click);
            // 
            // btnAddTid
            // 
            this.btnAddTid.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddTid.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnAddTid.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnAddTid.Location = new System.Drawing.Point(206, 70);
            this.btnAddTid.Name = "btnAddTid";
            this.btnAddTid.Size = new System.Drawing.Size(184, 33);
            this.btnAddTid.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.btnAddTid.TabIndex = 47;
            this.btnAddTid.Text = "添加当前TID过滤";
            this.btnAddTid.TextColor = System.Drawing.Color.Black;
            this.btnAddTid.Click += new System.EventHandler(this.btnTidTip_Click);
            // 
            // btnAddTip
            // 
            this.btnAddTip.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddTip.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnAddTip.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnAddTip.Location = new System.Drawing.Point(15, 70);
            this.btnAddTip.Name = "btnAddTip";
            this.btnAddTip.Size = new System.Drawing.Size(184, 33);
            this.btnAddTip.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.btnAddTip.TabIndex = 47;
            this.btnAddTip.Text = "添加当前EPC过滤";
            this.btnAddTip.TextColor = System.Drawing.Color.Black;
            this.btnAddTip.Click += new System.EventHandler(this.btnAddTip_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnAdd.Location = new System.Drawing.Point(15, 27);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(89, 33);
            this.btnAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.btnAdd.TabIndex = 47;
            this.btnAdd.Text = "添加";
            this.btnAdd.TextColor = System.Drawing.Color.Black;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // superTabItem1
            // 
            this.superTabItem1.AttachedControl = this.superTabControlPanel1;
            this.superTabItem1.GlobalItem = false;
            this.superTabItem1.Name = "superTabItem1";
            this.superTabItem1.Text = "盘存过滤";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(34, 0);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(650, 461);
            this.superTabControlPanel2.TabIndex = 0;
            // 
            // superTooltip1
            // 
            this.superTooltip1.AntiAlias = false;
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Gray);
            this.superTooltip1.DelayTooltipHideDuration = 1000;
            this.superTooltip1.HoverDelayMultiplier = 1;
            this.superTooltip1.PositionBelowControl = false;
            this.superTooltip1.TooltipDuration = 36;
            // 
            // FrmInventoryFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.superTabControl1);
            this.Name = "FrmInventoryFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "全局标签过滤";
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvwFilter)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 后台设置盘存过滤器
        /// </summary>
        /// <param name="c">事件源</param>
        private void SetMulTagMatch(object c)
        {
            try
            {
                // A single message object is reused for the reset and every filter, so Index,
                // RtCode and Filter are overwritten before each send.
                MsgBaseSetMutiMatch msg = new MsgBaseSetMutiMatch();
                // Index 0xFFFFFFFF resets the reader's filter list before the new list is sent. An
                // empty list therefore still clears every filter on the reader.
                msg.Index = 0xFFFFFFFF;//盘存过滤复位
                // SendSynMsg waits for the reply and writes the reader's status into msg.RtCode.
                // Any nonzero status stops the sequence, leaving the reader with only the filters
                // already sent.
                this.clientConn.SendSynMsg(msg);
                if (msg.RtCode != 0)
                {
                    throw new Exception("失败");
                }
                if (Filters != null && Filters.Count > 0)
                {
                    // With three filters the indexes sent are 0, 1 and then 0xFFFFFFFE for the
                    // third; only the last one carries the end marker.
                    for (UInt32 index = 0; index < Filters.Count; index++)
                    {
                        msg.Index = index;
                        // The status is preset to 0xFF before each send so that a status left over
                        // from the previous filter is not read as success.
                        msg.RtCode = 0xFF;
                        if (index == Filters.Count - 1)
                        {
                            // The last filter is sent with index 0xFFFFFFFE to mark the end of the
                            // list. With a single filter, that filter goes out only under this end
                            // marker, never as index 0.
                            msg.Index = 0xFFFFFFFE;
                        }
                        // The filter is read from the shared list at send time, so it is whatever
                        // Filters holds when the worker reaches that index.
                        msg.Filter = Filters[(int)index];
                        clientConn.SendSynMsg(msg);
                        if (msg.RtCode != 0)
                        {
                            throw new Exception("失败");
                        }
                    }
                }
                // On success the count reported is Filters.Count at that moment, so with an empty
                // list it reports 0 after the reset alone.
                ShowCurrentTip("命令执行成功,已设置" + Filters.Count.ToString() + "个过滤器");
            }
            catch
            {
                // Any exception, whether from a status check, a send or the list, ends in this one
                // tip.
                ShowCurrentTip("失败");
            }
            // The busy flag is cleared on success and on failure, so another set or get can start.
            // It is cleared on the pool thread, not the UI thread.
            isOperate = false;
        }

        /// <summary>
        /// 后台获取盘存过滤器
        /// </summary>
        /// <param name="c">事件源</param>
        private void GetMulTagMatch(object c)
        {
            try
            {
                // isLast and the breaks both end the loop; each break leaves it at once and skips
                // any code after it in the loop.
                bool isLast = false;
                UInt32 index = 0;
                // The read stops when the reader returns no filter or when the returned index is
                // the end marker 0xFFFFFFFE. A nonzero status aborts the whole read.
                while (!isLast)
                {
                    // A new message is built per request, so a Filter or Index from the previous
                    // reply cannot leak into this one.
                    MsgBaseGetMutiMatch msg = new MsgBaseGetMutiMatch();
                    msg.Index = index;
                    clientConn.SendSynMsg(msg);
                    if (msg.RtCode == 0)
                    {
                        if (msg.Filter == null)
                        {
                            isLast = true;
                            break;
                        }
                        // Entries with area 0 are not listed, but the read still continues past
                        // them.
                        if (msg.Filter.Area > 0)
                        {
                            // This runs on the pool thread. The row itself is added through
                            // AddSingleFilter, which moves onto the UI thread.
                            Filters.Add(msg.Filter);
                            DataGridViewRow dgvr = new DataGridViewRow();
                            dgvr.Tag = msg.Filter;
                            // The area lookup throws for any area code other than 1, 2 or 3, and
                            // the catch turns that into a failure tip.
                            dgvr.CreateCells(dgvwFilter, epcFilterArea[(int)msg.Filter.Area], msg.Filter.BitStart, msg.Filter.BitLength, msg.Filter.HexData);
                            AddSingleFilter(msg.Filter, dgvr);
                        }
                        // The next request moves on to the following index, whatever the area of
                        // this entry.
                        index++;
                        // Index here is read after the reply, so it holds what the reader
                        // returned; for example after asking for 0, 1 and 2, a reply of 0xFFFFFFFE
                        // to the third request ends the read with index at 3.
                        if (msg.Index == 0xFFFFFFFE)
                        {
                            isLast = true;
                            break;
                        }
                    }
                    else
                    {
                        // A nonzero status ends the read, and rows already added stay in the grid
                        // and list.
                        throw new Exception("失败");
                    }
                }
                // The count is the number of filters listed on this form, which skips any entries
                // that came back with area 0.
                ShowCurrentTip("命令执行成功,已设置" + Filters.Count.ToString() + "个过滤器");
            }
            catch
            {
                ShowCurrentTip("失败");
            }
            // Cleared after success or failure so another set or get can start.
            isOperate = false;
        }

        /// <summary>
        /// Dispose releases this container when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.ButtonX btnAdd;
        private DevComponents.DotNetBar.SuperTabItem superTabItem1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView dgvwFilter;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.ButtonX btnDelete;
        private DevComponents.DotNetBar.ButtonX btnStop;
        private DevComponents.DotNetBar.ButtonX btnClear;
        private DevComponents.DotNetBar.ButtonX btnQuery;
        private System.Windows.Forms.DataGridViewTextBoxColumn colArea;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBitStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBitLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData;
        private DevComponents.DotNetBar.ButtonX btnHelp;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.ButtonX btnAddTid;
        private DevComponents.DotNetBar.ButtonX btnAddTip;
    }
}
