/*
 * A settings dialog for the information markers that charts can show. When it opens, it ticks its
 * checkboxes from a NewsMineConfig. On OK, it copies every checkbox back into that config and
 * persists it with SaveToXml. It then empties the NewsMineItem arrays of the securities named in
 * the loaded K-line and minute marker lists, and clears both lists. Unticked boxes in the K-line
 * groups of both tabs feed KNewsMineSet, the M-suffixed boxes in the minute groups feed
 * MNewsMineSet, and cbSwitch feeds On; Cancel closes without writing anything.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.GDI
{
    public partial class FrmNewsMineSet : FrmDialog
    {
        /// <summary>
        /// LoadFromConfig and SaveToConfig both work on this one instance, so what the dialog
        /// displays and what it later saves come from the same object.
        /// </summary>
        NewsMineConfig newsMineConfig = new NewsMineConfig();

        public FrmNewsMineSet()
        {
            // Runs first because it creates the checkboxes that LoadFromConfig assigns to; before
            // it, those fields are null.
            InitializeComponent();

            // Comes after InitializeComponent, so this icon replaces the resource icon assigned
            // there.
            this.Icon = Custom.GetFormIcon();
            
            // Makes the dialog open showing the stored flags rather than the designer's defaults,
            // where every box is unticked.
            LoadFromConfig();
        }


        /// <summary>
        /// 保存设置到配置文件
        /// </summary>
        public void SaveToConfig()
        {
            // Both branches of every if below assign, so each flag is overwritten on every save
            // and none keeps an earlier value; e.g. an unticked jcZXGG sets KNewsMineSet.GG to
            // false even if it was true.
            if (jcZXGG.Checked)
            {
                newsMineConfig.KNewsMineSet.GG = true;
            }
            else
            {
                newsMineConfig.KNewsMineSet.GG = false;
            }
            if(jcXGXWDT.Checked)
            {
                newsMineConfig.KNewsMineSet.XW = true;
            }
            else
            {
                newsMineConfig.KNewsMineSet.XW = false;
            }
            if(jcZXYB.Checked)
            {
                newsMineConfig.KNewsMineSet.YB = true;
            }
            else
            {
                newsMineConfig.KNewsMineSet.YB = false;
            }
            if (jcGPPJLSYCSJ.Checked)
            {
                newsMineConfig.KNewsMineSet.YC = true;
            }
            else
            {
                newsMineConfig.KNewsMineSet.YC = false;
            }
            if (jcXGYJBG.Checked)
            {
                newsMineConfig.KNewsMineSet.XGYB = true;
            }
            else
            {
                newsMineConfig.KNewsMineSet.XGYB = false;
            }

            // These boxes sit on the second tab but write to the same KNewsMineSet, which ends up
            // holding five flags from the first tab and three from this one.
            if (jcJYSXX.Checked)
            {
                newsMineConfig.KNewsMineSet.JRTS = true;
            }
            else
            {
                newsMineConfig.KNewsMineSet.JRTS = false;
            }
            if (jcYZJYBW.Checked)
            {
                newsMineConfig.KNewsMineSet.YZBW = true;
            }
            else
            {
                newsMineConfig.KNewsMineSet.YZBW = false;
            }
            if (jcHGSJ.Checked)
            {
                newsMineConfig.KNewsMineSet.HGSJ = true;
            }
            else
            {
                newsMineConfig.KNewsMineSet.HGSJ = false;
            }
            

            // The minute-group boxes carry an M suffix and map to MNewsMineSet with the same field
            // names as their K-line twins.
            if (jcZXGGM.Checked)
            {
                newsMineConfig.MNewsMineSet.GG = true;
            }
            else
            {
                newsMineConfig.MNewsMineSet.GG = false;
            }
            if (jcXGXWDTM.Checked)
            {
                newsMineConfig.MNewsMineSet.XW = true;
            }
            else
            {
                newsMineConfig.MNewsMineSet.XW = false;
            }
            if (jcZXYBM.Checked)
            {
                newsMineConfig.MNewsMineSet.YB = true;
            }
            else
            {
                newsMineConfig.MNewsMineSet.YB = false;
            }
            if (jcGPPJLSYCSJM.Checked)
            {
                newsMineConfig.MNewsMineSet.YC = true;
            }
            else
            {
                newsMineConfig.MNewsMineSet.YC = false;
            }
            if (jcXGYJBGM.Checked)
            {
                newsMineConfig.MNewsMineSet.XGYB = true;
            }
            else
            {
                newsMineConfig.MNewsMineSet.XGYB = false;
            }

            if (jcJYSXXM.Checked)
            {
                newsMineConfig.MNewsMineSet.JRTS = true;
            }
            else
            {
                newsMineConfig.MNewsMineSet.JRTS = false;
            }
            if (jcYZJYBWM.Checked)
            {
                newsMineConfig.MNewsMineSet.YZBW = true;
            }
            else
            {
                newsMineConfig.MNewsMineSet.YZBW = false;
            }
            if (jcHGSJM.Checked)
            {
                newsMineConfig.MNewsMineSet.HGSJ = true;
            }
            else
            {
                newsMineConfig.MNewsMineSet.HGSJ = false;
            }

            // cbSwitch lies outside both tabs and maps to the single On flag.
            if (cbSwitch.Checked)
            {
                newsMineConfig.On = true;
            }
            else
            {
                newsMineConfig.On = false;
            }
            

            // Called only after all seventeen flags (eight K, eight M and On) are assigned, so the
            // write holds the whole dialog state at once.
            newsMineConfig.SaveToXml();
            
        }

        /// <summary>
        /// 从配置文件加载到界面
        /// </summary>
        public void LoadFromConfig()
        {
            // Uses the same control-to-flag pairs as SaveToConfig, so saving and then loading
            // reproduces the same ticks; a false flag explicitly unticks its box.
            if (newsMineConfig.KNewsMineSet.GG)
                jcZXGG.Checked = true;
            else
                jcZXGG.Checked = false;

            if (newsMineConfig.KNewsMineSet.XW)
                jcXGXWDT.Checked = true;
            else
                jcXGXWDT.Checked = false;

            if (newsMineConfig.KNewsMineSet.YB)
                jcZXYB.Checked = true;
            else
                jcZXYB.Checked = false;

            if (newsMineConfig.KNewsMineSet.YC)
                jcGPPJLSYCSJ.Checked = true;
            else
                jcGPPJLSYCSJ.Checked = false;

            if (newsMineConfig.KNewsMineSet.XGYB)
                jcXGYJBG.Checked = true;
            else
                jcXGYJBG.Checked = false;

            if (newsMineConfig.KNewsMineSet.JRTS)
                jcJYSXX.Checked = true;
            else
                jcJYSXX.Checked = false;

            if (newsMineConfig.KNewsMineSet.YZBW)
                jcYZJYBW.Checked = true;
            else
                jcYZJYBW.Checked = false;

            if (newsMineConfig.KNewsMineSet.HGSJ)
                jcHGSJ.Checked = true;
            else
                jcHGSJ.Checked = false;
            


            if (newsMineConfig.MNewsMineSet.GG)
                jcZXGGM.Checked = true;
            else
                jcZXGGM.Checked = false;

            if (newsMineConfig.MNewsMineSet.XW)
                jcXGXWDTM.Checked = true;
            else
                jcXGXWDTM.Checked = false;

            if (newsMineConfig.MNewsMineSet.YB)
                jcZXYBM.Checked = true;
            else
                jcZXYBM.Checked = false;

            if (newsMineConfig.MNewsMineSet.YC)
                jcGPPJLSYCSJM.Checked = true;
            else
                jcGPPJLSYCSJM.Checked = false;

            if (newsMineConfig.MNewsMineSet.XGYB)
                jcXGYJBGM.Checked = true;
            else
                jcXGYJBGM.Checked = false;

            if (newsMineConfig.MNewsMineSet.JRTS)
                jcJYSXXM.Checked = true;
            else
                jcJYSXXM.Checked = false;

            if (newsMineConfig.MNewsMineSet.YZBW)
                jcYZJYBWM.Checked = true;
            else
                jcYZJYBWM.Checked = false;

            if (newsMineConfig.MNewsMineSet.HGSJ)
                jcHGSJM.Checked = true;
            else
                jcHGSJM.Checked = false;


            // Sets the checkbox below the tabs from the On flag, so the dialog shows the stored
            // setting.
            if (newsMineConfig.On)
                cbSwitch.Checked = true;
            else
                cbSwitch.Checked = false;
            
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Settings are persisted before any cached marker data is touched.
            this.SaveToConfig();
            
            //设置K线新闻地雷可见性
            foreach (NewsMine newsMine in Custom.Data.LoadedNewsMineK)
            {
                // Exchange-level entries reset the items keyed "000001" in the SHA list and
                // "399001" in the SZA list. Every other entry resets its own SecurityID. Each
                // reset assigns an empty float array to NewsMineItem.
                if (newsMine.EOrS == ExchangeOrStock.Exchange)
                {
                    Custom.Data[Const.ExchangeOfSHA].KDataList[Const.ExchangeOfSHA, "000001"].NewsMineItem = new float[0];
                    Custom.Data[Const.ExchangeOfSZA].KDataList[Const.ExchangeOfSZA, "399001"].NewsMineItem = new float[0];
                }
                else
                {
                    // The SHA list is tried first; when its indexer returns null, the security is
                    // looked up in the SZA list instead.
                    if (Custom.Data[Const.ExchangeOfSHA].KDataList[Const.ExchangeOfSHA, newsMine.SecurityID] != null)
                    {
                        Custom.Data[Const.ExchangeOfSHA].KDataList[Const.ExchangeOfSHA, newsMine.SecurityID].NewsMineItem = new float[0];
                    }
                    else
                        Custom.Data[Const.ExchangeOfSZA].KDataList[Const.ExchangeOfSZA, newsMine.SecurityID].NewsMineItem = new float[0];
                }
            }
            //设置分时新闻地雷可见性
            foreach (NewsMine newsMine in Custom.Data.LoadedNewsMineM)
            {
                // Minute-chart markers go through the same steps and also reset entries in
                // KDataList.
                if (newsMine.EOrS == ExchangeOrStock.Exchange)
                {
                    Custom.Data[Const.ExchangeOfSHA].KDataList[Const.ExchangeOfSHA, "000001"].NewsMineItem = new float[0];
                    Custom.Data[Const.ExchangeOfSZA].KDataList[Const.ExchangeOfSZA, "399001"].NewsMineItem = new float[0];
                }
                else
                {
                    if (Custom.Data[Const.ExchangeOfSHA].KDataList[Const.ExchangeOfSHA, newsMine.SecurityID] != null)
                    {
                        Custom.Data[Const.ExchangeOfSHA].KDataList[Const.ExchangeOfSHA, newsMine.SecurityID].NewsMineItem = new float[0];
                    }
                    else
                        Custom.Data[Const.ExchangeOfSZA].KDataList[Const.ExchangeOfSZA, newsMine.SecurityID].NewsMineItem = new float[0];
                }
            }
            // Both lists are cleared only after the loops, because the loops enumerate them;
            // clearing first would skip every reset.
            Custom.Data.LoadedNewsMineK.Clear();
            Custom.Data.LoadedNewsMineM.Clear();

            // Reached only after saving and resetting, so closing here leaves the new settings in
            // effect.
            this.Close();
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without calling SaveToConfig, so checkbox changes are discarded and both
            // loaded marker lists stay as they were.
            this.Close();
        }
    }
}
