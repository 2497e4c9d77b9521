/*
 * A report window with a top summary panel of six caption and value label pairs and, below it, a
 * read-only six-column grid that fills the remaining space. Subscribe adds OnEncapedJdChannel to
 * the OnEncapedJdChannel event of the parent main form's clientConn, and CancelSubscribe removes
 * that same stored delegate. FlushCount and FlushGridView, when called off the UI thread, re-post
 * themselves to it with BeginInvoke. Subscribe must come after construction through the MainFormV4
 * overload, since that is the only path that sets the parent.
 */
using DrataVel.Reader.Api.DAL;
using DrataVel.Reader.Api.Enumerations;
using DrataVel.Reader.Api.FunctionalTools;
using DrataVel.Reader.Api.Protocol.Gen2;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Charts;
using DevComponents.DotNetBar.Metro;
using DrataVel.Reader.Api.Utils;
using DataGridView = System.Windows.Forms.DataGridView;
using Action = System.Action;

namespace DrataVel.Reader.Demo.Frms
{
    public class FrmJdChannelReport : BaseForm 
    {
        /// <summary>
        /// Stays null when the public parameterless constructor is used, so Subscribe and
        /// CancelSubscribe would then dereference null.
        /// </summary>
        private MainFormV4 m_curMainForm;
        /// <summary>
        /// Null until the first Subscribe; CancelSubscribe uses this exact instance for removal.
        /// </summary>
        private delegateEncapedJdChannel _delegateJdChannel;

        /// <summary>
        /// Disposed in Dispose only when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpSummary;
        private System.Windows.Forms.GroupBox grpDetails;
        /// <summary>
        /// Read-only grid with single full-row selection; users cannot add, delete or resize rows,
        /// and its six columns are colChannel1 to colChannel6.
        /// </summary>
        private DataGridViewPlus dgvChannel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChannel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChannel2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChannel3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChannel4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChannel5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChannel6;
        /// <summary>
        /// Captions 1 to 4 share the row at y=41 and captions 5 and 6 the row at y=100, with each
        /// lblValueN placed just right of the caption with the same number.
        /// </summary>
        private System.Windows.Forms.Label lblCaption1;
        private System.Windows.Forms.Label lblCaption4;
        private System.Windows.Forms.Label lblCaption6;
        private System.Windows.Forms.Label lblCaption3;
        private System.Windows.Forms.Label lblCaption5;
        private System.Windows.Forms.Label lblCaption2;
        /// <summary>
        /// All six value labels start with the same resource text until code sets them.
        /// </summary>
        private System.Windows.Forms.Label lblValue1;
        private System.Windows.Forms.Label lblValue4;
        private System.Windows.Forms.Label lblValue6;
        private System.Windows.Forms.Label lblValue3;
        private System.Windows.Forms.Label lblValue5;
        private System.Windows.Forms.Label lblValue2;

