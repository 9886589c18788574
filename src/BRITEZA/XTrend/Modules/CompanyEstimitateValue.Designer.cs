using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using static BRITEZA.XTrend.Common.Custom;

namespace BRITEZA.XTrend.Modules
{
    partial class CompanyEstimitateValue
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CompanyEstimitateValue()
        {
            InitializeComponent();
            Init();
        }

        public void Init()
        {
            multiDataGridView.ClearSpanInfo();
            multiDataGridView.AddSpanHeader(5, 4, "EPS");
            multiDataGridView.AddSpanHeader(9, 4, "PE");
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
            this.multiDataGridView = new MultiDataGridView();
            this.SecurityId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SecurityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PB07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EPS07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EPS08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EPS09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EPS10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PE07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PE08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PE09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PE10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvestGrade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvestBenefit = new System.Windows.Forms.DataGridViewTextBoxColumn();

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
            this.multiDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.multiDataGridView.ColumnHeadersHeight = 50;
            this.multiDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SecurityId,
            this.SecurityName,
            this.LPrice,
            this.TPrice,
            this.PB07,
            this.EPS07,
            this.EPS08,
            this.EPS09,
            this.EPS10,
            this.PE07,
            this.PE08,
            this.PE09,
            this.PE10,
            this.InvestGrade,
            this.InvestBenefit});
            this.multiDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiDataGridView.Location = new System.Drawing.Point(0, 0);
            this.multiDataGridView.Name = "multiDataGridView";
            this.multiDataGridView.RowHeadersWidth = 4;
            this.multiDataGridView.RowTemplate.Height = 23;
            this.multiDataGridView.Size = new System.Drawing.Size(648, 349);
            this.multiDataGridView.TabIndex = 0;
            // 
            // SecurityId
            // 
            this.SecurityId.HeaderText = "股票代码";
            this.SecurityId.Name = "SecurityId";
            // 
            // SecurityName
            // 
            this.SecurityName.HeaderText = "股票简称";
            this.SecurityName.Name = "SecurityName";
            // 
            // LPrice
            // 
            this.LPrice.HeaderText = "最新价";
            this.LPrice.Name = "LPrice";
            // 
            // TPrice
            // 
            this.TPrice.HeaderText = "目标价";
            this.TPrice.Name = "TPrice";
            // 
            // PB07
            // 
            this.PB07.HeaderText = "PB（08）";
            this.PB07.Name = "PB08";
            // 
            // EPS07
            // 
            this.EPS07.HeaderText = "08";
            this.EPS07.Name = "EPS08";
            // 
            // EPS08
            // 
            this.EPS08.HeaderText = "09";
            this.EPS08.Name = "EPS09";
            // 
            // EPS09
            // 
            this.EPS09.HeaderText = "10";
            this.EPS09.Name = "EPS10";
            // 
            // EPS10
            // 
            this.EPS10.HeaderText = "11";
            this.EPS10.Name = "EPS11";
            // 
            // PE07
            // 
            this.PE07.HeaderText = "08";
            this.PE07.Name = "PE08";
            // 
            // PE08
            // 
            this.PE08.HeaderText = "09";
            this.PE08.Name = "PE09";
            // 
            // PE09
            // 
            this.PE09.HeaderText = "10";
            this.PE09.Name = "PE10";
            // 
            // PE10
            // 
            this.PE10.HeaderText = "11";
            this.PE10.Name = "PE11";
            // 
            // InvestGrade
            // 
            this.InvestGrade.HeaderText = "投资评级";
            this.InvestGrade.Name = "InvestGrade";
            // 
            // InvestBenefit
            // 
            this.InvestBenefit.HeaderText = "投资亮点";
            this.InvestBenefit.Name = "InvestBenefit";

            // 
            // CompanyEstimitateValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.multiDataGridView);
            this.Name = "CompanyEstimitateValue";
            this.Size = new System.Drawing.Size(648, 349);
            ((System.ComponentModel.ISupportInitialize)(this.multiDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MultiDataGridView multiDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn SecurityId;
        private System.Windows.Forms.DataGridViewTextBoxColumn SecurityName;
        private System.Windows.Forms.DataGridViewTextBoxColumn LPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn TPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn PB07;
        private System.Windows.Forms.DataGridViewTextBoxColumn EPS07;
        private System.Windows.Forms.DataGridViewTextBoxColumn EPS08;
        private System.Windows.Forms.DataGridViewTextBoxColumn EPS09;
        private System.Windows.Forms.DataGridViewTextBoxColumn EPS10;
        private System.Windows.Forms.DataGridViewTextBoxColumn PE07;
        private System.Windows.Forms.DataGridViewTextBoxColumn PE08;
        private System.Windows.Forms.DataGridViewTextBoxColumn PE09;
        private System.Windows.Forms.DataGridViewTextBoxColumn PE10;
        private System.Windows.Forms.DataGridViewTextBoxColumn InvestGrade;
        private System.Windows.Forms.DataGridViewTextBoxColumn InvestBenefit;
    }
}
