/*
 * Shows a dialog that edits, in place, the EPC filter object the caller passes to the constructor.
 * When OK is clicked and every field parses, the filter's properties are overwritten and the
 * dialog returns OK, so the caller reads the results from its own object.
 */
using DrataVel.Reader.Api.Protocol.Gx;
using System;
using System.Windows.Forms;

namespace DrataVel.Reader.Demo.Frms
{
	public class FrmInventoryFilterAdd : FrmBaseDialog
	{
		/// <summary>
		/// The caller's object, written directly by the OK handler.
		/// </summary>
		private ParamEpcFilter _filter;

		private System.ComponentModel.IContainer components;

		private DevComponents.DotNetBar.ButtonX btnCancel;

		private DevComponents.DotNetBar.ButtonX btnOk;

		private GroupBox groupBox1;

		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbArea;

		private DevComponents.Editors.ComboItem comboItemArea1;

		private DevComponents.Editors.ComboItem comboItemArea2;

		private DevComponents.Editors.ComboItem comboItemArea3;

		private DevComponents.DotNetBar.Controls.TextBoxX txtHexData;

		private DevComponents.DotNetBar.Controls.TextBoxX txtBitStart;

		private DevComponents.DotNetBar.LabelX lblHexData;

		private DevComponents.DotNetBar.LabelX lblBitStart;

		private DevComponents.DotNetBar.LabelX lblArea;

		private DevComponents.DotNetBar.Controls.TextBoxX txtBitLength;

		private DevComponents.DotNetBar.LabelX lblBitLength;

		public FrmInventoryFilterAdd()
		{
			InitializeComponent();
		}

		public FrmInventoryFilterAdd(ParamEpcFilter filter)
			: this()
		{
			_filter = filter;
		}

		private void btnOk_Click(object c, EventArgs e)
		{
			try
			{
				if (_filter != null)
				{
					// The area items map to codes from one: the first item gives 1 and the third
					// gives 3.
					_filter.Area = (byte)(cmbArea.SelectedIndex + 1);
					// Any parse failure jumps to the catch, and properties assigned before it keep
					// their new values.
					_filter.BitStart = ushort.Parse(txtBitStart.Text.Trim());
					// BitLength is a byte, so an entry of 256 fails to parse.
					_filter.BitLength = byte.Parse(txtBitLength.Text.Trim());
					_filter.HexData = txtHexData.Text.Trim();
					// Setting DialogResult closes a modally shown form.
					base.DialogResult = DialogResult.OK;
				}
			}
			catch
			{
				ShowTip(ResourceStrings.Lookup.B31xGN2Rb4x(23290), 2000);
			}
		}

