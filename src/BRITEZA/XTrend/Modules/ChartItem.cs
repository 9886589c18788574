/*
 * A strategy-flow cell that docks a ChartGrid under a 22-pixel title label, and an InfoCircle
 * marker for the links between cells. Double-clicking the title toggles the cell between its own
 * bounds and the whole client area of its owner. The owner is SourceParent when set, otherwise
 * Parent. The saved bounds live in the inherited SourceLocation and SourceSize, and WindowStyle
 * records which state is current. InfoCircle paints a filled dot in the panel's ContactLineColor
 * and shows InfoText as a tooltip.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 策略流程图（CharPanel）里的一格：标题条下是一张策略股票表（ChartGrid）。
    /// 双击标题条把这一格放大到整个流程图，再双击还原到原来的位置和大小。
    /// </summary>
    public class ChartItem : ChartBase
    {
        private Label lb_title;
        private ChartGrid gridView;

        public ChartItem()
        {
            InitializeComponent();
            // Start collapsed so that the first double-click takes the expand branch.
            WindowStyle = WindowStates.ws_cllaps;
        }

        /// <summary>
        /// 这一格的股票表
        /// </summary>
        public ChartGrid GridView
        {
            get { return gridView; }
        }

        /// <summary>
        /// 标题条上的文字
        /// </summary>
        public override string Text
        {
            get { return lb_title.Text; }
            set { lb_title.Text = value; }
        }

        private void lb_title_DoubleClick(object sender, EventArgs e)
        {
            // Without an owner there is no area to expand into, so the double-click does nothing.
            Control owner = SourceParent ?? Parent;
            if (owner == null) return;
            if (WindowStyle == WindowStates.ws_cllaps)
            {
                // Save the current bounds before expanding, because the collapse branch restores
                // exactly these values.
                SourceLocation = Location;
                SourceSize = Size;
                WindowStyle = WindowStates.ws_expand;
                Bounds = owner.ClientRectangle;
                // Bring the cell to the front so the expanded cell covers its sibling cells
                // instead of being hidden behind them.
                BringToFront();
            }
            else
            {
                WindowStyle = WindowStates.ws_cllaps;
                Location = SourceLocation;
                Size = SourceSize;
            }
            Refresh();
        }

        /// <summary>
        /// The grid is added before the title on purpose. WinForms lays out docked controls from
        /// the end of the collection, so the Top title claims its strip first and the Fill grid
        /// takes what is left.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_title = new Label();
            this.gridView = new ChartGrid();
            this.SuspendLayout();
            // 
            // lb_title
            // 
            this.lb_title.BackColor = Color.FromArgb(73, 92, 109);
            this.lb_title.Dock = DockStyle.Top;
            this.lb_title.ForeColor = Color.FromArgb(250, 180, 83);
            this.lb_title.Height = 22;
            this.lb_title.Name = "lb_title";
            this.lb_title.TextAlign = ContentAlignment.MiddleCenter;
            this.lb_title.DoubleClick += new EventHandler(this.lb_title_DoubleClick);
            // 
            // gridView
            // 
            this.gridView.Dock = DockStyle.Fill;
            this.gridView.Name = "gridView";
            // 
            // ChartItem
            // 
            this.Controls.Add(this.gridView);
            this.Controls.Add(this.lb_title);
            this.Name = "ChartItem";
            this.Padding = new Padding(1);
            this.Size = new Size(320, 100);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// 流程图两格之间连线上的信息圈：以给定点为圆心的小圆，鼠标停在上面时显示这一步的说明（InfoText）
    /// </summary>
    public class InfoCircle : Control
    {
        private readonly ToolTip toolTip = new ToolTip();
        private string infoText = string.Empty;

        public InfoCircle(Point center, int radius, CharPanel parent)
        {
            // SupportsTransparentBackColor has to be set before the next line, because a control
            // rejects Color.Transparent as BackColor without it.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = Color.Transparent;
            // The extra pixel gives the circle an odd size with the centre on a pixel. For
            // example, centre (50,40) and radius 5 give the rectangle (45,35,11,11).
            Bounds = new Rectangle(center.X - radius, center.Y - radius, radius * 2 + 1, radius * 2 + 1);
            Parent = parent;
            BringToFront();
        }

        public string InfoText
        {
            get { return infoText; }
            set
            {
                // Null is stored as an empty string, so the getter never returns null.
                infoText = value ?? string.Empty;
                toolTip.SetToolTip(this, infoText);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            CharPanel panel = Parent as CharPanel;
            // This fallback colour is used only when the circle is not placed on a CharPanel.
            Color color = panel != null ? panel.ContactLineColor : Color.FromArgb(222, 165, 0);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (SolidBrush brush = new SolidBrush(color))
            {
                // Width-1 and Height-1 keep the ellipse's edge inside the client area so it is not
                // clipped.
                e.Graphics.FillEllipse(brush, 0, 0, Width - 1, Height - 1);
            }
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
