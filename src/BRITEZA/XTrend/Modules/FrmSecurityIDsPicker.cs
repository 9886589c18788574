/*
 * Provides a dialog for picking securities from system sectors or user-defined sectors, with one
 * tab for each. On each tab, a group control sits beside a list control. Picking a system group
 * fills its list by scanning the stock-group mapping, and picking a user group fills its list from
 * that group's own stock list. OK and double-click store the chosen securities in ids, may raise
 * OnSelected, and then close the form. Callers read the result through IDs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 选择证券的输入模块
    /// </summary>
    public class FrmSecurityIDsPicker : BRITEZA.XTrend.Controls.FrmDialog
    {
        private BRITEZA.XTrend.GDI.JStockGroup jStockGroup1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private BRITEZA.XTrend.GDI.JSecurityIDsList jSecurityIDsList1;
        /// <summary>
        /// Its SelectedIndex decides, in btnOK_Click, which of the two lists supplies the result.
        /// </summary>
        private System.Windows.Forms.TabControl jTabs1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Pairs with userSecurityIDsList1 on the second tab: changing the group here refills that
        /// list.
        /// </summary>
        private BRITEZA.XTrend.GDI.UserStockGroup userStockGroup1;
        private BRITEZA.XTrend.GDI.UserSecurityIDsList userSecurityIDsList1;

        /// <summary>
        /// Starts as an empty list, so IDs returns an empty array before any choice. OK and
        /// double-click reassign it to whatever SeleteStocks returns.
        /// </summary>
        private List<SecurityData> ids = new List<SecurityData>();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 用户选择股票后触发
        /// </summary>
        public event EventHandler OnSelected;

    
        /// <summary>
        /// 选择证券的输入模块
        /// </summary>
        public FrmSecurityIDsPicker()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so this icon replaces the resource icon that the
            // designer code sets.
            this.Icon = Custom.GetFormIcon();
        }

        /// <summary>
        /// 选择的证券集合
        /// </summary>
        public SecurityData[] IDs
        {
            // Returns a new array on each call, so callers cannot change the stored selection.
            get
            {
                // ids is null only if a list's SeleteStocks returned null; callers then get null
                // instead of an array.
                if (ids != null)
                    return ids.ToArray();
                else
                    return null;
            }
        }

        /// <summary>
        /// 重载了
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
           


          // Overrides the designer's MultibleSelect = true, turning off multiple selection on the
          // user-defined list.
          this.userSecurityIDsList1.MultibleSelect = false;
           // Called after base.OnLoad, once the designer has built the control.
           jStockGroup1.Create();
            // The designer code has already subscribed this handler once. Removing it first and
            // then adding it leaves exactly one subscription, so a group change fills the list
            // only once.
            jStockGroup1.StockGroupChanged -= new EventHandler<BRITEZA.XTrend.Data.JEventArgs<BRITEZA.XTrend.Data.StockGroupItem>>(jStockGroup1_StockGroupChanged);
            jStockGroup1.StockGroupChanged += new EventHandler<BRITEZA.XTrend.Data.JEventArgs<BRITEZA.XTrend.Data.StockGroupItem>>(jStockGroup1_StockGroupChanged);
            // Double-click is wired only here and not in the designer code, so it has a single
            // subscription after one load.
            jSecurityIDsList1.ItemDoubleClick += new EventHandler(jSecurityIDsList1_ItemDoubleClick);
           // The same remove-then-add pattern keeps the designer's subscription from being
           // doubled.
           userStockGroup1.UserStockGroupItemChanged -= new EventHandler<BRITEZA.XTrend.Data.JEventArgs<BRITEZA.XTrend.Data.UserDefinedStockGroupItem>>(userStockGroup1_UserStockGroupItemChanged);
           userStockGroup1.UserStockGroupItemChanged += new EventHandler<BRITEZA.XTrend.Data.JEventArgs<BRITEZA.XTrend.Data.UserDefinedStockGroupItem>>(userStockGroup1_UserStockGroupItemChanged);
        }

        private void jSecurityIDsList1_ItemDoubleClick(object sender, EventArgs e)
        {
            // Unlike the OK button, double-click notifies subscribers without checking that the
            // selection is non-empty.
            ids = jSecurityIDsList1.SeleteStocks;
            if (null != OnSelected)
            {
                OnSelected(sender, EventArgs.Empty);
            }
            this.Close();
        }

        private void jKeyWizard_SecurityIDChanged(object sender, JEventArgs<SecurityData> e)
        {
            // Clearing in place changes the same list object that a later IDs call copies.
            ids.Clear();
            ids.Add(e.Data);
            // Replaces any earlier selection with exactly this one security; setting DialogResult
            // closes the form when it is shown modally.
            this.DialogResult = DialogResult.OK;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Tab 0 holds the system sectors and tab 1 the user-defined ones, so the selection is
            // taken from the list on the visible tab.
            if (this.jTabs1.SelectedIndex == 0)
                ids = jSecurityIDsList1.SeleteStocks;
            else
                ids = userSecurityIDsList1.SeleteStocks;

            // Subscribers are notified only for a non-empty selection, but the dialog closes
            // either way; handlers read the result through IDs.
            if (null != OnSelected&&ids.Count!=0)
            {
                OnSelected(sender, EventArgs.Empty);
            }

            // Also closes when nothing was selected, so subscribers are not told but the form
            // still goes away.
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching ids, so IDs still returns any selection made before cancel.
            this.Close();
        }

        private void jStockGroup1_StockGroupChanged(object sender, BRITEZA.XTrend.Data.JEventArgs<BRITEZA.XTrend.Data.StockGroupItem> e)
        {
            // The mapping is read anew on every group change, and each security whose GroupIDs
            // contains the chosen group's ID is listed.
            StockGroupMapping mapping = KLineDataManager.ReadStockGroupMapping(ZLibCommon.Output);
            IList<StockGroupMappingItem> sgmItems = mapping.Items;

            List<SecurityData> list = new List<SecurityData>();

            // Each mapping item is checked against every group ID it carries.
            foreach (StockGroupMappingItem sgmItem in sgmItems)
            {
                foreach (int id in sgmItem.GroupIDs)
                {
                    // A match adds the security once per matching ID. For example, GroupIDs {3, 7}
                    // with group 7 chosen adds one entry, while {7, 7} would add two.
                    if (id == e.Data.ID)
                    {
                        list.Add(new SecurityData(sgmItem.SecurityExchange, sgmItem.SecurityID));
                    }
                }
            }

            // Passes the list even when it is empty, for a group with no mapped securities.
            jSecurityIDsList1.AddStocks(list);
        }

        void userStockGroup1_UserStockGroupItemChanged(object sender, BRITEZA.XTrend.Data.JEventArgs<BRITEZA.XTrend.Data.UserDefinedStockGroupItem> e)
        {
            // A null group or a null stock list leaves the list control untouched.
            if (e.Data != null)
            {

         
                if (e.Data.StockList != null)
                {

                    // Passes the group's own list object rather than a copy built here.
                    this.userSecurityIDsList1.AddStocks(e.Data.StockList);
 
                }
            }
           
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this form's InitializeComponent, so disposal of the
            // child controls is left to base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            BRITEZA.XTrend.Data.UserDefinedStockGroup userDefinedStockGroup1 = new BRITEZA.XTrend.Data.UserDefinedStockGroup();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSecurityIDsPicker));
            this.jStockGroup1 = new BRITEZA.XTrend.GDI.JStockGroup();
            this.jSecurityIDsList1 = new BRITEZA.XTrend.GDI.JSecurityIDsList();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.jTabs1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.userSecurityIDsList1 = new BRITEZA.XTrend.GDI.UserSecurityIDsList();
            this.userStockGroup1 = new BRITEZA.XTrend.GDI.UserStockGroup();
            this.jTabs1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // jStockGroup1
            // 
            this.jStockGroup1.BackColor = System.Drawing.Color.Transparent;
            this.jStockGroup1.Location = new System.Drawing.Point(3, 3);
            this.jStockGroup1.Name = "jStockGroup1";
            this.jStockGroup1.Size = new System.Drawing.Size(192, 250);
            this.jStockGroup1.TabIndex = 0;
            this.jStockGroup1.StockGroupChanged += new System.EventHandler<BRITEZA.XTrend.Data.JEventArgs<BRITEZA.XTrend.Data.StockGroupItem>>(this.jStockGroup1_StockGroupChanged);
            // 
            // jSecurityIDsList1
            // 
            this.jSecurityIDsList1.BackColor = System.Drawing.Color.Transparent;
            this.jSecurityIDsList1.Location = new System.Drawing.Point(200, 3);
            this.jSecurityIDsList1.Name = "jSecurityIDsList1";
            this.jSecurityIDsList1.Size = new System.Drawing.Size(378, 250);
            this.jSecurityIDsList1.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.Location = new System.Drawing.Point(436, 290);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.Location = new System.Drawing.Point(517, 290);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // jTabs1
            // 
            this.jTabs1.Controls.Add(this.tabPage1);
            this.jTabs1.Controls.Add(this.tabPage2);
            this.jTabs1.Location = new System.Drawing.Point(6, 3);
            this.jTabs1.Name = "jTabs1";
            this.jTabs1.SelectedIndex = 0;
            this.jTabs1.Size = new System.Drawing.Size(589, 284);
            this.jTabs1.TabIndex = 3;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.jStockGroup1);
            this.tabPage1.Controls.Add(this.jSecurityIDsList1);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(581, 259);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "系统板块";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.userSecurityIDsList1);
            this.tabPage2.Controls.Add(this.userStockGroup1);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(581, 259);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "自定义板块";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // userSecurityIDsList1
            // 
            this.userSecurityIDsList1.BackColor = System.Drawing.Color.Transparent;
            this.userSecurityIDsList1.Location = new System.Drawing.Point(200, 3);
            this.userSecurityIDsList1.MultibleSelect = true;
            this.userSecurityIDsList1.Name = "userSecurityIDsList1";
            this.userSecurityIDsList1.Size = new System.Drawing.Size(378, 250);
            this.userSecurityIDsList1.TabIndex = 1;
            // 
            // userStockGroup1
            // 
            this.userStockGroup1.AllowDrop = true;
            this.userStockGroup1.BackColor = System.Drawing.Color.Transparent;
            this.userStockGroup1.Location = new System.Drawing.Point(3, 3);
            this.userStockGroup1.Name = "userStockGroup1";
            this.userStockGroup1.Size = new System.Drawing.Size(192, 250);
            this.userStockGroup1.TabIndex = 0;
            this.userStockGroup1.UStockGroup = userDefinedStockGroup1;
            this.userStockGroup1.UserStockGroupItemChanged += new System.EventHandler<BRITEZA.XTrend.Data.JEventArgs<BRITEZA.XTrend.Data.UserDefinedStockGroupItem>>(this.userStockGroup1_UserStockGroupItemChanged);
            // 
            // FrmSecurityIDsPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(598, 318);
            this.Controls.Add(this.jTabs1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Icon = BRITEZA.XTrend.Modules.Properties.Resources.SHico;
            this.Name = "FrmSecurityIDsPicker";
            this.Text = "选择股票";
            this.jTabs1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
