/*
 * Modal dialog for choosing a stock group from a JStockGroup tree, which is built by Create in
 * OnLoad. Each StockGroupChanged event stores the group in selected and enables OK only when it is
 * non-null. OK makes that group the current category by its ID and closes with DialogResult.OK.
 * Cancel leaves the category as it was.
 */
using System;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 选择系统板块：在板块树上选一个板块并确定后，该板块成为当前分类，
    /// 其证券即 Custom.Data.SecurityList。取消或未选板块时分类不变。
    /// </summary>
    public class SystemStockGroup : FrmDialog
    {
        private JStockGroup jStockGroup;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private StockGroupItem selected = null;

        public SystemStockGroup()
        {
            InitializeComponent();
            this.Icon = Custom.GetFormIcon();
            this.jStockGroup.StockGroupChanged += delegate(object sender, JEventArgs<StockGroupItem> e)
            {
                this.selected = e.Data;
                this.btnOK.Enabled = e.Data != null;
            };
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.jStockGroup.Create();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no group chosen, this does nothing and the dialog stays open.
            if (this.selected != null)
            {
                // The category switch uses the unknown-exchange constant and the StockGroup
                // category type, so the group is identified by its ID alone.
                Custom.Data.ChangedCategory(Const.ExchangeOfUnknown, CategoryType.StockGroup, this.selected.ID, ZLibCommon.Output);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void InitializeComponent()
        {
            this.jStockGroup = new BRITEZA.XTrend.GDI.JStockGroup();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // jStockGroup
            // 
            this.jStockGroup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.jStockGroup.Location = new System.Drawing.Point(8, 8);
            this.jStockGroup.Name = "jStockGroup";
            this.jStockGroup.Size = new System.Drawing.Size(264, 300);
            this.jStockGroup.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(116, 316);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 316);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SystemStockGroup
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 347);
            this.Controls.Add(this.jStockGroup);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemStockGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "系统板块";
            this.ResumeLayout(false);
        }
    }
}
