/*
 * Dialog for editing one guide's settings for the current security. The GuideTypeList on the left
 * picks the guide type, GuideSettingControl shows that guide's parameters, and the two text boxes
 * edit its description and remark. Each handler reads the guide being edited from the static
 * GuideSettingControl.G right after calling ShowLockParameter, so that call has to come first. OK
 * writes the on-screen values back into that guide and saves them through GuideDataConfig.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Modules;

namespace BRITEZA.XTrend.Plugs
{
    public partial class FrmGuideManage : FrmDialog
    {
        /// <summary>
        /// Key for stored settings: the exchange byte followed by the security ID, so exchange 1
        /// with ID "600000" gives "1600000".
        /// </summary>
        private string id;
        private string sd;
        private byte securityExchange;
        private GuideDataConfig guideDataConfig = new GuideDataConfig();
        private GuideTypeList guideTypeList;

        public FrmGuideManage()
        {
            this.InitializeComponent();
           
            this.sd = Custom.Data.SecurityID;
            this.securityExchange = Custom.Data.SecurityExchange;
            this.id = string.Format("{0}{1}", this.securityExchange.ToString(), this.sd);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The dialog opens on the ASI guide before anything is picked in the list.
            guideSettingControl1.ShowLockParameter(id, "BRITEZA.XTrend.Data.ASI");
            Guide gu = GuideSettingControl.G;
            this.Text = Custom.Data.SED.CurrentStaticInfo.Symbol + "[" + sd + "]指标设置";
            txtDescription.Text = gu.Description;
            txtRemark.Text = gu.Remark;
            jGroupBox1.Text = "ASI指标";
        }

        private void guideTypeList_GuideSelected(object sender, BRITEZA.XTrend.Data.JEventArgs<string> e)
        {
            guideSettingControl1.ShowLockParameter(id, e.Data);
            Guide gu = GuideSettingControl.G;
            txtDescription.Text = gu.Description;
            txtRemark.Text = gu.Remark;
            // The group title drops the first 16 characters of the selected type name.
            jGroupBox1.Text = e.Data.Remove(0, 16) + "指标";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Guide gu = GuideSettingControl.G;
            // Any locked entry already stored for this security and guide type is deleted before
            // the new values are saved.
            if (guideDataConfig.IsLock(id, gu.GetType().FullName))
            {
                guideDataConfig.DeleteData(id, gu.GetType().FullName);
            }

            if (gu != null)
            {
                // Only children whose type is exactly Panel are scanned. For each one, the guide's
                // items are cleared and rebuilt from its itemParameter rows, so the saved items
                // match the rows on screen.
                foreach (Control control in guideSettingControl1.Controls)
                {
                    if (control.GetType().Equals(typeof(Panel)))
                    {
                        gu.Items.Clear();
                        gu.Description = txtDescription.Text;
                        gu.Remark = txtRemark.Text;
                        foreach (Control item in control.Controls)
                        {
                            if (item.GetType().Equals(typeof(itemParameter)))
                            {
                                itemParameter ip = item as itemParameter;
                                GuideItem gi = new GuideItem();

                                gi.Color = ip.color;
                                // The line type's display name from the combo box goes through
                                // revertString before it is stored on the item.
                                gi.LineType = guideDataConfig.revertString(ip.LineType);
                                gi.FormulaData.Name = ip.parameterName;
                                gi.FormulaData.InitParameters(ip.GetParms());

                                gu.Items.Add(gi);
                            }
                            foreach (Control fpc in control.Controls)
                            {
                                if (fpc.GetType().Equals(typeof(FormulaParmsControl)))
                                {
                                    FormulaParmsControl pc = fpc as FormulaParmsControl;
                                    gu.InitParameters(pc.GetParms());
                                }
                            }
                        }
                    }
                }
                // The dialog stays open after saving; only Cancel sets DialogResult.
                guideDataConfig.SaveToXML(id, gu.GetType().FullName);
                MessageBox.Show("参数已修改");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

    }
}