        public FrmJdChannelReport()
        {
            // Creates and lays out every control, so it must run before any field such as
            // dgvChannel is used.
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the parent is
        /// stored.
        /// </summary>
        private FrmJdChannelReport(MainFormV4 parent)
            : this()
        {
            m_curMainForm = parent;

        }

        public void FlushCount(object o)
        {
            // Called from the reader's notification thread; BeginInvoke queues the call on the UI
            // thread without blocking the caller, then the re-entry runs with InvokeRequired
            // false.
            if (InvokeRequired)
            {
                this.BeginInvoke(new Action<object>(FlushCount),o);
                return;
            }
        }

        /// <summary>
        /// Same pattern as FlushCount: off the UI thread it queues itself with the same argument
        /// and returns at once, so the caller never waits on the grid.
        /// </summary>
        public void FlushGridView(object o)
        {
            
            if (InvokeRequired)
            {
                this.BeginInvoke(new Action<object>(FlushGridView),o);
                return;
            }
        }
        /// <summary>
        /// Each call builds a new delegate and adds it, so calling twice without CancelSubscribe
        /// attaches the handler twice and only the last one can be removed. Requires m_curMainForm
        /// set, which only the MainFormV4 constructor does.
        /// </summary>
        public void Subscribe()
        {
            this._delegateJdChannel = new delegateEncapedJdChannel(OnEncapedJdChannel);
            m_curMainForm.clientConn.OnEncapedJdChannel += _delegateJdChannel;
            
        }

        public void CancelSubscribe()
        {
            // Skips removal when Subscribe was never called; the field is not cleared afterwards,
            // so a second call removes again harmlessly.
            if (_delegateJdChannel != null)
            {
                // Removal must pass the same delegate instance that Subscribe stored; a freshly
                // built delegate would leave the original handler attached.
                m_curMainForm.clientConn.OnEncapedJdChannel -= this._delegateJdChannel;
            }
        }

        /// <summary>
        /// Runs on whichever thread raises the clientConn event, so any control access from here
        /// would need the BeginInvoke pattern used by the Flush methods.
        /// </summary>
        public void OnEncapedJdChannel(EncapedLogJdChannel msg)
        {
           

            
        }

        /// <summary>
        /// Subscribe never attaches this method; only OnEncapedJdChannel is added to clientConn.
        /// </summary>
        public void delegateEncapedTagEpcOver(EncapedLogBaseEpcOver msg)
        {
           
        }

        protected override void Dispose(bool disposing)
        {
            // disposing is false on the finalizer path, where managed components must not be
            // touched; base.Dispose runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Add order matters: grpDetails (Fill) is added before grpSummary (Top), so docking lays
        /// out the summary first and the grid takes only the space left below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpSummary = new System.Windows.Forms.GroupBox();
            this.grpDetails = new System.Windows.Forms.GroupBox();
            this.dgvChannel = new DataGridViewPlus();
            this.colChannel1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChannel2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChannel3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChannel4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChannel5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChannel6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblCaption1 = new System.Windows.Forms.Label();
            this.lblCaption2 = new System.Windows.Forms.Label();
            this.lblCaption3 = new System.Windows.Forms.Label();
            this.lblCaption4 = new System.Windows.Forms.Label();
            this.lblCaption5 = new System.Windows.Forms.Label();
            this.lblCaption6 = new System.Windows.Forms.Label();
            this.lblValue1 = new System.Windows.Forms.Label();
            this.lblValue2 = new System.Windows.Forms.Label();
            this.lblValue3 = new System.Windows.Forms.Label();
            this.lblValue4 = new System.Windows.Forms.Label();
            this.lblValue5 = new System.Windows.Forms.Label();
            this.lblValue6 = new System.Windows.Forms.Label();
            this.grpSummary.SuspendLayout();
            this.grpDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).BeginInit();
            this.SuspendLayout();
            // 
            // grpSummary
            // 
            this.grpSummary.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.grpSummary.Controls.Add(this.lblCaption4);
            this.grpSummary.Controls.Add(this.lblCaption6);
            this.grpSummary.Controls.Add(this.lblCaption3);
            this.grpSummary.Controls.Add(this.lblCaption5);
            this.grpSummary.Controls.Add(this.lblValue4);
            this.grpSummary.Controls.Add(this.lblValue6);
            this.grpSummary.Controls.Add(this.lblValue3);
            this.grpSummary.Controls.Add(this.lblValue5);
            this.grpSummary.Controls.Add(this.lblValue2);
            this.grpSummary.Controls.Add(this.lblValue1);
            this.grpSummary.Controls.Add(this.lblCaption2);
            this.grpSummary.Controls.Add(this.lblCaption1);
            this.grpSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpSummary.Font = new System.Drawing.Font(ResourceStrings.Lookup.B31xGN2Rb4x(12), 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSummary.ForeColor = System.Drawing.Color.Black;
            this.grpSummary.Location = new System.Drawing.Point(0, 0);
            this.grpSummary.Name = ResourceStrings.Lookup.B31xGN2Rb4x(97778);
            this.grpSummary.Size = new System.Drawing.Size(1008, 192);
            this.grpSummary.TabIndex = 0;
            this.grpSummary.TabStop = false;
            this.grpSummary.Text = ResourceStrings.Lookup.B31xGN2Rb4x(21536);
            // 
            // grpDetails
            // 
            this.grpDetails.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.grpDetails.Controls.Add(this.dgvChannel);
            this.grpDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDetails.Font = new System.Drawing.Font(ResourceStrings.Lookup.B31xGN2Rb4x(12), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpDetails.ForeColor = System.Drawing.Color.Black;
            this.grpDetails.Location = new System.Drawing.Point(0, 192);
            this.grpDetails.Name = ResourceStrings.Lookup.B31xGN2Rb4x(30464);
            this.grpDetails.Size = new System.Drawing.Size(1008, 537);
            this.grpDetails.TabIndex = 0;
            this.grpDetails.TabStop = false;
            this.grpDetails.Text = ResourceStrings.Lookup.B31xGN2Rb4x(97792);
            // 
            // dgvChannel
            // 
            this.dgvChannel.AllowUserToAddRows = false;
            this.dgvChannel.AllowUserToDeleteRows = false;
            this.dgvChannel.AllowUserToResizeRows = false;
            this.dgvChannel.CausesValidation = false;
            this.dgvChannel.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvChannel.ColumnHeadersHeight = 34;
            this.dgvChannel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvChannel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChannel1,
            this.colChannel2,
            this.colChannel3,
            this.colChannel4,
            this.colChannel5,
            this.colChannel6});
            this.dgvChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvChannel.Location = new System.Drawing.Point(3, 19);
            this.dgvChannel.MultiSelect = false;
            this.dgvChannel.Name = ResourceStrings.Lookup.B31xGN2Rb4x(10394);
            this.dgvChannel.ReadOnly = true;
            this.dgvChannel.RowHeadersWidth = 62;
            this.dgvChannel.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvChannel.RowTemplate.Height = 23;
            this.dgvChannel.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvChannel.ShowCellErrors = false;
            this.dgvChannel.ShowCellToolTips = false;
            this.dgvChannel.ShowEditingIcon = false;
            this.dgvChannel.ShowRowErrors = false;
            this.dgvChannel.Size = new System.Drawing.Size(1002, 515);
            this.dgvChannel.TabIndex = 1;
            // 
            // colChannel1
            // 
            this.colChannel1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colChannel1.HeaderText = ResourceStrings.Lookup.B31xGN2Rb4x(97800);
            this.colChannel1.MinimumWidth = 8;
            this.colChannel1.Name = ResourceStrings.Lookup.B31xGN2Rb4x(97820);
            this.colChannel1.ReadOnly = true;
            // 
            // colChannel2
            // 
            this.colChannel2.HeaderText = ResourceStrings.Lookup.B31xGN2Rb4x(97854);
            this.colChannel2.MinimumWidth = 8;
            this.colChannel2.Name = ResourceStrings.Lookup.B31xGN2Rb4x(97876);
            this.colChannel2.ReadOnly = true;
            this.colChannel2.Width = 160;
            // 
            // colChannel3
            // 
            this.colChannel3.HeaderText = ResourceStrings.Lookup.B31xGN2Rb4x(97912);
            this.colChannel3.MinimumWidth = 8;
            this.colChannel3.Name = ResourceStrings.Lookup.B31xGN2Rb4x(97934);
            this.colChannel3.ReadOnly = true;
            // 
            // colChannel4
            // 
            this.colChannel4.HeaderText = ResourceStrings.Lookup.B31xGN2Rb4x(97970);
            this.colChannel4.MinimumWidth = 8;
            this.colChannel4.Name = ResourceStrings.Lookup.B31xGN2Rb4x(98004);
            this.colChannel4.ReadOnly = true;
            // 
            // colChannel5
            // 
            this.colChannel5.HeaderText = ResourceStrings.Lookup.B31xGN2Rb4x(98052);
            this.colChannel5.MinimumWidth = 8;
            this.colChannel5.Name = ResourceStrings.Lookup.B31xGN2Rb4x(98078);
            this.colChannel5.ReadOnly = true;
            // 
            // colChannel6
            // 
            this.colChannel6.HeaderText = ResourceStrings.Lookup.B31xGN2Rb4x(98118);
            this.colChannel6.MinimumWidth = 8;
            this.colChannel6.Name = ResourceStrings.Lookup.B31xGN2Rb4x(98128);
            this.colChannel6.ReadOnly = true;
            this.colChannel6.Width = 300;
            // 
            // lblCaption1
            // 
            this.lblCaption1.AutoSize = true;
            this.lblCaption1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblCaption1.Font = new System.Drawing.Font(ResourceStrings.Lookup.B31xGN2Rb4x(12), 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption1.ForeColor = System.Drawing.Color.Black;
            this.lblCaption1.Location = new System.Drawing.Point(76, 41);
            this.lblCaption1.Name = ResourceStrings.Lookup.B31xGN2Rb4x(98152);
            this.lblCaption1.Size = new System.Drawing.Size(90, 32);
            this.lblCaption1.TabIndex = 0;
            this.lblCaption1.Text = ResourceStrings.Lookup.B31xGN2Rb4x(98178);
            // 
            // lblCaption2
            // 
            this.lblCaption2.AutoSize = true;
            this.lblCaption2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblCaption2.Font = new System.Drawing.Font(ResourceStrings.Lookup.B31xGN2Rb4x(12), 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption2.ForeColor = System.Drawing.Color.Black;
            this.lblCaption2.Location = new System.Drawing.Point(342, 41);
            this.lblCaption2.Name = ResourceStrings.Lookup.B31xGN2Rb4x(18764);
            this.lblCaption2.Size = new System.Drawing.Size(69, 32);
            this.lblCaption2.TabIndex = 0;
            this.lblCaption2.Text = ResourceStrings.Lookup.B31xGN2Rb4x(98194);
            // 
            // lblCaption3
            // 
            this.lblCaption3.AutoSize = true;
            this.lblCaption3.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblCaption3.Font = new System.Drawing.Font(ResourceStrings.Lookup.B31xGN2Rb4x(12), 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption3.ForeColor = System.Drawing.Color.Black;
            this.lblCaption3.Location = new System.Drawing.Point(571, 41);
            this.lblCaption3.Name = ResourceStrings.Lookup.B31xGN2Rb4x(18748);
            this.lblCaption3.Size = new System.Drawing.Size(71, 32);
            this.lblCaption3.TabIndex = 0;
            this.lblCaption3.Text = ResourceStrings.Lookup.B31xGN2Rb4x(98204);
            // 
            // lblCaption4
            // 
            this.lblCaption4.AutoSize = true;
            this.lblCaption4.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblCaption4.Font = new System.Drawing.Font(ResourceStrings.Lookup.B31xGN2Rb4x(12), 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption4.ForeColor = System.Drawing.Color.Black;
            this.lblCaption4.Location = new System.Drawing.Point(766, 41);
            this.lblCaption4.Name = ResourceStrings.Lookup.B31xGN2Rb4x(18732);
            this.lblCaption4.Size = new System.Drawing.Size(75, 32);
            this.lblCaption4.TabIndex = 0;
            this.lblCaption4.Text = ResourceStrings.Lookup.B31xGN2Rb4x(98214);
            // 
            // lblCaption5
            // 
            this.lblCaption5.AutoSize = true;
            this.lblCaption5.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblCaption5.Font = new System.Drawing.Font(ResourceStrings.Lookup.B31xGN2Rb4x(12), 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption5.ForeColor = System.Drawing.Color.Black;
            this.lblCaption5.Location = new System.Drawing.Point(342, 100);
            this.lblCaption5.Name = ResourceStrings.Lookup.B31xGN2Rb4x(61084);
            this.lblCaption5.Size = new System.Drawing.Size(65, 32);
            this.lblCaption5.TabIndex = 0;
            this.lblCaption5.Text = ResourceStrings.Lookup.B31xGN2Rb4x(98224);
            // 
            // lblCaption6
            // 
            this.lblCaption6.AutoSize = true;
            this.lblCaption6.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblCaption6.Font = new System.Drawing.Font(ResourceStrings.Lookup.B31xGN2Rb4x(12), 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption6.ForeColor = System.Drawing.Color.Black;
            this.lblCaption6.Location = new System.Drawing.Point(571, 100);
            this.lblCaption6.Name = ResourceStrings.Lookup.B31xGN2Rb4x(61100);
            this.lblCaption6.Size = new System.Drawing.Size(70, 32);
            this.lblCaption6.TabIndex = 0;
            this.lblCaption6.Text = ResourceStrings.Lookup.B31xGN2Rb4x(98234);
            // 
            // lblValue1
            // 
            this.lblValue1.AutoSize = true;
            this.lblValue1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblValue1.Font = new System.Drawing.Font(ResourceStrings.Lookup.B31xGN2Rb4x(12), 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue1.ForeColor = System.Drawing.Color.Black;
            this.lblValue1.Location = new System.Drawing.Point(172, 41);
            this.lblValue1.Name = ResourceStrings.Lookup.B31xGN2Rb4x(98244);
            this.lblValue1.Size = new System.Drawing.Size(27, 32);
            this.lblValue1.TabIndex = 0;
            this.lblValue1.Text = ResourceStrings.Lookup.B31xGN2Rb4x(8512);
            // 
            // lblValue2
            // 
            this.lblValue2.AutoSize = true;
            this.lblValue2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblValue2.Font = new System.Drawing.Font(ResourceStrings.Lookup.B31xGN2Rb4x(12), 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue2.ForeColor = System.Drawing.Color.Black;
            this.lblValue2.Location = new System.Drawing.Point(417, 41);
            this.lblValue2.Name = ResourceStrings.Lookup.B31xGN2Rb4x(98276);
            this.lblValue2.Size = new System.Drawing.Size(27, 32);
            this.lblValue2.TabIndex = 0;
            this.lblValue2.Text = ResourceStrings.Lookup.B31xGN2Rb4x(8512);
            // 
            // lblValue3
            // 
            this.lblValue3.AutoSize = true;
            this.lblValue3.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblValue3.Font = new System.Drawing.Font(ResourceStrings.Lookup.B31xGN2Rb4x(12), 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue3.ForeColor = System.Drawing.Color.Black;
            this.lblValue3.Location = new System.Drawing.Point(648, 41);
            this.lblValue3.Name = ResourceStrings.Lookup.B31xGN2Rb4x(98298);
            this.lblValue3.Size = new System.Drawing.Size(27, 32);
            this.lblValue3.TabIndex = 0;
            this.lblValue3.Text = ResourceStrings.Lookup.B31xGN2Rb4x(8512);
            // 
            // lblValue4
            // 
            this.lblValue4.AutoSize = true;
            this.lblValue4.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblValue4.Font = new System.Drawing.Font(ResourceStrings.Lookup.B31xGN2Rb4x(12), 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue4.ForeColor = System.Drawing.Color.Black;
            this.lblValue4.Location = new System.Drawing.Point(847, 41);
            this.lblValue4.Name = ResourceStrings.Lookup.B31xGN2Rb4x(98320);
            this.lblValue4.Size = new System.Drawing.Size(27, 32);
            this.lblValue4.TabIndex = 0;
            this.lblValue4.Text = ResourceStrings.Lookup.B31xGN2Rb4x(8512);
            // 
            // lblValue5
            // 
            this.lblValue5.AutoSize = true;
            this.lblValue5.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblValue5.Font = new System.Drawing.Font(ResourceStrings.Lookup.B31xGN2Rb4x(12), 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue5.ForeColor = System.Drawing.Color.Black;
            this.lblValue5.Location = new System.Drawing.Point(417, 100);
            this.lblValue5.Name = ResourceStrings.Lookup.B31xGN2Rb4x(98342);
            this.lblValue5.Size = new System.Drawing.Size(27, 32);
            this.lblValue5.TabIndex = 0;
            this.lblValue5.Text = ResourceStrings.Lookup.B31xGN2Rb4x(8512);
            // 
            // lblValue6
            // 
            this.lblValue6.AutoSize = true;
            this.lblValue6.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblValue6.Font = new System.Drawing.Font(ResourceStrings.Lookup.B31xGN2Rb4x(12), 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue6.ForeColor = System.Drawing.Color.Black;
            this.lblValue6.Location = new System.Drawing.Point(647, 100);
            this.lblValue6.Name = ResourceStrings.Lookup.B31xGN2Rb4x(98364);
            this.lblValue6.Size = new System.Drawing.Size(27, 32);
            this.lblValue6.TabIndex = 0;
            this.lblValue6.Text = ResourceStrings.Lookup.B31xGN2Rb4x(8512);
            // 
            // FrmJdChannelReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.grpDetails);
            this.Controls.Add(this.grpSummary);
            this.Name = ResourceStrings.Lookup.B31xGN2Rb4x(98386);
            this.Text = ResourceStrings.Lookup.B31xGN2Rb4x(98420);
            this.grpSummary.ResumeLayout(false);
            this.grpSummary.PerformLayout();
            this.grpDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
