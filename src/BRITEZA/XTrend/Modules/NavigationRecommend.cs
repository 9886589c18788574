/*
 * A fixed panel of nine captioned buttons in a three-by-three grid, set under a bordered title bar
 * that holds an empty icon box and a red heading. It exposes no events or properties of its own.
 */
using System.Windows.Forms;
using System.Drawing;

namespace BRITEZA.XTrend.Modules
{
    public class NavigationRecommend:UserControl
    {
        private global::System.ComponentModel.IContainer components = null;

        private Panel panelTitel;
        private Label label1;
        private PictureBox pictureBox;
        private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private Button btnOranizationFirst;
        private Button btnInvestDown;
        private Button btnInvestUp;
        private Button btnProfitDown;
        private Button btnProfitUp;
        private Button btnConcern;
        private Button btnUpRange;
        private Button btnStockPool;
        private Button btnAuthor;

        public NavigationRecommend()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three columns are set to 33.3, 33.3 and 33.4 percent so they total 100. Each button
        /// is placed by (column, row), with three fixed 35px rows, and the table scrolls when the
        /// control is too small.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTitel = new Panel();
            this.label1 = new Label();
            this.pictureBox = new PictureBox();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.btnOranizationFirst = new Button();
            this.btnInvestDown = new Button();
            this.btnInvestUp = new Button();
            this.btnProfitDown = new Button();
            this.btnProfitUp = new Button();
            this.btnConcern = new Button();
            this.btnUpRange = new Button();
            this.btnStockPool = new Button();
            this.btnAuthor = new Button();
            this.panelTitel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitel
            // 
            this.panelTitel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panelTitel.BackColor = Color.FromArgb(220, 220, 220);
            this.panelTitel.BorderStyle = BorderStyle.FixedSingle;
            this.panelTitel.Controls.Add(this.label1);
            this.panelTitel.Controls.Add(this.pictureBox);
            this.panelTitel.Location = new Point(4, 4);
            this.panelTitel.Name = "panelTitel";
            this.panelTitel.Size = new Size(650, 35);
            this.panelTitel.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(39, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(57, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "重点推荐";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new Point(5, 5);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new Size(25, 25);
            this.pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox.TabIndex = 3;
            this.pictureBox.TabStop = false;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel.AutoScroll = true;
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.4F));
            this.tableLayoutPanel.Controls.Add(this.btnOranizationFirst, 2, 2);
            this.tableLayoutPanel.Controls.Add(this.btnInvestDown, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.btnInvestUp, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.btnProfitDown, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.btnProfitUp, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.btnConcern, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.btnUpRange, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.btnStockPool, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.btnAuthor, 0, 0);
            this.tableLayoutPanel.Location = new Point(4, 42);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanel.Size = new Size(650, 110);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // btnOranizationFirst
            // 
            this.btnOranizationFirst.Location = new Point(435, 73);
            this.btnOranizationFirst.Name = "btnOranizationFirst";
            this.btnOranizationFirst.Size = new Size(210, 23);
            this.btnOranizationFirst.TabIndex = 8;
            this.btnOranizationFirst.Text = "机构首次关注股票";
            this.btnOranizationFirst.UseVisualStyleBackColor = true;
            // 
            // btnInvestDown
            // 
            this.btnInvestDown.Location = new Point(219, 73);
            this.btnInvestDown.Name = "btnInvestDown";
            this.btnInvestDown.Size = new Size(210, 23);
            this.btnInvestDown.TabIndex = 7;
            this.btnInvestDown.Text = "投资评级调低";
            this.btnInvestDown.UseVisualStyleBackColor = true;
            // 
            // btnInvestUp
            // 
            this.btnInvestUp.Location = new Point(3, 73);
            this.btnInvestUp.Name = "btnInvestUp";
            this.btnInvestUp.Size = new Size(210, 23);
            this.btnInvestUp.TabIndex = 6;
            this.btnInvestUp.Text = "投资评级调高";
            this.btnInvestUp.UseVisualStyleBackColor = true;
            // 
            // btnProfitDown
            // 
            this.btnProfitDown.Location = new Point(435, 38);
            this.btnProfitDown.Name = "btnProfitDown";
            this.btnProfitDown.Size = new Size(210, 23);
            this.btnProfitDown.TabIndex = 5;
            this.btnProfitDown.Text = "盈利预测调低";
            this.btnProfitDown.UseVisualStyleBackColor = true;
            // 
            // btnProfitUp
            // 
            this.btnProfitUp.Location = new Point(219, 38);
            this.btnProfitUp.Name = "btnProfitUp";
            this.btnProfitUp.Size = new Size(210, 23);
            this.btnProfitUp.TabIndex = 4;
            this.btnProfitUp.Text = "盈利预测调高";
            this.btnProfitUp.UseVisualStyleBackColor = true;
            // 
            // btnConcern
            // 
            this.btnConcern.Location = new Point(3, 38);
            this.btnConcern.Name = "btnConcern";
            this.btnConcern.Size = new Size(210, 23);
            this.btnConcern.TabIndex = 3;
            this.btnConcern.Text = "机构关注度最高";
            this.btnConcern.UseVisualStyleBackColor = true;
            // 
            // btnUpRange
            // 
            this.btnUpRange.Location = new Point(435, 3);
            this.btnUpRange.Name = "btnUpRange";
            this.btnUpRange.Size = new Size(210, 23);
            this.btnUpRange.TabIndex = 2;
            this.btnUpRange.Text = "目标涨幅最大";
            this.btnUpRange.UseVisualStyleBackColor = true;
            // 
            // btnStockPool
            // 
            this.btnStockPool.Location = new Point(219, 3);
            this.btnStockPool.Name = "btnStockPool";
            this.btnStockPool.Size = new Size(210, 23);
            this.btnStockPool.TabIndex = 1;
            this.btnStockPool.Text = "机构股票池";
            this.btnStockPool.UseVisualStyleBackColor = true;
            // 
            // btnAuthor
            // 
            this.btnAuthor.Location = new Point(3, 3);
            this.btnAuthor.Name = "btnAuthor";
            this.btnAuthor.Size = new Size(210, 23);
            this.btnAuthor.TabIndex = 0;
            this.btnAuthor.Text = "明星分析师推荐股票";
            this.btnAuthor.UseVisualStyleBackColor = true;
            // 
            // NavigationRecommend
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.panelTitel);
            this.Name = "NavigationRecommend";
            this.Size = new Size(658, 155);
            this.panelTitel.ResumeLayout(false);
            this.panelTitel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
