/*
 * Builds the shapes for two bar charts. For each data point, a bar running between the zero line
 * Y0 and the point's mapped Y is added to one of the paths supplied by the event arguments.
 * MultiDiagram then draws each path with its own style.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 条形图。根据数据绘制条形图。
    /// </summary>
    public class Bars : MultiDiagram<float> 
    {
        protected override void OnInitXYElement(XYElementEventArgs<float> e)
        {
            // Non-negative values go to path 0 and negative values go to path 1, so the two signs
            // can be given separate colours.
            int pathIndex = e.Datas[e.Index] >= 0 ? 0 : 1;
            GraphicsPath path = e.ChoosedGraphicsPath(pathIndex);
            float vy = e.GetY(e.Datas[e.Index]);
            // When a bar would be at most one pixel wide, a closed vertical line replaces the
            // rectangle.
            if (UnitWidth <= 1)
            {
                path.AddLine(e.X, vy, e.X, e.Y0);
                path.CloseFigure();
            }
            else
            {
                switch (pathIndex)
                {
                    case 0:
                        // With vy 40 and Y0 100, the rectangle spans Y 40 to 100 and is centred on
                        // X.
                        path.AddRectangle(new RectangleF(e.X - UnitWidth / 2, vy, UnitWidth, e.Y0 - vy));
                        break;
                    case 1:
                        // Used when vy lies below Y0: the rectangle starts at Y0 and is vy - Y0
                        // tall.
                        path.AddRectangle(new RectangleF(e.X - UnitWidth / 2, e.Y0, UnitWidth, vy - e.Y0));
                        break;
                }
            }
        }
    }

    public class CWBars : MultiDiagram<Data.CWDataItem>
    {
        protected override void OnInitXYElement(XYElementEventArgs<Data.CWDataItem> e)
        {
            int pathIndex = ChoosedPathIndex(e);
            // ChoosedPathIndex returns the item's CWStyle, and a style of 99 adds nothing for that
            // item.
            if (pathIndex == 99) return;    // 不画

            GraphicsPath path = e.ChoosedGraphicsPath(pathIndex);
            path.FillMode = FillMode.Alternate;

            // CWValue is multiplied by 100 before it is mapped to a screen Y.
            float vy = e.GetY(e.Datas[e.Index].CWValue * 100);

            path.AddRectangle(new RectangleF(e.X - UnitWidth / 2, vy, UnitWidth, e.Y0 - vy));
        }

        int ChoosedPathIndex(XYElementEventArgs<Data.CWDataItem> e)
        {
            return e.Datas[e.Index].CWStyle;
        }

    }
    
}
