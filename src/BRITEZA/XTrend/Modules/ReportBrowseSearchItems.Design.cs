/*
 * Lays out the report search bar: organization and category combos, begin and end date pickers
 * that start with a placeholder custom format, analyst and stock code pickers, their labels and
 * the search button. The button's Click event and the pickers' ValueChanged events are wired to
 * the code-behind.
 */
namespace BRITEZA.XTrend.Modules
{
    partial class ReportBrowseSearchItems
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here, and only on explicit disposal;
            // base.Dispose always runs.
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
            this.btnSearch = new System.Windows.Forms.Button();
            this.lbStockcode = new System.Windows.Forms.Label();
            this.lbStart = new System.Windows.Forms.Label();
            this.lbOrgnization = new System.Windows.Forms.Label();
            this.dateEnd = new System.Windows.Forms.DateTimePicker();
            this.lbCategory = new System.Windows.Forms.Label();
            this.cboOrganization = new System.Windows.Forms.ComboBox();
            this.dateBegin = new System.Windows.Forms.DateTimePicker();
            this.cboCategory = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.stockCodesListView1 = new BRITEZA.XTrend.Modules.StockCodesListView();
            this.analystListView1 = new BRITEZA.XTrend.Modules.AnalystListView();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(666, 32);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 51;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lbStockcode
            // 
            this.lbStockcode.AutoSize = true;
            this.lbStockcode.Location = new System.Drawing.Point(445, 39);
            this.lbStockcode.Name = "lbStockcode";
            this.lbStockcode.Size = new System.Drawing.Size(59, 12);
            this.lbStockcode.TabIndex = 45;
            this.lbStockcode.Text = "股票代码:";
            // 
            // lbStart
            // 
            this.lbStart.AutoSize = true;
            this.lbStart.Location = new System.Drawing.Point(224, 13);
            this.lbStart.Name = "lbStart";
            this.lbStart.Size = new System.Drawing.Size(59, 12);
            this.lbStart.TabIndex = 41;
            this.lbStart.Text = "起始日期:";
            // 
            // lbOrgnization
            // 
            this.lbOrgnization.AutoSize = true;
            this.lbOrgnization.Location = new System.Drawing.Point(3, 12);
            this.lbOrgnization.Name = "lbOrgnization";
            this.lbOrgnization.Size = new System.Drawing.Size(59, 12);
            this.lbOrgnization.TabIndex = 39;
            this.lbOrgnization.Text = "研究机构:";
            // 
            // dateEnd
            // 
            this.dateEnd.CustomFormat = "请选择日期";
            this.dateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateEnd.Location = new System.Drawing.Point(510, 7);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Size = new System.Drawing.Size(150, 21);
            this.dateEnd.TabIndex = 44;
            this.dateEnd.ValueChanged += new System.EventHandler(this.dateEnd_ValueChanged);
            // 
            // lbCategory
            // 
            this.lbCategory.AutoSize = true;
            this.lbCategory.Location = new System.Drawing.Point(224, 39);
            this.lbCategory.Name = "lbCategory";
            this.lbCategory.Size = new System.Drawing.Size(59, 12);
            this.lbCategory.TabIndex = 46;
            this.lbCategory.Text = "行业分类:";
            // 
            // cboOrganization
            // 
            this.cboOrganization.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboOrganization.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboOrganization.FormattingEnabled = true;
            this.cboOrganization.Location = new System.Drawing.Point(68, 8);
            this.cboOrganization.Name = "cboOrganization";
            this.cboOrganization.Size = new System.Drawing.Size(150, 20);
            this.cboOrganization.TabIndex = 40;
            // 
            // dateBegin
            // 
            this.dateBegin.CustomFormat = "请选择日期";
            this.dateBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateBegin.Location = new System.Drawing.Point(289, 7);
            this.dateBegin.Name = "dateBegin";
            this.dateBegin.Size = new System.Drawing.Size(150, 21);
            this.dateBegin.TabIndex = 43;
            this.dateBegin.ValueChanged += new System.EventHandler(this.dateBegin_ValueChanged);
            // 
            // cboCategory
            // 
            this.cboCategory.FormattingEnabled = true;
            this.cboCategory.Items.AddRange(new object[] {
            "全部",
            "银行和金融服务",
            "有色金属行业",
            "房地产业",
            "食品饮料行业",
            "基础化工业",
            "钢铁行业",
            "公路港口航运行业",
            "医药生物",
            "通信及通信设备",
            "电力、煤气及水等公用事业",
            "煤炭开采业",
            "机械行业",
            "非金属类建材业",
            "家电、休闲品和奢侈品",
            "农林牧渔类行业",
            "石油化工业",
            "电力设备行业",
            "航空运输行业",
            "批发和零售贸易",
            "纺织和服饰行业",
            "电子行业",
            "建筑和工程",
            "社会服务业（旅游饭店和休闲）",
            "造纸印刷行业",
            "专用设备制造业",
            "计算机行业",
            "传播与文化",
            "综合类",
            "普通机械制造业"});
            this.cboCategory.Location = new System.Drawing.Point(289, 34);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.Size = new System.Drawing.Size(150, 20);
            this.cboCategory.TabIndex = 49;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 39);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 12);
            this.label6.TabIndex = 47;
            this.label6.Text = "分析师:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(445, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 42;
            this.label3.Text = "截止日期:";
            // 
            // stockCodesListView1
            // 
            this.stockCodesListView1.Location = new System.Drawing.Point(510, 34);
            this.stockCodesListView1.Name = "stockCodesListView1";
            this.stockCodesListView1.Size = new System.Drawing.Size(150, 20);
            this.stockCodesListView1.TabIndex = 53;
            // 
            // analystListView1
            // 
            this.analystListView1.BackColor = System.Drawing.SystemColors.Control;
            this.analystListView1.Location = new System.Drawing.Point(68, 35);
            this.analystListView1.Name = "analystListView1";
            this.analystListView1.RemotingService = null;
            this.analystListView1.SelectedName = "";
            this.analystListView1.Size = new System.Drawing.Size(150, 20);
            this.analystListView1.TabIndex = 52;
            // 
            // ReportBrowseSearchItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.stockCodesListView1);
            this.Controls.Add(this.analystListView1);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lbStockcode);
            this.Controls.Add(this.lbStart);
            this.Controls.Add(this.lbOrgnization);
            this.Controls.Add(this.dateEnd);
            this.Controls.Add(this.lbCategory);
            this.Controls.Add(this.cboOrganization);
            this.Controls.Add(this.dateBegin);
            this.Controls.Add(this.cboCategory);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Name = "ReportBrowseSearchItems";
            this.Size = new System.Drawing.Size(753, 61);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lbStockcode;
        private System.Windows.Forms.Label lbStart;
        private System.Windows.Forms.Label lbOrgnization;
        private System.Windows.Forms.DateTimePicker dateEnd;
        private System.Windows.Forms.Label lbCategory;
        private System.Windows.Forms.ComboBox cboOrganization;
        private System.Windows.Forms.DateTimePicker dateBegin;
        private System.Windows.Forms.ComboBox cboCategory;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private AnalystListView analystListView1;
        private StockCodesListView stockCodesListView1;
    }
}
