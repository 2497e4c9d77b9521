/*
 * A dialog that records a tag type on the main form that opened it. Read stores 0 or 1 in
 * inventoryTlTagType according to the checked radio button and closes with OK. Cancel closes with
 * Cancel and changes nothing.
 */
using System;
using System.Windows.Forms;

namespace DrataVel.Reader.Demo.Frms
{
    public partial class FrmTlCustomRead : FrmBaseDialog
    {
        public FrmTlCustomRead()
        {
            InitializeComponent();
        }

        public FrmTlCustomRead(MainFormV4 parentForm,DataGridViewRow dgvrSelected)
            : this()
        {
            this.parentForm = parentForm;

            this.dgvrSelected = dgvrSelected;
        }

        private MainFormV4 parentForm;
        private DataGridViewRow dgvrSelected;

        private void btnRead_Click(object sender, EventArgs e)
        {
            // Without a parent form, as after the parameterless constructor, the choice is
            // dropped, but the dialog still returns OK.
            if (radioButton1.Checked && parentForm != null)
            {
                parentForm.inventoryTlTagType = 0;
               
            }

            if (radioButton2.Checked && parentForm != null)
            {
                parentForm.inventoryTlTagType = 1;              
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
