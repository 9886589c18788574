using System.ComponentModel;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    partial class GameGridView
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.jDataGridView = new BRITEZA.XTrend.Modules.JDataGridView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // jDataGridView
            // 
            this.jDataGridView.AllowUserToAddRows = false;
            this.jDataGridView.AllowUserToDeleteRows = false;
            this.jDataGridView.AllowUserToResizeColumns = false;
            this.jDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.jDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.jDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.jDataGridView.ContextMenuStrip = this.contextMenuStrip;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.jDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.jDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jDataGridView.Location = new System.Drawing.Point(0, 0);
            this.jDataGridView.MultiSelect = false;
            this.jDataGridView.Name = "jDataGridView";
            this.jDataGridView.RowHeadersVisible = false;
            this.jDataGridView.RowHeadersWidth = 4;
            this.jDataGridView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.jDataGridView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.jDataGridView.RowTemplate.Height = 23;
            this.jDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jDataGridView.Size = new System.Drawing.Size(640, 386);
            this.jDataGridView.TabIndex = 0;
            this.jDataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.jDataGridView_RowEnter);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // GameGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jDataGridView);
            this.Name = "GameGridView";
            this.Size = new System.Drawing.Size(640, 386);
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private JDataGridView jDataGridView;
        private ContextMenuStrip contextMenuStrip;
    }
}
