/*
 * Edits the parameters of three chart guides, one per tab (price, volume, drawing), and saves or
 * discards them as locked settings through a GuideDataConfig. The tab index is kept in flag and
 * the guide name in typeName; OnLoad and the tab-change handler keep both in step and set the Lock
 * and Unlock buttons from mc.IsLock. Lock rebuilds GuideSettingControl.G's items from the
 * itemParameter controls on the current tab, saves, reloads, and writes the result into the
 * matching global Guide slot. Unlock and Default delete the saved data, and Default also reloads
 * the guide. The form's own two events switch which of Lock and Unlock is enabled.
 */
using System;

using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
using static BRITEZA.XTrend.Common.Custom;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Modules
{
    public partial class FrmGuideItemSetting : FrmDialog
    {
        /// <summary>
        /// Guide name used as the key for IsLock, DeleteData and LoadFromXML on the current tab.
        /// </summary>
        private string typeName;
        /// <summary>
        /// Tab index 0, 1 or 2, mapping to KPriceGuide, KVolumnGuide and KNormalGuide; picks both
        /// the tab page read by Lock and the global slot written by Lock and Default.
        /// </summary>
        private int flag = 0;
        /// <summary>
        /// Raised by Unlock and Default; its handler enables Lock and disables Unlock.
        /// </summary>
        public event EventHandler bntUnlockEnable;

        /// <summary>
        /// Raised after a successful Lock; its handler disables Lock and enables Unlock.
        /// </summary>
        public event EventHandler bntEnable;

        private GuideDataConfig mc = new GuideDataConfig();

        public FrmGuideItemSetting()
        {
            InitializeComponent();
            // With no guide chosen yet, the price guide is the default, so typeName is never null
            // here.
            if (GuideDataConfig.guideName == null)
            {
                GuideDataConfig.guideName = BRITEZA.XTrend.Common.Custom.Guide.KPriceGuide.Name;
            }
            typeName = GuideDataConfig.guideName;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            typeName = GuideDataConfig.guideName;
            this.Text = "指标参数设置";
            // If no branch matches (name unknown or guide hidden), flag and the selected tab keep
            // their earlier values. Setting SelectedIndex also fires SelectedIndexChanged when the
            // index actually changes; for index 0 on a fresh form it does not, so the explicit
            // ShowLockParameter call is still needed.
            if ((typeName == BRITEZA.XTrend.Common.Custom.Guide.KPriceGuide.Name) && BRITEZA.XTrend.Common.Custom.Guide.KPriceGuide.GuideVisible)
            {

                tabControl1.SelectedIndex = 0;
                guideSettingControl1.ShowLockParameter(typeName);
                flag = 0;
            }
            else if ((typeName == BRITEZA.XTrend.Common.Custom.Guide.KVolumnGuide.Name) &&BRITEZA.XTrend.Common.Custom.Guide.KVolumnGuide.GuideVisible)
            {
                tabControl1.SelectedIndex = 1;
                guideSettingControl2.ShowLockParameter(typeName);
                flag = 1;
            }
            else if ((typeName == BRITEZA.XTrend.Common.Custom.Guide.KNormalGuide.Name) && BRITEZA.XTrend.Common.Custom.Guide.KNormalGuide.GuideVisible)
            {
                tabControl1.SelectedIndex = 2;
                guideSettingControl3.ShowLockParameter(typeName);
                flag = 2;
            }
            // Subscribed here rather than in the constructor, so each OnLoad adds one more
            // subscription.
            bntEnable += new EventHandler(FrmGuideItemSetting_bntEnable);
            bntUnlockEnable += new EventHandler(FrmGuideItemSetting_bntUnlockEnable);
            if (mc.IsLock(typeName))
            {
                bntUnlock.Enabled = true;
                bntLock.Enabled = false;
            }
            else
            {
                bntLock.Enabled = true;
                bntUnlock.Enabled = false;
            }
        }

        private void FrmGuideItemSetting_bntUnlockEnable(object sender, EventArgs e)
        {
            bntUnlock.Enabled = false;
            bntLock.Enabled = true;
        }

        private void FrmGuideItemSetting_bntEnable(object sender, EventArgs e)
        {
            bntLock.Enabled = false;
            bntUnlock.Enabled = true;
        }

        private void bntLock_Click(object sender, EventArgs e)
        {
            // Guide being edited, read from a static on GuideSettingControl rather than from this
            // form.
            Data.Guide guide = GuideSettingControl.G;
            if (guide != null)
            {
                BRITEZA.XTrend.Data.GuideItem item1 = new BRITEZA.XTrend.Data.GuideItem();
                // Reads Items[0], so the guide needs at least one item. Example: with items
                // [A(name ""), B, C] the list becomes [A] and the edited items follow A; with [B,
                // C] it is emptied and rebuilt only from the controls.
                if (guide.Items[0].FormulaData.Name == string.Empty)
                {
                    item1 = guide.Items[0];
                    guide.Items.Clear();
                    guide.Items.Add(item1);
                }
                else
                {
                    guide.Items.Clear();
                }
                // Walks tab page flag, then each Panel directly inside its GuideSettingControl;
                // type checks are exact, so subclasses of Panel or itemParameter are skipped.
                foreach (Control c in tabControl1.TabPages[flag].Controls)
                {
                    if (c.GetType().Equals(typeof(GuideSettingControl)))
                    {
                        foreach (Control p1 in c.Controls)
                        {
                            if (p1.GetType().Equals(typeof(Panel)))
                            {
                                foreach (Control item in p1.Controls)
                                {
                                    if (item.GetType().Equals(typeof(itemParameter)))
                                    {
                                        itemParameter p = item as itemParameter;
                                        BRITEZA.XTrend.Data.GuideItem item2 = new BRITEZA.XTrend.Data.GuideItem();
                                        item2.Color = p.color;
                                        item2.FormulaData.Name = p.parameterName;
                                        item2.FormulaData.FormulaName = p.parameterName;
                                        item2.FormulaData.InitParameters(p.GetParms());
                                        guide.Items.Add(item2);
                                    }
                                    // For every control in the panel, the panel is scanned again
                                    // and any FormulaParmsControl's parameters are applied to the
                                    // guide itself, not to an item.
                                    foreach (Control p22 in p1.Controls)
                                    {
                                        if (p22.GetType().Equals(typeof(FormulaParmsControl)))
                                        {
                                            FormulaParmsControl f = p22 as FormulaParmsControl;
                                            guide.InitParameters(f.GetParms());
                                        }
                                    }

                                }
                            }
                        }
                        // Only the first GuideSettingControl on the page is read.
                        break;
                    }
                }
            }
            // After saving, the guide is read back from storage, and that reloaded instance, not
            // the edited one, goes into the global slot below.
            mc.SaveToXML(guide.GetType().FullName);
            Data.Guide newGuide = (typeof(Data.Guide).Assembly.CreateInstance(guide.Name) as Data.Guide);
            guide = mc.LoadFromXML(guide.Name);
            // Flips the buttons to the locked state before the global slot is assigned.
            if (bntEnable != null)
            {
                bntEnable.Invoke(this, new EventArgs());
            }
            try
            {
                if (flag ==0 )
                {
                    BRITEZA.XTrend.Common.Custom.Guide.KPriceGuide = guide;
                }
                else if (flag ==1 )
                {
                    BRITEZA.XTrend.Common.Custom.Guide.KVolumnGuide = guide;
                }
                else if (flag ==2)
                {
                    BRITEZA.XTrend.Common.Custom.Guide.KNormalGuide = guide;
                }
                else
                {
                    // An unexpected flag leaves the form open and no global slot is changed.
                    return;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            this.Close();
        }

        private void bntUnlock_Click(object sender, EventArgs e)
        {
            // Removes the saved settings for the current guide, then flips the buttons to the
            // unlocked state.
            mc.DeleteData(typeName);
            if (bntUnlockEnable != null)
            {
                bntUnlockEnable.Invoke(this, new EventArgs());
            }
        }

        private void bntCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it was shown with ShowDialog.
            this.DialogResult = DialogResult.Cancel;
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A tab counts only if its guide is visible; the tab's guide name and index replace
            // typeName and flag.
            if ((tabControl1.SelectedIndex == 0) && BRITEZA.XTrend.Common.Custom.Guide.KPriceGuide.GuideVisible)
            {
                typeName = BRITEZA.XTrend.Common.Custom.Guide.KPriceGuide.Name;
                guideSettingControl1.ShowLockParameter(typeName);
                flag = 0;
            }
            else if ((tabControl1.SelectedIndex == 1) && BRITEZA.XTrend.Common.Custom.Guide.KVolumnGuide.GuideVisible)
            {
                typeName = BRITEZA.XTrend.Common.Custom.Guide.KVolumnGuide.Name;
                guideSettingControl2.ShowLockParameter(typeName);
                flag = 1;
            }
            else if ((tabControl1.SelectedIndex == 2) && BRITEZA.XTrend.Common.Custom.Guide.KNormalGuide.GuideVisible)
            {
                typeName = BRITEZA.XTrend.Common.Custom.Guide.KNormalGuide.Name;
                guideSettingControl3.ShowLockParameter(typeName);
                flag = 2;
            }
            else
            {
                // On a hidden guide's tab, typeName, flag and the button states stay as they were
                // for the previous tab.
                return;
            }
            if (mc.IsLock(typeName))
            {
                bntUnlock.Enabled = true;
                bntLock.Enabled = false;
            }
            else
            {
                bntLock.Enabled = true;
                bntUnlock.Enabled = false;
            }
        }

        private void guideSettingControl2_Load(object sender, EventArgs e)
        {

        }

  
    
        public TabControl GetTabControl(int i)
        {
            // Changing the index here fires SelectedIndexChanged, so typeName, flag and the
            // buttons follow the chosen tab.
            tabControl1.SelectedIndex = i;
            return tabControl1;
        }

        private void bntDefault_Click(object sender, EventArgs e)
        {
            // Buttons are set to unlocked first, before any of the reset steps below.
            if (bntUnlockEnable != null)
            {
                bntUnlockEnable.Invoke(this, new EventArgs());
            }
            try
            {
                if (flag == 0)
                {
                  
                    // Children of each Panel directly inside the control are removed, and the
                    // saved data for typeName is deleted, before ShowLockParameter runs, so it
                    // starts from empty panels with no stored settings. The global slot then takes
                    // whatever LoadFromXML returns for that name.
                    foreach (object obj in guideSettingControl1.Controls)
                    {
                        Control cc = (Control)obj;
                       
                            if (cc.GetType().Equals(typeof(Panel)))
                            {
                                Panel p = cc as Panel;
                               
                                p.Controls.Clear();
                            }

                    }
                    mc.DeleteData(typeName);
                    guideSettingControl1.ShowLockParameter(typeName);
                    BRITEZA.XTrend.Common.Custom.Guide.KPriceGuide = mc.LoadFromXML(typeName);
                   
                }
                else if (flag == 1)
                {
                    foreach (object obj in guideSettingControl2.Controls)
                    {
                        Control cc = (Control)obj;

                        if (cc.GetType().Equals(typeof(Panel)))
                        {
                            Panel p = cc as Panel;

                            p.Controls.Clear();
                        }

                    }
                    mc.DeleteData(typeName);
                    guideSettingControl2.ShowLockParameter(typeName);
                    BRITEZA.XTrend.Common.Custom.Guide.KVolumnGuide = mc.LoadFromXML(typeName);
                  

                }
                else if (flag == 2)
                {
                    foreach (object obj in guideSettingControl3.Controls)
                    {
                        Control cc = (Control)obj;

                        if (cc.GetType().Equals(typeof(Panel)))
                        {
                            Panel p = cc as Panel;

                            p.Controls.Clear();
                        }

                    }
                    mc.DeleteData(typeName);
                    guideSettingControl3.ShowLockParameter(typeName);
                    BRITEZA.XTrend.Common.Custom.Guide.KNormalGuide=mc.LoadFromXML(typeName);
                 
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any failure from the reset goes back to the caller after the buttons have
                // already been switched.
                throw ex;
                
            }
        }
    }
}
