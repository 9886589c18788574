namespace BRITEZA.XTrend.Modules
{
    partial class InvividualShareSearch
    {
        private System.Windows.Forms.Label lblSecurityId;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label lblBeginDate;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.DateTimePicker dateBegin;
        private System.Windows.Forms.DateTimePicker dateEnd;
        private System.Windows.Forms.Button btnSearch;

        private StockCodesListView stockCodesListView;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSecurityId = new System.Windows.Forms.Label();
            this.stockCodesListView = new BRITEZA.XTrend.Modules.StockCodesListView();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dateEnd = new System.Windows.Forms.DateTimePicker();
            this.dateBegin = new System.Windows.Forms.DateTimePicker();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblBeginDate = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblSecurityId
            // 
           
          
            this.lblSecurityId.AutoSize = true;
            this.lblSecurityId.Location = new System.Drawing.Point(1, 11);
            this.lblSecurityId.Name = "lblSecurityId";
            this.lblSecurityId.Size = new System.Drawing.Size(65, 12);
            this.lblSecurityId.TabIndex = 36;
            this.lblSecurityId.Text = "股票代码：";
            // 
            // stockCodesListView
            // 
          
            this.stockCodesListView.Location = new System.Drawing.Point(63, 7);
            this.stockCodesListView.Name = "stockCodesListView";
            this.stockCodesListView.Size = new System.Drawing.Size(118, 20);
            this.stockCodesListView.TabIndex = 46;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.SystemColors.Control;
            this.btnSearch.Location = new System.Drawing.Point(680, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(40, 23);
            this.btnSearch.TabIndex = 45;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dateEnd
            // 
            this.dateEnd.CustomFormat = "请选择日期";
            this.dateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateEnd.Location = new System.Drawing.Point(591, 6);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Size = new System.Drawing.Size(86, 21);
            this.dateEnd.TabIndex = 44;
            this.dateEnd.ValueChanged += new System.EventHandler(this.dateEnd_ValueChanged);
            // 
            // dateBegin
            // 
            this.dateBegin.CustomFormat = "请选择日期";
            this.dateBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateBegin.Location = new System.Drawing.Point(439, 7);
            this.dateBegin.Name = "dateBegin";
            this.dateBegin.Size = new System.Drawing.Size(85, 21);
            this.dateBegin.TabIndex = 43;
            this.dateBegin.ValueChanged += new System.EventHandler(this.dateBegin_ValueChanged);
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.BackColor = System.Drawing.SystemColors.Control;
            this.lblEndDate.Location = new System.Drawing.Point(530, 11);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(65, 12);
            this.lblEndDate.TabIndex = 42;
            this.lblEndDate.Text = "结束日期：";
            // 
            // lblBeginDate
            // 
            this.lblBeginDate.AutoSize = true;
            this.lblBeginDate.BackColor = System.Drawing.SystemColors.Control;
            this.lblBeginDate.Location = new System.Drawing.Point(381, 11);
            this.lblBeginDate.Name = "lblBeginDate";
            this.lblBeginDate.Size = new System.Drawing.Size(65, 12);
            this.lblBeginDate.TabIndex = 41;
            this.lblBeginDate.Text = "开始日期：";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(224, 7);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(151, 21);
            this.txtTitle.TabIndex = 40;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblTitle.Location = new System.Drawing.Point(187, 11);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(41, 12);
            this.lblTitle.TabIndex = 39;
            this.lblTitle.Text = "标题：";
            // 
            // InvividualShareSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.stockCodesListView);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.dateEnd);
            this.Controls.Add(this.dateBegin);
            this.Controls.Add(this.lblEndDate);
            this.Controls.Add(this.lblBeginDate);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblSecurityId);
            this.Name = "InvividualShareSearch";
            this.Size = new System.Drawing.Size(723, 33);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
