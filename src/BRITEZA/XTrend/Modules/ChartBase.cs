/*
 * A UserControl base that draws a one-pixel border in BorderColor, either square or with rounded
 * corners of radius Radus, and keeps its layout rectangles in step with its size. Each resize with
 * a nonzero width runs SetRect, which rebuilds the border rectangle and, unless CanResetRect is
 * false, the OutPoints built from the full client area. OnPaint draws that border before base
 * painting. Refresh rebuilds the rectangles and repaints both this control and SourceParent. The
 * other hidden properties only store state for derived or outside code.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
namespace BRITEZA.XTrend.Modules
{
    public class ChartBase : UserControl
    {
        private Color _bordercolor = Color.FromArgb(81, 81, 81);
        /// <summary>
        /// Corner radius in pixels: 0 draws a plain rectangle, and any other value draws four
        /// shortened edges joined by quarter arcs.
        /// </summary>
        private int _radus = 0;
        private WindowStates _windowstyle = WindowStates.ws_cllaps;
        /// <summary>
        /// One pixel smaller than the client size so the right and bottom edges are drawn inside
        /// the control; SetRect rebuilds it.
        /// </summary>
        private Rectangle _borderrect;
        /// <summary>
        /// Unset until SetRect first runs with CanResetRect true, and rebuilt from the full, not
        /// inset, client rectangle.
        /// </summary>
        private SidePoints _outpoints;
        private Control _sourceparent;
        private Point _soucelocation = new Point(0, 0);
        private Size _sourcesize;
        /// <summary>
        /// When false, SetRect still updates the border rectangle but keeps the last OutPoints.
        /// </summary>
        private bool _canresetrect = true;
        private GuidLevel _guidlevel = GuidLevel.gl_none;
        private System.ComponentModel.IContainer components = null;

        public ChartBase()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        [Browsable(false)]
        public SidePoints OutPoints
        {
            get { return _outpoints; }
        }
        public Color BorderColor
        {
            get { return _bordercolor; }
            set
            {
                _bordercolor = value;
                // Invalidating here makes the next OnPaint draw with the new color; Radus does the
                // same.
                Invalidate();
            }
        }

        public int Radus
        {
            get { return _radus; }
            set
            {
                _radus = value;
                Invalidate();
            }
        }
        [Browsable(false)]
        public WindowStates WindowStyle
        {
            get { return _windowstyle; }
            set { _windowstyle = value; }
        }
        [Browsable(false)]
        public Control SourceParent
        {
            get { return _sourceparent; }
            set { _sourceparent = value; }

        }
        [Browsable(false)]
        public Point SourceLocation
        {
            get { return _soucelocation; }
            set { _soucelocation = value; }
        }
        [Browsable(false)]
        public Size SourceSize
        {
            get { return _sourcesize; }
            set { _sourcesize = value; }
        }

        [Browsable(false)]
        public bool CanResetRect
        {
            get { return _canresetrect; }
            set { _canresetrect = value; }
        }
        [Browsable(false)]
        public GuidLevel GuidLevel
        {
            get { return _guidlevel; }
            set { _guidlevel = value; }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // Drawing the border before base.OnPaint lets Paint event handlers draw on top of it.
            DrawBorder(e.Graphics);
            base.OnPaint(e);
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // A zero width skips SetRect, so the rectangles keep their last non-empty size.
            if (Width == 0)
                return;
            SetRect();
        }
        public virtual void SetRect()
        {
            // Example: a 200×100 control gives a border of 0,0,199,99, so DrawRectangle puts the
            // far edges on pixels 199 and 99, the last visible ones.
            _borderrect = new Rectangle(0, 0, Width - 1, Height - 1);
            if (!_canresetrect)
                return;
            _outpoints = new SidePoints(new Rectangle(0, 0, Width, Height));
        }
        public virtual void Refresh()
        {
            // Rectangles are rebuilt before invalidating so the repaint uses the current size.
            SetRect();
            Invalidate();
            if (null != _sourceparent)
                _sourceparent.Invalidate();
        }
        private void DrawBorder(Graphics g)
        {
            if (_radus == 0)
            {
                g.DrawRectangle(new Pen(_bordercolor), _borderrect);
            }
            else
            {
                // Each straight edge stops _radus short of both corners; with _radus 10 on a
                // 199×99 border, the top edge runs from x 10 to 189 at y 0.
                g.DrawLine(new Pen(_bordercolor), _borderrect.Left + _radus, _borderrect.Top, _borderrect.Right - _radus, _borderrect.Top);
                g.DrawLine(new Pen(_bordercolor), _borderrect.Right, _borderrect.Top + _radus, _borderrect.Right, _borderrect.Bottom - _radus);
                g.DrawLine(new Pen(_bordercolor), _borderrect.Left, _borderrect.Top + _radus, _borderrect.Left, _borderrect.Bottom - _radus);
                g.DrawLine(new Pen(_bordercolor), _borderrect.Left + _radus, _borderrect.Bottom, _borderrect.Right - _radus, _borderrect.Bottom);
                // Each arc fits a 2*_radus square in its corner; GDI+ measures angles clockwise
                // from the x axis, so 180/90 covers top-left, 180/-90 bottom-left, 0/-90 top-right
                // and 0/90 bottom-right.
                g.DrawArc(new Pen(_bordercolor), new Rectangle(_borderrect.Left, _borderrect.Top, 2 * _radus, 2 * _radus), 180, 90);
                g.DrawArc(new Pen(_bordercolor), new Rectangle(_borderrect.Left, _borderrect.Bottom - 2 * _radus, 2 * _radus, 2 * _radus), 180, -90);
                g.DrawArc(new Pen(_bordercolor), new Rectangle(_borderrect.Right - 2 * _radus, _borderrect.Top, 2 * _radus, 2 * _radus), 0, -90);
                g.DrawArc(new Pen(_bordercolor), new Rectangle(_borderrect.Right - 2 * _radus, _borderrect.Bottom - 2 * _radus, 2 * _radus, 2 * _radus), 0, 90);
            }
        }
        /// <summary>
        /// Goes through screen coordinates, so parent can be any control on screen, not only the
        /// direct parent.
        /// </summary>
        public System.Drawing.Point PointToParent(System.Drawing.Point value, Control parent)
        {
            Point po = new Point();
            po = PointToScreen(value);
            po = parent.PointToClient(po);
            return po;
        }
        public void ClearItem<T>()
        {
            // Walks from the end so RemoveAt does not shift the indexes still to be visited; every
            // child of type T is removed.
            for (int i = this.Controls.Count - 1; i >= 0; i--)
                if (this.Controls[i] is T)
                    this.Controls.RemoveAt(i);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
