/*
 * Shows a caption label above a grid holding one row of seat statistics: a name cell and five
 * value columns. Init sets the caption and, only for a one-row table, replaces the grid's row with
 * that row's values. The constructor runs InitializeComponent, which builds and lays out both
 * controls before Init can be used.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 龙虎榜指标面板
    /// </summary>
    public class SeatAnalysisIndex : UserControl
    {
        private JDataGridView jDataGridView;
        private Label lblSeatOperatorSort;
        private DataGridViewTextBoxColumn IndexName;
        private DataGridViewTextBoxColumn TotalNum;
        private DataGridViewTextBoxColumn MoreNum;
        private DataGridViewTextBoxColumn MoreRate;
        private DataGridViewTextBoxColumn EmptyNum;
        private DataGridViewTextBoxColumn EmptyRate;
        private IContainer components = null;

        /// <summary>
        /// 龙虎榜统计数据相关操作面板
        /// </summary>
        public SeatAnalysisIndex()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 根据传入的数据表派生表格数据行对象
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="lblName"></param>
        public void Init(DataTable dt, string lblName)
        {
            // The caption is set before the row check, so it changes even when the grid keeps its
            // old row.
            this.lblSeatOperatorSort.Text = lblName;
            // A null table, an empty one, or one with more than one row leaves the grid as it was.
            if (dt != null && dt.Rows.Count == 1)
            {
                // Cells 2 to 6 fill the five columns after the name in order, so the table's
                // column order must match the grid's.
                this.jDataGridView.Rows.Clear();
                // The first cell is a fixed literal rather than table data, and table columns 0
                // and 1 are never shown.
                this.jDataGridView.Rows.Add("排名", dt.Rows[0][2], dt.Rows[0][3], dt.Rows[0][4], dt.Rows[0][5], dt.Rows[0][6]);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and only the
            // base disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Cells holding null or DBNull show "--" through the row template's NullValue.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.lblSeatOperatorSort = new Label();
            this.jDataGridView = new JDataGridView();
            this.IndexName = new DataGridViewTextBoxColumn();
            this.TotalNum = new DataGridViewTextBoxColumn();
            this.MoreNum = new DataGridViewTextBoxColumn();
            this.MoreRate = new DataGridViewTextBoxColumn();
            this.EmptyNum = new DataGridViewTextBoxColumn();
            this.EmptyRate = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.jDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSeatOperatorSort
            // 
            this.lblSeatOperatorSort.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblSeatOperatorSort.BackColor = Color.FromArgb(216, 228, 248);
            this.lblSeatOperatorSort.Location = new Point(0, 0);
            this.lblSeatOperatorSort.Name = "lblSeatOperatorSort";
            this.lblSeatOperatorSort.Size = new Size(640, 24);
            this.lblSeatOperatorSort.TabIndex = 4;
            this.lblSeatOperatorSort.TextAlign = ContentAlignment.MiddleLeft;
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
            this.jDataGridView.ColumnHeadersHeight = 30;
            this.jDataGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.IndexName,
                this.TotalNum,
                this.MoreNum,
                this.MoreRate,
                this.EmptyNum,
                this.EmptyRate});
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
            this.jDataGridView.Size = new Size(640, 65);
            this.jDataGridView.TabIndex = 5;
            // 
            // IndexName
            // 
            this.IndexName.HeaderText = "指标名称";
            this.IndexName.Name = "IndexName";
            // 
            // TotalNum
            // 
            this.TotalNum.HeaderText = "累计操作次数";
            this.TotalNum.Name = "TotalNum";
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
            // EmptyNum
            // 
            this.EmptyNum.HeaderText = "做空次数";
            this.EmptyNum.Name = "EmptyNum";
            // 
            // EmptyRate
            // 
            this.EmptyRate.HeaderText = "做空成功率";
            this.EmptyRate.Name = "EmptyRate";
            // 
            // SeatAnalysisIndex
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.jDataGridView);
            this.Controls.Add(this.lblSeatOperatorSort);
            this.Name = "SeatAnalysisIndex";
            this.Size = new Size(640, 90);
            ((ISupportInitialize)(this.jDataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
