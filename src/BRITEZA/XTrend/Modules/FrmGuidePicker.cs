/*
 * Modal picker that lets the user choose a guide type from a GuideTypeList and hands the choice
 * back through GuideTypeName after the dialog returns.
 */
using System;
using System.Windows.Forms;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    public partial class FrmGuidePicker : BRITEZA.XTrend.Controls.FrmDialog
    {
        public FrmGuidePicker()
        {
            InitializeComponent();
            // Double-clicking a guide with a non-empty name closes the dialog with OK, the same
            // result as the OK button.
            guideTypeList.GuideDobuleClick += delegate(object sender, Data.JEventArgs<string> e)
            {
                if (e.Data != string.Empty)
                {
                    this.DialogResult = DialogResult.OK;
                }
            };
        }

        public string GuideTypeName
        {
            get
            {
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
