/*
 * A user control that stacks a borderless, read-only text line above a read-only, full-row-select
 * grid with no scroll bars, and hands both out through settable properties so callers can fill
 * them.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace BRITEZA.XTrend.Modules
{
    public class NewSharePriceForcastControl : UserControl
    {
        private TextBox jTextBox1;
        private MultiDataGridView multiDataGridView1;
        private IContainer components = null;

        public NewSharePriceForcastControl()
        {
            InitializeComponent();          
        }

        public TextBox TextBox
        {
            get { return this.jTextBox1; }
            set { this.jTextBox1 = value; }
        }

        public MultiDataGridView MdataGridView
        {
            get { return this.multiDataGridView1; }
            set { this.multiDataGridView1 = value; }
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
        /// Empty grid cells show "--" through the row template's NullValue, and columns stretch to
        /// fill the 618-pixel width.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            this.jTextBox1 = new TextBox();
            this.multiDataGridView1 = new MultiDataGridView();
            ((ISupportInitialize)(this.multiDataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // jTextBox1
            // 
            this.jTextBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.jTextBox1.BackColor = SystemColors.Control;
            this.jTextBox1.BorderStyle = BorderStyle.None;
            this.jTextBox1.Location = new Point(3, 2);
            this.jTextBox1.Name = "jTextBox1";
            this.jTextBox1.Size = new Size(618, 14);
            this.jTextBox1.TabIndex = 0;
            // 
            // multiDataGridView1
            // 
            this.multiDataGridView1.AllowUserToAddRows = false;
            this.multiDataGridView1.AllowUserToDeleteRows = false;
            this.multiDataGridView1.AllowUserToResizeColumns = false;
            this.multiDataGridView1.AllowUserToResizeRows = false;
            this.multiDataGridView1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.multiDataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.multiDataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.multiDataGridView1.BackgroundColor = SystemColors.Window;
            this.multiDataGridView1.BorderStyle = BorderStyle.Fixed3D;
            this.multiDataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = SystemColors.ControlText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.multiDataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.multiDataGridView1.ColumnHeadersHeight = 46;
            this.multiDataGridView1.Location = new Point(3, 19);
            this.multiDataGridView1.Margin = new Padding(0);
            this.multiDataGridView1.Name = "multiDataGridView1";
            this.multiDataGridView1.ReadOnly = true;
            this.multiDataGridView1.RowHeadersVisible = false;
            this.multiDataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.multiDataGridView1.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.multiDataGridView1.RowTemplate.DefaultCellStyle.BackColor = Color.White;
            this.multiDataGridView1.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.multiDataGridView1.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(187, 217, 245);
            this.multiDataGridView1.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.multiDataGridView1.RowTemplate.Height = 23;
            this.multiDataGridView1.ScrollBars = ScrollBars.None;
            this.multiDataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.multiDataGridView1.Size = new Size(618, 96);
            this.multiDataGridView1.TabIndex = 1;
            // 
            // NewSharePriceForcastControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.multiDataGridView1);
            this.Controls.Add(this.jTextBox1);
            this.Name = "NewSharePriceForcastControl";
            this.Size = new Size(624, 115);
            ((ISupportInitialize)(this.multiDataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
