/*
 * Hosts a HolderDetection control under a button toolbar and switches its pages by toolbar index.
 * The constructor fills in the toolbar labels and maps each click to BringControlToFront with the
 * same index. An InitView event naming this type returns the control to page 0.
 * InitializeComponent must run first, because it creates both controls and sets the toolbar's
 * Items to null.
 */
using System;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Core;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using System.Windows.Forms;
using System.ComponentModel;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.EventBroker;
using System.Drawing;
using BRITEZA.RENRILIN.MVC;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 股东监测
    /// </summary>
    [SmartPart]
    [CombineInfo("统计分析 -- 股东监测")]
    public class HolderDetectionCombine : JobView
    {
        /// <summary>
        /// One column and two rows: a fixed 30-pixel toolbar row sits above a detail row that takes
        /// the remaining height.
        /// </summary>
        private TableLayoutPanel jTableLayoutPanel;
        private JButtonToolbar jButtonToolbar;
        private HolderDetection holderDetection;
        private IContainer components = null;

        public HolderDetectionCombine()
        {
            // Must come before the Items assignment below, because the designer code sets Items to
            // null and would otherwise wipe out the labels.
            InitializeComponent();
            // The position of each label is the page index passed to BringControlToFront, so this
            // order must match the page order inside holderDetection.
            this.jButtonToolbar.Items = new string[] { "监测股东总览", "最新股东监测", "股东操作记录查询", "股东操作股票查询" };
            this.jButtonToolbar.Init();
            this.jButtonToolbar.ItemClick += (object sender, ItemEventArgs e)=> 
            {
                // Indexes outside 0 to 3 fall through and leave the current page showing.
                switch (e.Index)
                {
                    // Each case forwards its own index, so clicking the third label, 股东操作记录查询,
                    // brings page 2 to the front.
                    case 0:
                        this.holderDetection.BringControlToFront(0);
                        break;
                    case 1:
                        this.holderDetection.BringControlToFront(1);
                        break;
                    case 2:
                        this.holderDetection.BringControlToFront(2);
                        break;
                    case 3:
                        this.holderDetection.BringControlToFront(3);
                        break;
                    default:
                        break;
                }
            };
        }

        /// <summary>
        /// 参加数据更新处理
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // InitView reaches every subscriber, so only the view whose full type name matches
            // reacts; each match resets to the first page.
            if (e.Data.ID == this.GetType().FullName)
            {
                this.holderDetection.BringControlToFront(0);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The base class is always disposed, but the container is disposed only when disposing
            // is true and the container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.jTableLayoutPanel = new TableLayoutPanel();
            this.jButtonToolbar = new JButtonToolbar();
            this.holderDetection = new HolderDetection();
            this.jTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel
            // 
            this.jTableLayoutPanel.BackColor = SystemColors.Control;
            this.jTableLayoutPanel.ColumnCount = 1;
            this.jTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.jTableLayoutPanel.Controls.Add(this.jButtonToolbar, 0, 0);
            this.jTableLayoutPanel.Controls.Add(this.holderDetection, 0, 1);
            this.jTableLayoutPanel.Dock = DockStyle.Fill;
            this.jTableLayoutPanel.Location = new Point(0, 0);
            this.jTableLayoutPanel.Margin = new Padding(0);
            this.jTableLayoutPanel.Name = "jTableLayoutPanel";
            this.jTableLayoutPanel.RowCount = 2;
            this.jTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.jTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.jTableLayoutPanel.Size = new Size(702, 367);
            this.jTableLayoutPanel.TabIndex = 0;
            // 
            // jButtonToolbar
            // 
            this.jButtonToolbar.ActiveColor = Color.Red;
            this.jButtonToolbar.BackColor = SystemColors.Control;
            this.jButtonToolbar.Dock = DockStyle.Fill;
            this.jButtonToolbar.Items = null;
            this.jButtonToolbar.Location = new Point(0, 0);
            this.jButtonToolbar.Margin = new Padding(0);
            this.jButtonToolbar.Name = "jButtonToolbar";
            this.jButtonToolbar.Size = new Size(702, 30);
            this.jButtonToolbar.TabIndex = 0;
            this.jButtonToolbar.Tags = null;
            // 
            // holderDetection
            // 
            this.holderDetection.BackColor = SystemColors.Control;
            this.holderDetection.Dock = DockStyle.Fill;
            this.holderDetection.Location = new Point(0, 30);
            this.holderDetection.Margin = new Padding(0, 0, 3, 3);
            this.holderDetection.Name = "holderDetection";
            this.holderDetection.RightToLeft = RightToLeft.No;
            this.holderDetection.Size = new Size(699, 334);
            this.holderDetection.TabIndex = 1;
            // 
            // HolderDetectionCombine
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel);
            this.Margin = new Padding(0);
            this.Name = "HolderDetectionCombine";
            this.Size = new Size(702, 367);
            this.jTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
