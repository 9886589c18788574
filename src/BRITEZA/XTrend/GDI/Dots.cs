/*
 * Point and line series built on the per-element callbacks. IdenticalDiagram subclasses add one
 * shape per in-range point to a single path. PSODots and Histogram route each point to one of
 * several styled paths based on its value. These classes only add shapes; their base classes
 * decide which points arrive and handle the drawing.
 */
using System.Drawing.Drawing2D;
using System.Drawing;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 大点图。根据数据绘制大点。
    /// </summary>
    public class Dots : IdenticalDiagram
    {
        protected override void OnInitDataElement(DataElementEventArgs e)
        {
            // Below one pixel of spacing, the dot is a fixed 1×1 circle; otherwise its diameter
            // equals the spacing, so a spacing of 8 spans X-4 to X+4.
            if (UnitWidth < 1)
                e.GraphicsPath.AddEllipse(e.X - 0.5f, e.Y - 0.5f, 1.0f, 1.0f);
            else
                e.GraphicsPath.AddEllipse(e.X - UnitWidth / 2, e.Y - UnitWidth / 2, UnitWidth, UnitWidth);
        }
    }

    /// <summary>
    /// 小点图。根据数据绘制小点。
    /// </summary>
    public class LittleDots : IdenticalDiagram
    {
        protected override void OnInitDataElement(DataElementEventArgs e)
        {
            // The box starts 0.5 left of and above the point and is 2 wide, so its centre is at
            // X+0.5, Y+0.5.
            e.GraphicsPath.AddEllipse(e.X - 0.5f, e.Y - 0.5f, 2.0f,2.0f);
        }
    }

    public class PSODots : MultiDiagram<float>
    {
        protected override void OnInitXYElement(XYElementEventArgs<float> e)
        {
            // The value's band selects the path, and with it the colour.
            int pathIndex = ChoosedPathIndex(e);
            GraphicsPath path = e.ChoosedGraphicsPath(pathIndex);
            float vy = e.GetY(e.Datas[e.Index]);
            switch (pathIndex)
            {
                case 0:
                case 1:
                case 2:
                    if (this.UnitWidth < 1)
                    {
                        path.AddEllipse(e.X - UnitWidth / 2, e.GetY(1.5f), 1.0f, 1.0f);
                    }
                    // The dot is placed at the Y for value 1.5 rather than at its own value, so
                    // every band lies on one row.
                    path.AddEllipse(e.X - UnitWidth / 2, e.GetY(1.5f), UnitWidth, UnitWidth);
                    break;
                case -1:        // 不画
                    break;
            }
        }

        int ChoosedPathIndex(XYElementEventArgs<float> e)
        {
            // Zero returns -1. The range [1,2) gives 0 and [2,3) gives 1. Anything else, including
            // negatives and values between 0 and 1, gives 2; for example, 2.5 gives 1 and 0.4
            // gives 2.
            if (e.Datas[e.Index] == 0.0f)
                return -1;

            if (e.Datas[e.Index] < 2 && e.Datas[e.Index] >= 1)
            {
                return 0;
            }
            else if (e.Datas[e.Index] < 3 && e.Datas[e.Index] >= 2)
            {
                return 1;
            }
            else
            {
                return 2;
            }
        }
    }


    /// <summary>
    /// 绘制连续的线。根据数据绘制连续线。
    /// </summary>
    public class FlexLine : IdenticalDiagram
    {
        protected override void OnInitDataElement(DataElementEventArgs e)
        {
            // A zero-length segment at the point; AddLine joins it to the previous segment of the
            // open figure, so the points form one polyline.
            e.GraphicsPath.AddLine(e.X, e.Y, e.X, e.Y);
        }
    }

    public class FlexLine2 : IdenticalDiagram
    {
        protected override void OnInitDataElement(DataElementEventArgs e)
        {
            // Only points above the zero line (smaller Y) are added; they are chained together and
            // skip the points below.
            if (e.Y < e.Y0)
            {
                e.GraphicsPath.AddLine(e.X, e.Y, e.X, e.Y);
            }
        }
    }

    /// <summary>
    /// 柱形图。根据数据绘制柱形图。
    /// </summary>
    public class Histogram : MultiDiagram<float> 
    {
        protected override void OnInitXYElement(XYElementEventArgs<float> e)
        {
            int pathIndex = e.Datas[e.Index] >= 0 ? 0 : 1;
            GraphicsPath path = e.ChoosedGraphicsPath(pathIndex);
            float vy = e.GetY(e.Datas[e.Index]);
            switch (pathIndex)
            {
                case 0:
                    if (UnitWidth <= 1)
                    {
                        // CloseFigure keeps each line separate so the next bar is not joined to
                        // it.
                        path.AddLine(e.X, vy, e.X, e.Y0);
                        path.CloseFigure();
                    }
                    else
                    {
                        path.AddRectangle(new RectangleF(e.X - UnitWidth / 2,vy,UnitWidth,e.Y0-vy));
                    }
                    break;
                case 1:
                    if (UnitWidth <= 1)
                    {
                        // A negative bar is mirrored above the zero line: with Y0 100 and vy 130
                        // it starts at 70 and spans up to 100.
                        path.AddLine(e.X, e.Y0 + (e.Y0 - vy), e.X, e.Y0);
                        path.CloseFigure();
                    }
                    else
                    {
                        path.AddRectangle(new RectangleF(e.X - UnitWidth / 2, e.Y0 + (e.Y0 - vy), UnitWidth, vy - e.Y0));
                    }
                    break;
            }
        }
    }
}
