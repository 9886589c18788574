/*
 * Hosts the investment-opportunity pages in one tab workspace. An init-view event whose target ID
 * is this class's full name opens the overview view in that workspace through the injected view
 * controller. Each entry-view event that concerns this control passes any pending sub-module to
 * the overview's JumpTo, then clears it. A close button shows only while a tab after the first is
 * selected, and it closes the active part.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Core;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Data;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.WinForms;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 投资机会、投资亮点基础页面
    /// </summary>
    [SmartPart]
    [CombineInfo("机构研究 -- 投资机会")]
    public class InvestOpportunityNav : JobView
    {
        private TabWorkspace investOpportunityWorkspace;
        private Button btnClosePage;
        private ToolTip toolTip1;
        private IContainer components = null;

        public InvestOpportunityNav()
        {
            InitializeComponent();
            this.toolTip1.SetToolTip(this.btnClosePage, "关闭当前栏");
            this.investOpportunityWorkspace.SelectedIndexChanged += (sender, e) =>
            {
                // Index 0 hides the button and any later index shows it, so the first tab, which
                // holds the overview, has no close control.
                btnClosePage.Visible = investOpportunityWorkspace.SelectedIndex > 0;
            };
        }

        /// <summary>
        /// Stays null until the write-only property is set, and OnInitView dereferences it.
        /// </summary>
        private ViewController viewController = null;
        [CreateNew]
        public ViewController ViewController
        {
            set { viewController = value; }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // Init events aimed at other views are ignored.
            if (e.Data.ID == this.GetType().FullName)
            {
                Target target = new Target();
                target.ID = typeof(InvestOpportunityNaviView).FullName;
                target.Type = TargetType.Item;
                // The workspace is found by its Name, so the overview opens inside this control.
                viewController.Entry(target, "投资机会概览", investOpportunityWorkspace.Name);
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                if (!string.IsNullOrEmpty(subModule))
                {
                    // The jump runs only when the first tab holds the overview view; a sub-module
                    // "X" becomes "BRITEZA.XTrend.Modules.X".
                    if (investOpportunityWorkspace.TabPages[0].Controls.Count > 0)
                        if (investOpportunityWorkspace.TabPages[0].Controls[0] is InvestOpportunityNaviView)
                        {
                            (investOpportunityWorkspace.TabPages[0].Controls[0] as InvestOpportunityNaviView).JumpTo(string.Format("BRITEZA.XTrend.Modules.{0}", subModule));
                        }
                    // This is cleared even when no jump happened, so a later entry without the
                    // parameter does not jump again.
                    subModule = null;
                }
            }
        }

        /// <summary>
        /// Filled through the target parameter before entry; null or empty means no jump.
        /// </summary>
        private string subModule;
        [TargetParameter("子模块")]
        public string SubModule
        {
            get { return subModule; }
            set { this.subModule = value; }
        }

        private void btnClosePage_Click(object sender, EventArgs e)
        {
            // The guard matches the visibility rule, so the first tab is never closed.
            if (investOpportunityWorkspace.SelectedIndex > 0)
            {
                investOpportunityWorkspace.Close(investOpportunityWorkspace.ActiveSmartPart);
            }
        }

        private void btnClosePage_MouseEnter(object sender, EventArgs e)
        {
            this.btnClosePage.BackgroundImage = global::BRITEZA.XTrend.Modules.Properties.Resources.关闭2;
        }

        private void btnClosePage_MouseLeave(object sender, EventArgs e)
        {
            this.btnClosePage.BackgroundImage = global::BRITEZA.XTrend.Modules.Properties.Resources.关闭1;
        }

        protected override void Dispose(bool disposing)
        {
            // The container owns the tooltip, so disposing it releases the tooltip too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button is added before the workspace, which puts it in front. Its top-right anchor
        /// keeps it at the tab strip's corner when the control is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.investOpportunityWorkspace = new BRITEZA.RENRILIN.MVC.WinForms.TabWorkspace();
            this.btnClosePage = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // investOpportunityWorkspace
            // 
            this.investOpportunityWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.investOpportunityWorkspace.Location = new System.Drawing.Point(0, 0);
            this.investOpportunityWorkspace.Name = "investOpportunityWorkspace";
            this.investOpportunityWorkspace.SelectedIndex = 0;
            this.investOpportunityWorkspace.Size = new System.Drawing.Size(932, 620);
            this.investOpportunityWorkspace.TabIndex = 0;
            // 
            // btnClosePage
            // 
            this.btnClosePage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClosePage.BackgroundImage = global::BRITEZA.XTrend.Modules.Properties.Resources.关闭1;
            this.btnClosePage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClosePage.Location = new System.Drawing.Point(910, 1);
            this.btnClosePage.Name = "btnClosePage";
            this.btnClosePage.Size = new System.Drawing.Size(20, 18);
            this.btnClosePage.TabIndex = 0;
            this.btnClosePage.Tag = "";
            this.btnClosePage.UseVisualStyleBackColor = true;
            this.btnClosePage.Visible = false;
            this.btnClosePage.MouseLeave += new System.EventHandler(this.btnClosePage_MouseLeave);
            this.btnClosePage.Click += new System.EventHandler(this.btnClosePage_Click);
            this.btnClosePage.MouseEnter += new System.EventHandler(this.btnClosePage_MouseEnter);
            // 
            // InvestOpportunityNav
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.btnClosePage);
            this.Controls.Add(this.investOpportunityWorkspace);
            this.Name = "InvestOpportunityNav";
            this.Size = new System.Drawing.Size(932, 620);
            this.ResumeLayout(false);
        }
    }
}
