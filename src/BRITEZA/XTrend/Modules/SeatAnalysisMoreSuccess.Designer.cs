using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Modules
{
    partial class SeatAnalysisMoreSuccess
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.jDataGridView = new JDataGridView();
            this.lblSeatOperatorSort = new Label();
            this.Id = new DataGridViewTextBoxColumn();
            this.SecurityId = new DataGridViewTextBoxColumn();
            this.SecurityName = new DataGridViewTextBoxColumn();
            this.OperationNum = new DataGridViewTextBoxColumn();
            this.OperationMoney = new DataGridViewTextBoxColumn();
            this.MoreNum = new DataGridViewTextBoxColumn();
            this.MoreRate = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.jDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // jDataGridView
            // 
            this.jDataGridView.AllowUserToAddRows = false;
            this.jDataGridView.AllowUserToDeleteRows = false;
            this.jDataGridView.AllowUserToResizeColumns = false;
            this.jDataGridView.AllowUserToResizeRows = false;
            this.jDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.jDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle1.ForeColor = Color.LightGray;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(192, 255, 255);
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.jDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.jDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.jDataGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.Id,
                this.SecurityId,
                this.SecurityName,
                this.OperationNum,
                this.OperationMoney,
                this.MoreNum,
                this.MoreRate});
            this.jDataGridView.Location = new Point(0, 25);
            this.jDataGridView.Name = "jDataGridView";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            this.jDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.jDataGridView.RowHeadersVisible = false;
            this.jDataGridView.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.jDataGridView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.jDataGridView.RowTemplate.Height = 23;
            this.jDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.jDataGridView.Size = new Size(400, 152);
            this.jDataGridView.TabIndex = 7;
            // 
            // lblSeatOperatorSort
            // 
            this.lblSeatOperatorSort.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblSeatOperatorSort.BackColor = Color.FromArgb(216, 228, 248);
            this.lblSeatOperatorSort.Location = new Point(0, 0);
            this.lblSeatOperatorSort.Name = "lblSeatOperatorSort";
            this.lblSeatOperatorSort.Size = new Size(400, 24);
            this.lblSeatOperatorSort.TabIndex = 6;
            this.lblSeatOperatorSort.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Id
            // 
            this.Id.HeaderText = "序号";
            this.Id.Name = "Id";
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
            // OperationNum
            // 
            this.OperationNum.HeaderText = "操作次数";
            this.OperationNum.Name = "OperationNum";
            // 
            // OperationMoney
            // 
            this.OperationMoney.HeaderText = "累计操作金额（元）";
            this.OperationMoney.Name = "OperationMoney";
            // 
            // MoreNum
            // 
            this.MoreNum.HeaderText = "做多次数";
            this.MoreNum.Name = "MoreNum";
            // 
            // MoreRate
            // 
            this.MoreRate.HeaderText = "做多成功率";
            this.MoreRate.Name = "MoreRate";
            // 
            // SeatAnalysisMoreSuccess
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.jDataGridView);
            this.Controls.Add(this.lblSeatOperatorSort);
            this.Name = "SeatAnalysisMoreSuccess";
            this.Size = new Size(400, 180);
            ((ISupportInitialize)(this.jDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        private JDataGridView jDataGridView;
        private Label lblSeatOperatorSort;
        private DataGridViewTextBoxColumn Id;
        private DataGridViewTextBoxColumn SecurityId;
        private DataGridViewTextBoxColumn SecurityName;
        private DataGridViewTextBoxColumn OperationNum;
        private DataGridViewTextBoxColumn OperationMoney;
        private DataGridViewTextBoxColumn MoreNum;
        private DataGridViewTextBoxColumn MoreRate;
    }
}