		private void btnCancel_Click(object c, EventArgs e)
		{
			try
			{
				base.DialogResult = DialogResult.Cancel;
				Close();
			}
			catch
			{
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			btnCancel = new DevComponents.DotNetBar.ButtonX();
			btnOk = new DevComponents.DotNetBar.ButtonX();
			groupBox1 = new System.Windows.Forms.GroupBox();
			cmbArea = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			comboItemArea1 = new DevComponents.Editors.ComboItem();
			comboItemArea2 = new DevComponents.Editors.ComboItem();
			comboItemArea3 = new DevComponents.Editors.ComboItem();
			txtHexData = new DevComponents.DotNetBar.Controls.TextBoxX();
			txtBitStart = new DevComponents.DotNetBar.Controls.TextBoxX();
			lblHexData = new DevComponents.DotNetBar.LabelX();
			lblBitStart = new DevComponents.DotNetBar.LabelX();
			lblArea = new DevComponents.DotNetBar.LabelX();
			lblBitLength = new DevComponents.DotNetBar.LabelX();
			txtBitLength = new DevComponents.DotNetBar.Controls.TextBoxX();
			groupBox1.SuspendLayout();
			SuspendLayout();
			btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			btnCancel.Location = new System.Drawing.Point(313, 237);
			btnCancel.Name = ResourceStrings.Lookup.B31xGN2Rb4x(16044);
			btnCancel.Size = new System.Drawing.Size(59, 23);
			btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			btnCancel.TabIndex = 10;
			btnCancel.Text = ResourceStrings.Lookup.B31xGN2Rb4x(66448);
			btnCancel.Click += new System.EventHandler(btnCancel_Click);
			btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			btnOk.Location = new System.Drawing.Point(248, 237);
			btnOk.Name = ResourceStrings.Lookup.B31xGN2Rb4x(16066);
			btnOk.Size = new System.Drawing.Size(59, 23);
			btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			btnOk.TabIndex = 9;
			btnOk.Text = ResourceStrings.Lookup.B31xGN2Rb4x(66456);
			btnOk.Click += new System.EventHandler(btnOk_Click);
			groupBox1.Controls.Add(cmbArea);
			groupBox1.Controls.Add(txtHexData);
			groupBox1.Controls.Add(txtBitLength);
			groupBox1.Controls.Add(txtBitStart);
			groupBox1.Controls.Add(lblHexData);
			groupBox1.Controls.Add(lblBitLength);
			groupBox1.Controls.Add(lblBitStart);
			groupBox1.Controls.Add(lblArea);
			groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			groupBox1.Location = new System.Drawing.Point(0, 0);
			groupBox1.Name = ResourceStrings.Lookup.B31xGN2Rb4x(61960);
			groupBox1.Size = new System.Drawing.Size(384, 230);
			groupBox1.TabIndex = 8;
			groupBox1.TabStop = false;
			cmbArea.DisplayMember = ResourceStrings.Lookup.B31xGN2Rb4x(18648);
			cmbArea.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			cmbArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbArea.ForeColor = System.Drawing.Color.Black;
			cmbArea.FormattingEnabled = true;
			cmbArea.ItemHeight = 17;
			cmbArea.Items.AddRange(new object[3] { comboItemArea1, comboItemArea2, comboItemArea3 });
			cmbArea.Location = new System.Drawing.Point(169, 56);
			cmbArea.Name = ResourceStrings.Lookup.B31xGN2Rb4x(66464);
			cmbArea.Size = new System.Drawing.Size(72, 23);
			cmbArea.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			cmbArea.TabIndex = 11;
			comboItemArea1.Text = ResourceStrings.Lookup.B31xGN2Rb4x(6956);
			comboItemArea2.Text = ResourceStrings.Lookup.B31xGN2Rb4x(21780);
			comboItemArea3.Text = ResourceStrings.Lookup.B31xGN2Rb4x(7050);
			txtHexData.BackColor = System.Drawing.Color.White;
			txtHexData.Border.Class = ResourceStrings.Lookup.B31xGN2Rb4x(11694);
			txtHexData.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			txtHexData.DisabledBackColor = System.Drawing.Color.White;
			txtHexData.ForeColor = System.Drawing.Color.Black;
			txtHexData.Location = new System.Drawing.Point(169, 162);
			txtHexData.MaxLength = 64;
			txtHexData.Name = ResourceStrings.Lookup.B31xGN2Rb4x(66482);
			txtHexData.PreventEnterBeep = true;
			txtHexData.Size = new System.Drawing.Size(129, 22);
			txtHexData.TabIndex = 10;
			txtBitStart.BackColor = System.Drawing.Color.White;
			txtBitStart.Border.Class = ResourceStrings.Lookup.B31xGN2Rb4x(11694);
			txtBitStart.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			txtBitStart.DisabledBackColor = System.Drawing.Color.White;
			txtBitStart.ForeColor = System.Drawing.Color.Black;
			txtBitStart.Location = new System.Drawing.Point(169, 92);
			txtBitStart.MaxLength = 64;
			txtBitStart.Name = ResourceStrings.Lookup.B31xGN2Rb4x(66508);
			txtBitStart.PreventEnterBeep = true;
			txtBitStart.Size = new System.Drawing.Size(72, 22);
			txtBitStart.TabIndex = 10;
			txtBitStart.Text = ResourceStrings.Lookup.B31xGN2Rb4x(8512);
			lblHexData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			lblHexData.Font = new System.Drawing.Font(ResourceStrings.Lookup.B31xGN2Rb4x(12), 9f);
			lblHexData.ForeColor = System.Drawing.Color.Black;
			lblHexData.Location = new System.Drawing.Point(102, 164);
			lblHexData.Name = ResourceStrings.Lookup.B31xGN2Rb4x(20830);
			lblHexData.Size = new System.Drawing.Size(61, 20);
			lblHexData.TabIndex = 4;
			lblHexData.Text = ResourceStrings.Lookup.B31xGN2Rb4x(66532);
			lblBitStart.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			lblBitStart.Font = new System.Drawing.Font(ResourceStrings.Lookup.B31xGN2Rb4x(12), 9f);
			lblBitStart.ForeColor = System.Drawing.Color.Black;
			lblBitStart.Location = new System.Drawing.Point(82, 94);
			lblBitStart.Name = ResourceStrings.Lookup.B31xGN2Rb4x(32270);
			lblBitStart.Size = new System.Drawing.Size(81, 20);
			lblBitStart.TabIndex = 4;
			lblBitStart.Text = ResourceStrings.Lookup.B31xGN2Rb4x(66544);
			lblArea.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			lblArea.Font = new System.Drawing.Font(ResourceStrings.Lookup.B31xGN2Rb4x(12), 9f);
			lblArea.ForeColor = System.Drawing.Color.Black;
			lblArea.Location = new System.Drawing.Point(108, 59);
			lblArea.Name = ResourceStrings.Lookup.B31xGN2Rb4x(32306);
			lblArea.Size = new System.Drawing.Size(49, 20);
			lblArea.TabIndex = 4;
			lblArea.Text = ResourceStrings.Lookup.B31xGN2Rb4x(66566);
			lblBitLength.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			lblBitLength.Font = new System.Drawing.Font(ResourceStrings.Lookup.B31xGN2Rb4x(12), 9f);
			lblBitLength.ForeColor = System.Drawing.Color.Black;
			lblBitLength.Location = new System.Drawing.Point(82, 129);
			lblBitLength.Name = ResourceStrings.Lookup.B31xGN2Rb4x(32288);
			lblBitLength.Size = new System.Drawing.Size(81, 20);
			lblBitLength.TabIndex = 4;
			lblBitLength.Text = ResourceStrings.Lookup.B31xGN2Rb4x(66576);
			txtBitLength.BackColor = System.Drawing.Color.White;
			txtBitLength.Border.Class = ResourceStrings.Lookup.B31xGN2Rb4x(11694);
			txtBitLength.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			txtBitLength.DisabledBackColor = System.Drawing.Color.White;
			txtBitLength.ForeColor = System.Drawing.Color.Black;
			txtBitLength.Location = new System.Drawing.Point(169, 127);
			txtBitLength.MaxLength = 64;
			txtBitLength.Name = ResourceStrings.Lookup.B31xGN2Rb4x(66598);
			txtBitLength.PreventEnterBeep = true;
			txtBitLength.Size = new System.Drawing.Size(72, 22);
			txtBitLength.TabIndex = 10;
			txtBitLength.Text = ResourceStrings.Lookup.B31xGN2Rb4x(8512);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(384, 261);
			base.Controls.Add(btnCancel);
			base.Controls.Add(btnOk);
			base.Controls.Add(groupBox1);
			base.Name = ResourceStrings.Lookup.B31xGN2Rb4x(66624);
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			base.Text = ResourceStrings.Lookup.B31xGN2Rb4x(66670);
			groupBox1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
