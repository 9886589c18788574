using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    partial class ChangeLogo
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLPChangeStocks = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // tableLPChangeStocks
            // 
            this.tableLPChangeStocks.ColumnCount = 1;
            this.tableLPChangeStocks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLPChangeStocks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLPChangeStocks.Location = new System.Drawing.Point(0, 0);
            this.tableLPChangeStocks.Name = "tableLPChangeStocks";
            this.tableLPChangeStocks.RowCount = 2;
            this.tableLPChangeStocks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLPChangeStocks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLPChangeStocks.Size = new System.Drawing.Size(90, 50);
            this.tableLPChangeStocks.TabIndex = 6;
            // 
            // ChangeLogo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tableLPChangeStocks);
            this.Name = "ChangeLogo";
            this.Size = new System.Drawing.Size(90, 50);
            this.ResumeLayout(false);

        }

        #endregion

        private TableLayoutPanel tableLPChangeStocks;

    }
}
