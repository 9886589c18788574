namespace BRITEZA.XTrend.Modules {
    partial class TransactionDetectionCombine {
        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel;
        private BRITEZA.XTrend.Modules.TransactionSearchItem transactionSearchItem;
        private BRITEZA.XTrend.Modules.FundGridView transactionGridView;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.jTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.transactionSearchItem = new BRITEZA.XTrend.Modules.TransactionSearchItem();
            this.transactionGridView = new BRITEZA.XTrend.Modules.FundGridView();
            this.jTableLayoutPanel.SuspendLayout();
            this.SuspendLayout(); 
            // 
            // jTableLayoutPanel
            // 
            this.jTableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.jTableLayoutPanel.ColumnCount = 1;
            this.jTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.Controls.Add(this.transactionSearchItem, 0, 0);
            this.jTableLayoutPanel.Controls.Add(this.transactionGridView, 0, 1);
            this.jTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.jTableLayoutPanel.Name = "jTableLayoutPanel";
            this.jTableLayoutPanel.RowCount = 2;
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.Size = new System.Drawing.Size(829, 416);
            this.jTableLayoutPanel.TabIndex = 0;
            // 
            // transactionSearchItem
            // 
            this.transactionSearchItem.BackColor = System.Drawing.SystemColors.Control;
            this.transactionSearchItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.transactionSearchItem.Location = new System.Drawing.Point(1, 1);
            this.transactionSearchItem.Margin = new System.Windows.Forms.Padding(0);
            this.transactionSearchItem.Name = "transactionSearchItem";
            this.transactionSearchItem.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.transactionSearchItem.Size = new System.Drawing.Size(827, 30);
            this.transactionSearchItem.TabIndex = 1;
            this.transactionSearchItem.OnTransactionTypeChanged += new System.EventHandler(this.transactionSearchItem_OnTransactionTypeChanged);
            // 
            // transactionGridView
            // 
            this.transactionGridView.BackColor = System.Drawing.SystemColors.Window;
            this.transactionGridView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.transactionGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.transactionGridView.DV = null;
            this.transactionGridView.Location = new System.Drawing.Point(1, 32);
            this.transactionGridView.Margin = new System.Windows.Forms.Padding(0);
            this.transactionGridView.Name = "transactionGridView";
            this.transactionGridView.Size = new System.Drawing.Size(827, 383);
            this.transactionGridView.TabIndex = 2;
            // 
            // TransactionDetectionCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TransactionDetectionCombine";
            this.Size = new System.Drawing.Size(829, 416);
            this.jTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
