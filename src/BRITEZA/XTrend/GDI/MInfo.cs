/*
 * Shows a hover tooltip for marker points on a chart drawn in a parent control. The parent's
 * MouseMove handler hit-tests the cursor against the primary point list first and, only when that
 * misses, against the secondary list. It records the matched index and places a header strip and a
 * body box near the cursor. Draw then sizes the box from the measured info text for that index and
 * paints the gradients, the security ID and symbol, a separator line and the text. Point lists and
 * info objects are assigned through properties and must line up by index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Controls;
using System.Drawing.Drawing2D;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;
    public class MInfo:BRITEZA.XTrend.Modules.JStyleDiagram
    {
        private StockPool2 items;
        private YDInfo infos;
        private FSYDData newitems;
        private YDInfo newinfos;
        private RectangleF rect = new RectangleF();
        private RectangleF headrect = new RectangleF();
        private Control parent = null;
        /// <summary>
        /// Position of the hovered point in listp, or -1 when the primary list has no hit.
        /// </summary>
        private int index=-1;
        /// <summary>
        /// Position of the hovered point in newlistp; Draw reads it only while index is -1.
        /// </summary>
        private int newindex=-1;
        XYFrame frame = null;
        public XYFrame Frame
        {
            get { return frame; }
            set { frame = value; }
        }
        XYFrame newframe = null;
        public XYFrame NewFrame
        {
            get { return newframe; }
            set { newframe = value; }
        }
        /// <summary>
        /// Screen positions of the primary markers; each entry's position selects the matching
        /// entry in Infos.info and Infos.infocount.
        /// </summary>
        private List<PointF> listp = new List<PointF>();
        public MInfo(Control parent)
        {
            this.parent = parent;
            parent.MouseMove += new MouseEventHandler(parent_MouseMove);
        }
        private void parent_MouseMove(object sender, MouseEventArgs e)
        {
            // Hit-testing starts only once at least one frame has been assigned.
            if (frame == null && newframe==null) return;
            GetRect(e.X,e.Y);
        }
       private void GetRect(int x,int y)
        {
            bool get =false;
            foreach (PointF p in listp)
            {
                // The hit box is strict on each side, so a point at (100, 50) matches integer
                // cursors with x from 98 to 102 and y from 48 to 52.
                if (x > p.X-3 && x < p.X + 3 && y > p.Y - 3 && y < p.Y + 3)
                {
                    // The header starts 10 px right of and 20 px below the cursor, and the body 10
                    // px lower. The 400 and 100 sizes only feed the edge check below, because Draw
                    // replaces the width and height.
                    rect.X = x + 10;
                    rect.Y = y + 30;
                    rect.Width = 400;
                    rect.Height = 100;
                    headrect.X = x + 10;
                    headrect.Y = y + 20;
                    headrect.Width = 400;
                    headrect.Height = 20;
                    // Shifts the box left so it stays inside the frame. For example, with the
                    // cursor at x 700, Right is 1110; against a frame edge of 1000 both rectangles
                    // move 110 px to X 600.
                    if (rect.Right > frame.Bounds.Right)
                    {
                        float width = rect.Right - frame.Bounds.Right;
                        rect.X = rect.X - width;
                        headrect.X = headrect.X - width;
                    }
                    get = true;
                    // IndexOf returns the first equal point, so duplicate positions resolve to the
                    // earliest entry.
                    index = listp.IndexOf(p);
                    break;
                }
            }
            // Zero-sized rectangles mean nothing is painted while the cursor is away from every
            // marker.
            if (!get)
            {
                index = -1;
                rect.X =0;
                rect.Y =0;
                rect.Width = 0;
                rect.Height =0;

                headrect.X = 0;
                headrect.Y =0;
                headrect.Width = 0;
                headrect.Height = 0;
            }
            // The secondary list is searched only when the primary list missed, so the primary
            // markers win where the two overlap.
            if (index == -1)
            {
                foreach (PointF p in newlistp)
                {
                    if (x > p.X - 3 && x < p.X + 3 && y > p.Y - 3 && y < p.Y + 3)
                    {
                        rect.X = x + 10;
                        rect.Y = y + 30;
                        rect.Width = 400;
                        rect.Height = 100;
                        headrect.X = x + 10;
                        headrect.Y = y + 20;
                        headrect.Width = 400;
                        headrect.Height = 20;
                        if (rect.Right > newframe.Bounds.Right)
                        {
                            float width = rect.Right - newframe.Bounds.Right;
                            rect.X = rect.X - width;
                            headrect.X = headrect.X - width;
                        }
                        get = true;
                        newindex = newlistp.IndexOf(p);
                        break;
                    }
                }
                if (!get)
                {
                    newindex = -1;
                    rect.X =0;
                    rect.Y =0;
                    rect.Width =0;
                    rect.Height = 0;
                    headrect.X = 0;
                    headrect.Y = 0;
                    headrect.Width = 0;
                    headrect.Height =0;
                }
            }

        }

        public void Draw( Graphics g)
        {
            // No hovered point in either list means there is nothing to paint.
            if (index < 0 && newindex < 0) return;
            
            SizeF size ;
            if (index != -1)
            {
                size=g.MeasureString(infos.info[index], parent.Font);
                rect.Width = size.Width;
                headrect.Width = size.Width;
                // The height is the 20 px header plus 15 px per info line plus 5 px; an infocount
                // of 3 gives 70.
                rect.Height = headrect.Height + infos.infocount[index] * 15 + 5;

            }
            else
            {
                size = g.MeasureString(newinfos.info[newindex], parent.Font);
                rect.Width = size.Width;
                headrect.Width = size.Width;
                rect.Height = headrect.Height + newinfos.infocount[newindex] * 15 + 5;
            }
            // A measured width of zero, such as for empty info text, skips the body fill.
            if (rect.Width > 0)
            {
                g.FillRectangle(new LinearGradientBrush(rect, Color.FromArgb(181, 198, 208), Color.FromArgb(224, 238, 248), LinearGradientMode.Vertical), rect);
            }
            if (headrect.Width > 0)
            {
                LinearGradientBrush lbrush2=new LinearGradientBrush(headrect, Color.FromArgb(243, 247, 249), Color.FromArgb(217, 226, 232), LinearGradientMode.Vertical);

                g.FillRectangle(lbrush2, headrect);
                // The header text comes from the shared Custom.Data: the ID at the left edge and
                // the symbol 40 px to its right.
                g.DrawString(BRITEZA.XTrend.Common.Custom.Data.SecurityID, parent.Font, new SolidBrush(Color.Black), headrect.X, headrect.Y + 5);
                g.DrawString(BRITEZA.XTrend.Common.Custom.Data.SED.CurrentStaticInfo.Symbol, parent.Font, new SolidBrush(Color.Black), headrect.X + 40, headrect.Y + 5);
                g.DrawLine(new Pen(Color.Black), headrect.X, headrect.Y + headrect.Height, headrect.X + headrect.Width, headrect.Y + headrect.Height);

                if (index != -1)
                {
                    // The info text starts 25 px below the header top, just under the separator
                    // line drawn at 20 px.
                    g.DrawString(infos.info[index] , parent.Font, new SolidBrush(Color.Black),   headrect.X, headrect.Y + 25);

                }
                else
                {
                    g.DrawString(newinfos.info[newindex], parent.Font, new SolidBrush(Color.Black), headrect.X, headrect.Y + 25);
                }
            }

        }

        /// <summary>
        /// Setting this replaces the list reference, so the new list must match Infos by index
        /// before the next mouse move.
        /// </summary>
        public List<PointF> ListP
        {
            get
            {
                return listp;
            }
            set
            {
                listp = value;
            }
        }
        public StockPool2 Items
        {
            get
            {
                return items;
            }
            set
            {
                items = value;
            }
        }
        public YDInfo Infos
        {
            get
            {
                return infos;
            }
            set
            {
                infos = value;
            }
        }
        /// <summary>
        /// Screen positions of the secondary markers; each entry's position selects the matching
        /// entry in NewInfos.
        /// </summary>
        private List<PointF> newlistp = new List<PointF>();
        public List<PointF> NewListP
        {
            get
            {
                return newlistp;
            }
            set
            {
                newlistp = value;
            }
        }
        public FSYDData NewItems
        {
            get
            {
                return newitems;
            }
            set
            {
                newitems = value;
            }
        }
        public YDInfo NewInfos
        {
            get
            {
                return newinfos;
            }
            set
            {
                newinfos = value;
            }
        }
    }
}
