/*
 * A WinForms user control that shows a title bar over a read-only grid bound to a DataView, with a
 * "no results" label laid over the grid and an optional bottom strip holding a caption and a link
 * button. Callers set the title through NavigationName and bind rows through DV. IsShowNoDataInfo
 * and IsShowHotPoint toggle the label and the strip. Clear unbinds the grid and hides both.
 * Clicking the link raises OnNavigationClick, and the label is re-centered on load and on every
 * resize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Modules
{
    public class NavigationListView : UserControl
    {
        /// <summary>
        /// Raised with this control as sender when the link button in the bottom strip is clicked;
        /// nothing happens if no handler is attached.
        /// </summary>
        public event EventHandler OnNavigationClick;
        private global::System.ComponentModel.IContainer components = null;
        private Label lblNav;
        private Panel panelTitle;
        private Panel jPanel1;
        private Label lb_NoneInfo;
        private global::System.Windows.Forms.TableLayoutPanel jTableLayoutPanel1;
        private JBorderPanel jBorderPanel1;
        private TableLayoutPanel jTableLayoutPanelContent;
        private JDataGridView dataGridView;
        private TableLayoutPanel jTableLayoutPanelHot;
        private Label jLabel1;
        private JLinkButton jLinkButton_hot;

        public NavigationListView()
        {
            InitializeComponent();

            // Overwrites the title colors set in InitializeComponent, so it must run after that
            // call; the bottom strip then starts hidden until IsShowHotPoint(true).
            panelTitle.BackColor = Color.FromArgb(155, 183, 233);
            lblNav.ForeColor = Color.White;

            IsShowHotPoint(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Centers by integer division on the whole control's size: a 809x497 control and a
            // 122x50 label give (404-61, 248-25) = (343, 223).
            lb_NoneInfo.Location = new Point(this.Width / 2 - lb_NoneInfo.Width / 2, this.Height / 2 - lb_NoneInfo.Height / 2);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Repeats the centering so the label stays in the middle after every resize.
            lb_NoneInfo.Location = new Point(this.Width / 2 - lb_NoneInfo.Width / 2, this.Height / 2 - lb_NoneInfo.Height / 2);
        }

        /// <summary>
        /// 设置热点link文本
        /// </summary>
        public void SetLinkText(string text)
        {
            jLinkButton_hot.Text = text;
        }

        /// <summary>
        /// 设置在DataGridView是没数据的示无结果提示
        /// </summary>
        /// <param name="flag"></param>
        public void IsShowNoDataInfo(bool flag)
        {
            lb_NoneInfo.Visible = flag;
        }

        /// <summary>
        /// 获得投资热点文本
        /// </summary>
        public string InvestHotText
        {
            get { return jLinkButton_hot.Text; }
        }

        /// <summary>
        /// 获取视图是否显示表头
        /// </summary>
        public bool HeaderVisible
        {
            get { return dataGridView.ColumnHeadersVisible; }
            set { dataGridView.ColumnHeadersVisible = value; }
        }

        /// <summary>
        /// 清除视图数据
        /// </summary>
        public void Clear()
        {
            // After unbinding, DV returns null until a new view is assigned.
            dataGridView.DataSource = null;
            lb_NoneInfo.Visible = false;
            IsShowHotPoint(false);
        }

        /// <summary>
        /// 设置投资热点Panel是否显示
        /// </summary>
        /// <param name="flag"></param>
        public void IsShowHotPoint(bool flag)
        {
            jTableLayoutPanelHot.Visible = flag;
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
        public System.Data.DataView DV
        {
            // Yields null whenever the grid's source is not a DataView, including after Clear.
            get { return dataGridView.DataSource as System.Data.DataView; }
            set { dataGridView.DataSource = value; }
        }

        private void jLinkButton1_Click(object sender, EventArgs e)
        {
            if (OnNavigationClick != null)
            {
                OnNavigationClick(this, new EventArgs());
            }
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
        /// Nests a border panel, then a two-row table (a fixed 23px title row and a fill row), then
        /// a panel holding the no-data label over a 70/30 table of grid and hot strip; layout is
        /// suspended for the whole setup.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            this.jBorderPanel1 = new JBorderPanel();
            this.jTableLayoutPanel1 = new TableLayoutPanel();
            this.panelTitle = new Panel();
            this.lblNav = new Label();
            this.jPanel1 = new Panel();
            this.lb_NoneInfo = new Label();
            this.jTableLayoutPanelContent = new TableLayoutPanel();
            this.dataGridView = new JDataGridView();
            this.jTableLayoutPanelHot = new TableLayoutPanel();
            this.jLabel1 = new Label();
            this.jLinkButton_hot = new JLinkButton();
            this.jBorderPanel1.SuspendLayout();
            this.jTableLayoutPanel1.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.jPanel1.SuspendLayout();
            this.jTableLayoutPanelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.jTableLayoutPanelHot.SuspendLayout();
            this.SuspendLayout();
            // 
            // jBorderPanel1
            // 
            this.jBorderPanel1.BackColor = Color.FromArgb(255, 255, 255);
            this.jBorderPanel1.BorderColor = Color.FromArgb(172, 175, 183);
            this.jBorderPanel1.BorderSize = 4;
            this.jBorderPanel1.Controls.Add(this.jTableLayoutPanel1);
            this.jBorderPanel1.Dock = DockStyle.Fill;
            this.jBorderPanel1.Location = new Point(0, 0);
            this.jBorderPanel1.Margin = new Padding(2);
            this.jBorderPanel1.Name = "jBorderPanel1";
            this.jBorderPanel1.Opacity = false;
            this.jBorderPanel1.Padding = new Padding(1);
            this.jBorderPanel1.Size = new Size(809, 497);
            this.jBorderPanel1.TabIndex = 11;
            // 
            // jTableLayoutPanel1
            // 
            this.jTableLayoutPanel1.BackColor = SystemColors.Window;
            this.jTableLayoutPanel1.ColumnCount = 1;
            this.jTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.jTableLayoutPanel1.Controls.Add(this.panelTitle, 0, 0);
            this.jTableLayoutPanel1.Controls.Add(this.jPanel1, 0, 1);
            this.jTableLayoutPanel1.Dock = DockStyle.Fill;
            this.jTableLayoutPanel1.Location = new Point(1, 1);
            this.jTableLayoutPanel1.Margin = new Padding(1);
            this.jTableLayoutPanel1.Name = "jTableLayoutPanel1";
            this.jTableLayoutPanel1.Padding = new Padding(1);
            this.jTableLayoutPanel1.RowCount = 2;
            this.jTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.jTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.jTableLayoutPanel1.Size = new Size(807, 495);
            this.jTableLayoutPanel1.TabIndex = 9;
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = Color.FromArgb(143, 184, 236);
            this.panelTitle.Controls.Add(this.lblNav);
            this.panelTitle.Dock = DockStyle.Fill;
            this.panelTitle.ForeColor = Color.White;
            this.panelTitle.Location = new Point(1, 1);
            this.panelTitle.Margin = new Padding(0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new Size(805, 23);
            this.panelTitle.TabIndex = 8;
            // 
            // lblNav
            // 
            this.lblNav.AutoSize = true;
            this.lblNav.Font = new Font("宋体", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblNav.ForeColor = SystemColors.Window;
            this.lblNav.Location = new Point(4, 4);
            this.lblNav.Name = "lblNav";
            this.lblNav.Size = new Size(55, 14);
            this.lblNav.TabIndex = 7;
            this.lblNav.Text = "label1";
            this.lblNav.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // jPanel1
            // 
            this.jPanel1.BackColor = SystemColors.Window;
            this.jPanel1.Controls.Add(this.lb_NoneInfo);
            this.jPanel1.Controls.Add(this.jTableLayoutPanelContent);
            this.jPanel1.Dock = DockStyle.Fill;
            this.jPanel1.Location = new Point(1, 24);
            this.jPanel1.Margin = new Padding(0);
            this.jPanel1.Name = "jPanel1";
            this.jPanel1.Size = new Size(805, 470);
            this.jPanel1.TabIndex = 9;
            // 
            // lb_NoneInfo
            // 
            this.lb_NoneInfo.AutoSize = true;
            this.lb_NoneInfo.BackColor = Color.FromArgb(230, 239, 251);
            this.lb_NoneInfo.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lb_NoneInfo.Location = new Point(70, 70);
            this.lb_NoneInfo.Margin = new Padding(0);
            this.lb_NoneInfo.MinimumSize = new Size(0, 50);
            this.lb_NoneInfo.Name = "lb_NoneInfo";
            this.lb_NoneInfo.Size = new Size(122, 50);
            this.lb_NoneInfo.TabIndex = 4;
            this.lb_NoneInfo.Text = "没有查询到相关信息";
            this.lb_NoneInfo.TextAlign = ContentAlignment.MiddleCenter;
            this.lb_NoneInfo.Visible = false;
            // 
            // jTableLayoutPanelContent
            // 
            this.jTableLayoutPanelContent.BackColor = SystemColors.Window;
            this.jTableLayoutPanelContent.ColumnCount = 1;
            this.jTableLayoutPanelContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.jTableLayoutPanelContent.Controls.Add(this.dataGridView, 0, 0);
            this.jTableLayoutPanelContent.Controls.Add(this.jTableLayoutPanelHot, 0, 1);
            this.jTableLayoutPanelContent.Dock = DockStyle.Fill;
            this.jTableLayoutPanelContent.Location = new Point(0, 0);
            this.jTableLayoutPanelContent.Name = "jTableLayoutPanelContent";
            this.jTableLayoutPanelContent.RowCount = 2;
            this.jTableLayoutPanelContent.RowStyles.Add(new RowStyle(SizeType.Percent, 70F));
            this.jTableLayoutPanelContent.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            this.jTableLayoutPanelContent.Size = new Size(805, 470);
            this.jTableLayoutPanelContent.TabIndex = 6;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.BackgroundColor = SystemColors.Window;
            this.dataGridView.BorderStyle = BorderStyle.None;
            this.dataGridView.CellBorderStyle = DataGridViewCellBorderStyle.None;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.ColumnHeadersVisible = false;
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.GridColor = Color.FromArgb(201, 201, 201);
            this.dataGridView.Location = new Point(0, 0);
            this.dataGridView.Margin = new Padding(0);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.dataGridView.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.dataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(187, 217, 245);
            this.dataGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.dataGridView.RowTemplate.Height = 23;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new Size(805, 329);
            this.dataGridView.TabIndex = 5;
            // 
            // jTableLayoutPanelHot
            // 
            this.jTableLayoutPanelHot.BackColor = SystemColors.Window;
            this.jTableLayoutPanelHot.ColumnCount = 2;
            this.jTableLayoutPanelHot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.jTableLayoutPanelHot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.jTableLayoutPanelHot.Controls.Add(this.jLabel1, 0, 0);
            this.jTableLayoutPanelHot.Controls.Add(this.jLinkButton_hot, 1, 0);
            this.jTableLayoutPanelHot.Dock = DockStyle.Fill;
            this.jTableLayoutPanelHot.Location = new Point(0, 329);
            this.jTableLayoutPanelHot.Margin = new Padding(0);
            this.jTableLayoutPanelHot.Name = "jTableLayoutPanelHot";
            this.jTableLayoutPanelHot.RowCount = 1;
            this.jTableLayoutPanelHot.RowStyles.Add(new RowStyle(SizeType.Absolute, 188F));
            this.jTableLayoutPanelHot.Size = new Size(805, 141);
            this.jTableLayoutPanelHot.TabIndex = 6;
            // 
            // jLabel1
            // 
            this.jLabel1.Anchor = AnchorStyles.Top;
            this.jLabel1.AutoSize = true;
            this.jLabel1.BackColor = SystemColors.Window;
            this.jLabel1.Location = new Point(174, 10);
            this.jLabel1.Margin = new Padding(3, 10, 3, 0);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new Size(53, 12);
            this.jLabel1.TabIndex = 0;
            this.jLabel1.Text = "投资热点";
            // 
            // jLinkButton_hot
            // 
            this.jLinkButton_hot.Anchor = AnchorStyles.Top;
            this.jLinkButton_hot.AutoSize = true;
            this.jLinkButton_hot.BackColor = SystemColors.Window;
            this.jLinkButton_hot.ForeColor = SystemColors.ActiveCaption;
            this.jLinkButton_hot.Location = new Point(589, 10);
            this.jLinkButton_hot.Margin = new Padding(3, 10, 3, 0);
            this.jLinkButton_hot.Name = "jLinkButton_hot";
            this.jLinkButton_hot.Size = new Size(29, 12);
            this.jLinkButton_hot.TabIndex = 1;
            this.jLinkButton_hot.Text = "查看";
            this.jLinkButton_hot.Click += new EventHandler(this.jLinkButton1_Click);
            // 
            // NavigationListView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.jBorderPanel1);
            this.Name = "NavigationListView";
            this.Size = new Size(809, 497);
            this.jBorderPanel1.ResumeLayout(false);
            this.jTableLayoutPanel1.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.jPanel1.ResumeLayout(false);
            this.jPanel1.PerformLayout();
            this.jTableLayoutPanelContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.jTableLayoutPanelHot.ResumeLayout(false);
            this.jTableLayoutPanelHot.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
