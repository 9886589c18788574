using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 带标题栏和“更多”链接的导航表格
    /// </summary>
    public class NavigationDataGridView : UserControl
    {
        /// <summary>
        /// 点击“更多”时触发
        /// </summary>
        public event EventHandler OnNavigationClick;

        /// <summary>
        /// 双击表格行时触发
        /// </summary>
        public event EventHandler<DataGridViewCellEventArgs> GridViewRowDoubleCliked;

        private JBorderPanel borderPanel;
        private Panel panelTitle;
        private Label lblNav;
        private JLinkButton lnkMore;
        private Label lb_NoneInfo;
        private JDataGridView dataGridView;

        public NavigationDataGridView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 导航名称
        /// </summary>
        public string NavigationName
        {
            get { return lblNav.Text; }
            set { lblNav.Text = value; }
        }

        /// <summary>
        /// 数据源
        /// </summary>
        public DataView DV
        {
            // Null when no source is set or the source is not a DataView, for example after Clear.
            get { return dataGridView.DataSource as DataView; }
            set { dataGridView.DataSource = value; }
        }

        /// <summary>
        /// 列宽模式
        /// </summary>
        public DataGridViewAutoSizeColumnsMode ColumnMode
        {
            get { return dataGridView.AutoSizeColumnsMode; }
            set { dataGridView.AutoSizeColumnsMode = value; }
        }

        /// <summary>
        /// 是否显示表头
        /// </summary>
        public bool HeaderVisible
        {
            get { return dataGridView.ColumnHeadersVisible; }
            set { dataGridView.ColumnHeadersVisible = value; }
        }

        /// <summary>
        /// 是否显示“更多”链接
        /// </summary>
        public bool ShowLinkMore
        {
            get { return lnkMore.Visible; }
            set { lnkMore.Visible = value; }
        }

        /// <summary>
        /// 设置无数据提示是否显示
        /// </summary>
        public void IsShowNoDataInfo(bool flag)
        {
            lb_NoneInfo.Visible = flag;
            if (flag)
            {
                // The label and the grid both fill the area under the title, so the label must be
                // in front to cover the grid.
                lb_NoneInfo.BringToFront();
            }
        }

        /// <summary>
        /// 清除视图数据
        /// </summary>
        public void Clear()
        {
            // This also hides the no-data label, so a later source shows rows rather than the
            // message.
            dataGridView.DataSource = null;
            lb_NoneInfo.Visible = false;
        }

        /// <summary>
        /// 隐藏指定列（数据仍在，GetGridViewCellValue 仍可读）
        /// </summary>
        public void HideGridViewColumn(int columnIndex)
        {
            // Out-of-range indices are ignored without error.
            if (columnIndex >= 0 && columnIndex < dataGridView.Columns.Count)
            {
                dataGridView.Columns[columnIndex].Visible = false;
            }
        }

        /// <summary>
        /// 取单元格的值，越界或空值时为空串
        /// </summary>
        public string GetGridViewCellValue(int rowIndex, int columnIndex)
        {
            // AllowUserToAddRows is false, so Rows.Count holds only data rows.
            if (rowIndex < 0 || rowIndex >= dataGridView.Rows.Count
                || columnIndex < 0 || columnIndex >= dataGridView.Columns.Count)
            {
                return string.Empty;
            }
            object value = dataGridView.Rows[rowIndex].Cells[columnIndex].Value;
            // A DBNull cell also yields an empty string; the "--" NullValue only affects display.
            return value == null ? string.Empty : value.ToString();
        }

        private void lnkMore_Click(object sender, EventArgs e)
        {
            if (OnNavigationClick != null)
            {
                OnNavigationClick(this, EventArgs.Empty);
            }
        }

        private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on the header row (index -1) is not a row.
            if (e.RowIndex >= 0 && GridViewRowDoubleCliked != null)
            {
                // The sender is this control, not the inner grid.
                GridViewRowDoubleCliked(this, e);
            }
        }

        /// <summary>
        /// Docking runs from the last-added control, so panelTitle docks to the top first and the
        /// grid and label fill what is left. Changing the Add order changes the layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.borderPanel = new JBorderPanel();
            this.panelTitle = new Panel();
            this.lblNav = new Label();
            this.lnkMore = new JLinkButton();
            this.lb_NoneInfo = new Label();
            this.dataGridView = new JDataGridView();
            this.borderPanel.SuspendLayout();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // borderPanel
            // 
            this.borderPanel.BackColor = Color.White;
            this.borderPanel.BorderSize = 1;
            this.borderPanel.Controls.Add(this.lb_NoneInfo);
            this.borderPanel.Controls.Add(this.dataGridView);
            this.borderPanel.Controls.Add(this.panelTitle);
            this.borderPanel.Dock = DockStyle.Fill;
            this.borderPanel.Name = "borderPanel";
            this.borderPanel.Padding = new Padding(1);
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = Color.FromArgb(155, 183, 233);
            this.panelTitle.Controls.Add(this.lblNav);
            this.panelTitle.Controls.Add(this.lnkMore);
            this.panelTitle.Dock = DockStyle.Top;
            this.panelTitle.Height = 23;
            this.panelTitle.Name = "panelTitle";
            // 
            // lblNav
            // 
            this.lblNav.AutoSize = true;
            this.lblNav.Font = new Font("宋体", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblNav.ForeColor = Color.White;
            this.lblNav.Location = new Point(4, 4);
            this.lblNav.Name = "lblNav";
            this.lblNav.Text = "label1";
            // 
            // lnkMore
            // 
            this.lnkMore.AutoSize = true;
            this.lnkMore.BackColor = Color.Transparent;
            this.lnkMore.Dock = DockStyle.Right;
            this.lnkMore.ForeColor = Color.White;
            this.lnkMore.Name = "lnkMore";
            this.lnkMore.Text = "更多>>";
            this.lnkMore.Click += new EventHandler(this.lnkMore_Click);
            // 
            // lb_NoneInfo
            // 
            this.lb_NoneInfo.BackColor = Color.FromArgb(230, 239, 251);
            this.lb_NoneInfo.Dock = DockStyle.Fill;
            this.lb_NoneInfo.Name = "lb_NoneInfo";
            this.lb_NoneInfo.Text = "没有查询到相关信息";
            this.lb_NoneInfo.TextAlign = ContentAlignment.MiddleCenter;
            this.lb_NoneInfo.Visible = false;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.BackgroundColor = SystemColors.Window;
            this.dataGridView.BorderStyle = BorderStyle.None;
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.GridColor = Color.FromArgb(201, 201, 201);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.dataGridView.RowTemplate.Height = 23;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);
            // 
            // NavigationDataGridView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.borderPanel);
            this.Name = "NavigationDataGridView";
            this.Size = new Size(479, 133);
            this.borderPanel.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
