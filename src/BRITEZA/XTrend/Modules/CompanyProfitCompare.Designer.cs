using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using static BRITEZA.XTrend.Common.Custom;

namespace BRITEZA.XTrend.Modules
{
    partial class CompanyProfitCompare
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CompanyProfitCompare()
        {
            InitializeComponent();
        }

        public void Init()
        {
            multiDataGridView.ClearSpanInfo();
            //设置报表的跨行和跨列的列头
            multiDataGridView.AddSpanHeader(3, 3, "主营业务收入增长率（%）");
            multiDataGridView.AddSpanHeader(6, 3, "净资产收益率（%）");
            multiDataGridView.AddSpanHeader(9, 3, "主营业务利润率（%）");
        }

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.multiDataGridView = new MultiDataGridView();
            this.SecurityId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SecurityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Income07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rate07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rate08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rate09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Net07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Net08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Net09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitRate07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitRate08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitRate09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.multiDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // multiDataGridView
            // 
            this.multiDataGridView.AllowUserToAddRows = false;
            this.multiDataGridView.AllowUserToDeleteRows = false;
            this.multiDataGridView.AllowUserToResizeColumns = false;
            this.multiDataGridView.AllowUserToResizeRows = false;
            this.multiDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.multiDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.multiDataGridView.ColumnHeadersHeight = 50;
            this.multiDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SecurityId,
            this.SecurityName,
            this.Income07,
            this.Rate07,
            this.Rate08,
            this.Rate09,
            this.Net07,
            this.Net08,
            this.Net09,
            this.ProfitRate07,
            this.ProfitRate08,
            this.ProfitRate09});
            this.multiDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiDataGridView.Location = new System.Drawing.Point(0, 0);
            this.multiDataGridView.MultiSelect = false;
            this.multiDataGridView.Name = "multiDataGridView";
            this.multiDataGridView.RowHeadersWidth = 4;
            this.multiDataGridView.RowTemplate.Height = 23;
            this.multiDataGridView.Size = new System.Drawing.Size(532, 350);
            this.multiDataGridView.TabIndex = 0;
            // 
            // SecurityId
            // 
            this.SecurityId.HeaderText = "股票代码";
            this.SecurityId.Name = "SecurityId";
            // 
            // SecurityName
            // 
            this.SecurityName.HeaderText = "股票名称";
            this.SecurityName.Name = "SecurityName";
            // 
            // Income07
            // 
            this.Income07.HeaderText = "主营业务收入（08）";
            this.Income07.Name = "Income08";
            // 
            // Rate07
            // 
            this.Rate07.HeaderText = "08";
            this.Rate07.Name = "Rate08";
            // 
            // Rate08
            // 
            this.Rate08.HeaderText = "09";
            this.Rate08.Name = "Rate09";
            // 
            // Rate09
            // 
            this.Rate09.HeaderText = "10";
            this.Rate09.Name = "Rate10";
            // 
            // Net07
            // 
            this.Net07.HeaderText = "08";
            this.Net07.Name = "Net08";
            // 
            // Net08
            // 
            this.Net08.HeaderText = "09";
            this.Net08.Name = "Net09";
            // 
            // Net09
            // 
            this.Net09.HeaderText = "10";
            this.Net09.Name = "Net10";
            // 
            // ProfitRate07
            // 
            this.ProfitRate07.HeaderText = "08";
            this.ProfitRate07.Name = "ProfitRate08";
            // 
            // ProfitRate08
            // 
            this.ProfitRate08.HeaderText = "09";
            this.ProfitRate08.Name = "ProfitRate09";
            // 
            // ProfitRate09
            // 
            this.ProfitRate09.HeaderText = "10";
            this.ProfitRate09.Name = "ProfitRate10";
            // 
            // CompanyProfitCompare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.multiDataGridView);
            this.Name = "CompanyProfitCompare";
            this.Size = new System.Drawing.Size(532, 350);
            ((System.ComponentModel.ISupportInitialize)(this.multiDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MultiDataGridView multiDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn SecurityId;
        private System.Windows.Forms.DataGridViewTextBoxColumn SecurityName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Income07;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rate07;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rate08;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rate09;
        private System.Windows.Forms.DataGridViewTextBoxColumn Net07;
        private System.Windows.Forms.DataGridViewTextBoxColumn Net08;
        private System.Windows.Forms.DataGridViewTextBoxColumn Net09;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitRate07;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitRate08;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitRate09;
        
    }
}
