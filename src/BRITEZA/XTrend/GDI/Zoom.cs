/*
 * Lets the user drag a rectangle with the left mouse button over a chart control and, on release,
 * narrows the chart's visible range to the span the rectangle covers. The constructor hooks the
 * parent's mouse events. A press while moving, with a negative zone, starts zooming and records
 * the anchor. Each move reshapes the rectangle from that anchor. Release turns the rectangle's
 * edges into indexes through XYFrame and updates XYStatus. Draw paints the frame only while
 * zooming. The parent must be a JDataXYChart, because the properties and the release handler cast
 * it to that type.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;
    /// <summary>
    /// 区域缩放
    /// </summary>
    public class Zoom : BRITEZA.XTrend.Modules.JStyleDiagram
    {
        /// <summary>
        /// rect is the current drag frame in the parent's client coordinates; anchor is the press
        /// point it grows from.
        /// </summary>
        Control parent = null;
        Rectangle rect = Rectangle.Empty;
        Point anchor = Point.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Zoom(Control parent)
        {
            this.parent = parent;
            parent.MouseDown += (sender, e) => {
                if (e.Button == MouseButtons.Left) switch (XYStatus.ActiveStatus)
                {
                    case ActiveStatus.Moving:
                        if (XYStatus.Zone < 0)
                        {
                            XYStatus.ActiveStatus = ActiveStatus.Zooming;
                            rect.X = e.X;
                            rect.Y = e.Y;
                            anchor = e.Location;
                        }
                        break;
                }
            };
            parent.MouseUp += (sender, e) => {
                if (e.Button == MouseButtons.Left) switch (XYStatus.ActiveStatus)
                {
                    case ActiveStatus.Zooming:
                        {
                            // Worked example: edges that map to indexes 10 and 40 give an amount
                            // of 30. That is over 20, so End becomes 40 plus Begin and Amount
                            // becomes 30. A span of 20 or less leaves the range unchanged.
                            int amount = XYFrame.GetIndex(rect.Right) - XYFrame.GetIndex(rect.X);
                            if (amount > 20)
                            {
                                XYStatus.End = XYFrame.GetIndex(rect.Right) + XYStatus.Begin;
                                XYStatus.Amount = amount;
                            }
                            // The state and rectangle reset whether or not the range changed, and
                            // the redraw removes the frame from the screen.
                            XYStatus.ActiveStatus = ActiveStatus.Moving;
                            rect = Rectangle.Empty;
                            ((JDataXYChart)parent).Draw();
                        }
                        break;
                }
            };
            parent.MouseMove += (sender, e) => {
                if (e.Button == MouseButtons.Left) switch (XYStatus.ActiveStatus)
                {
                    case ActiveStatus.Zooming:
                        // Keeps width and height positive whichever way the drag goes from the
                        // anchor.
                        if (e.X > anchor.X)
                        {
                            rect.X = anchor.X;
                            rect.Width = e.X - anchor.X;
                        }
                        else
                        {
                            rect.Width = anchor.X - e.X;
                            rect.X = e.X;
                        }
                        if (e.Y > anchor.Y)
                        {
                            rect.Y = anchor.Y;
                            rect.Height = e.Y - anchor.Y;
                        }
                        else
                        {
                            rect.Height = anchor.Y - e.Y;
                            rect.Y = e.Y;
                        }
                        break;
                }
            };
        }

        /// <summary>
        /// 画图框架
        /// </summary>
        public XYFrame XYFrame
        {
            get { return ((JDataXYChart)parent).XYFrame; }
        }

        /// <summary>
        /// K线绘图区状态
        /// </summary>
        public XYStatus XYStatus
        {
            get { return ((JDataXYChart)parent).XYStatus; }
        }

        /// <summary>
        /// 描绘
        /// </summary>
        /// <param name="g">画布</param>
        public void Draw(Graphics g)
        {
            if (XYStatus.ActiveStatus == ActiveStatus.Zooming)
            {
                // The shared Device pen gets the style's tag color at alpha 150, so the frame is
                // drawn semi-transparent.
                Device.Pen.Color = Color.FromArgb(150, Style.TagColor);
                g.DrawRectangle(Device.Pen, rect);
            }
        }
    }
}
