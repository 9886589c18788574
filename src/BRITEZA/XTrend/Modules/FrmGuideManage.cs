/*
 * Edits one guide at a time: GuideTypeList picks the guide type, GuideSettingControl shows its
 * parameter rows, and two text boxes hold its description and remark. OnLoad and
 * guideTypeList_GuideSelected each call ShowLockParameter and only then read the static
 * GuideSettingControl.G, because that call is what replaces G. On OK the form rebuilds G's items
 * from the rows, saves the guide through guideDataConfig, reloads it and stores it in the static
 * guide slot chosen by its GuideTargetAttribute.
 */
using System;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    public partial class FrmGuideManage : FrmDialog
    {
        private GuideDataConfig guideDataConfig = new GuideDataConfig();

        public FrmGuideManage()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            guideSettingControl1.ShowLockParameter("BRITEZA.XTrend.Data.ASI");
            // Reading G before ShowLockParameter would show the text of the guide that was
            // displayed before.
            Guide guide = GuideSettingControl.G;
            this.Text = "指标设置";
            txtDescription.Text = guide.Description;
            txtRemark.Text = guide.Remark;
            jGroupBox1.Text = "ASI指标";
        }

        private void guideTypeList_GuideSelected(object sender, JEventArgs<string> e)
        {
            guideSettingControl1.ShowLockParameter(e.Data);
            Guide guide = GuideSettingControl.G;
            txtDescription.Text = guide.Description;
            txtRemark.Text = guide.Remark;
            // Remove(0, 16) drops the first 16 characters, turning BRITEZA.XTrend.Data.ASI into
            // Data.ASI followed by 指标. A name shorter than 16 characters throws.
            jGroupBox1.Text = e.Data.Remove(0, 16) + "指标";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Guide guide = GuideSettingControl.G;
            // A locked type's stored data is deleted before the rebuilt items are saved under the
            // same full type name.
            if (guideDataConfig.IsLock(guide.GetType().FullName))
            {
                guideDataConfig.DeleteData(guide.GetType().FullName);
            }
            if (guide != null)
            {
                // An empty-named first item is kept as a fixed leading entry; otherwise the list
                // is emptied. Example: three items whose first name is empty, plus two edited
                // rows, give three items; with a named first item the same rows give two.
                if (guide.Items[0].FormulaData.Name == string.Empty)
                {
                    GuideItem firstItem = guide.Items[0];
                    guide.Items.Clear();
                    guide.Items.Add(firstItem);
                }
                else
                {
                    guide.Items.Clear();
                }
                foreach (Control container in guideSettingControl1.Controls)
                {
                    if (container.GetType().Equals(typeof(Panel)))
                    {
                        guide.Description = txtDescription.Text;
                        guide.Remark = txtRemark.Text;
                        foreach (Control child in container.Controls)
                        {
                            // GetType().Equals matches the exact type only, so classes derived
                            // from itemParameter or Panel are skipped. Each row's parameterName
                            // fills both name fields of the new item.
                            if (child.GetType().Equals(typeof(itemParameter)))
                            {
                                itemParameter parameter = child as itemParameter;
                                GuideItem item = new GuideItem();
                                item.Color = parameter.color;
                                item.FormulaData.Name = parameter.parameterName;
                                item.FormulaData.FormulaName = parameter.parameterName;
                                item.FormulaData.InitParameters(parameter.GetParms());
                                guide.Items.Add(item);
                            }
                            // This inner scan runs once for each child, so the guide-level
                            // parameters are set again each time and the last FormulaParmsControl
                            // in the panel decides them.
                            foreach (Control other in container.Controls)
                            {
                                if (other.GetType().Equals(typeof(FormulaParmsControl)))
                                {
                                    FormulaParmsControl parmsControl = other as FormulaParmsControl;
                                    guide.InitParameters(parmsControl.GetParms());
                                }
                            }
                        }
                    }
                }
                // The save key is the full type name and the reload key is guide.Name; from here
                // on guide refers to the reloaded object.
                guideDataConfig.SaveToXML(guide.GetType().FullName);
                guide = guideDataConfig.LoadFromXML(guide.Name);
                try
                {
                    Type guideType = guide.GetType();
                    // Inherited attributes count. With no attribute, or with several, the form
                    // closes without replacing any slot.
                    object[] attributes = guideType.GetCustomAttributes(typeof(GuideTargetAttribute), true);
                    if (guide != null && attributes.Length == 1)
                    {
                        GuideTargetAttribute target = attributes[0] as GuideTargetAttribute;
                        switch (target.SSType)
                        {
                            case GuideTargetType.Normal:
                                BRITEZA.XTrend.Common.Custom.Guide.KNormalGuide = guide;
                                break;
                            case GuideTargetType.Volume:
                                BRITEZA.XTrend.Common.Custom.Guide.KVolumnGuide = guide;
                                break;
                            case GuideTargetType.Price:
                                BRITEZA.XTrend.Common.Custom.Guide.KPriceGuide = guide;
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                this.Close();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (txtRemark.Focused)
            {
                if (e.KeyCode == Keys.Return)
                {
                    string text = txtRemark.Text + "\n";
                    txtRemark.Text.Replace(txtRemark.Text, text);
                }
            }
        }

        /// <summary>
        /// Setting DialogResult closes a form shown modally, and nothing is saved.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
