/*
 * Modal picker for a guide type: OK or Cancel closes the dialog, and the caller reads
 * GuideTypeName afterwards.
 */
using System;
using System.Windows.Forms;


namespace BRITEZA.XTrend.Plugs
{
    public partial class FrmGuidePicker : BRITEZA.XTrend.Controls.FrmDialog
    {
        public FrmGuidePicker()
        {
            InitializeComponent();
        }

        public string GuideTypeName
        {
            get
            {
                // Read live from the list, so it reflects whatever is selected at the moment it is
                // read.
                return guideTypeList.GuideTypeName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
                this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
