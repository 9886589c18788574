/*
 * Draws the volume panel that sits under the price panel. It uses the same 50-slot window over the
 * same K-line data, with bars coloured like the candles. The vertical scale starts at zero and
 * tops out at the window's largest trade quantity plus five percent.
 */
using System.Drawing;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;


namespace BRITEZA.XTrend.GDI
{
    public class SimpleKVolumn : SimpleDiagram
    {
        private CoordinateKVolumn coordinateKVolumn = new CoordinateKVolumn();

        protected override void OnDraw(System.Drawing.Graphics g, System.Drawing.RectangleF bounds)
        {
            #region 更新数据

            using (XYStatus xyStatus = new XYStatus())
            {
                xyStatus.Count = Custom.Data[this.SecurityData.SecurityExchange].KDataList[SecurityData].KLineData.Count;
                xyStatus.Amount = 50;
                xyStatus.End = xyStatus.Count - 1;

                using (XYFrame xyFrame = new XYFrame())
                {
                    #region 横向、纵向取值

                    int xIndex = 0;
                    int yIndex = 0;
                    // Only xIndex is used here: it points at the item whose TradeQty sets the top
                    // of the scale.
                    Custom.Data[this.SecurityData.SecurityExchange].KDataList[SecurityData].KLineData.GetHVolumnAmountIndex(xyStatus.Begin, xyStatus.End, out xIndex, out yIndex);

                    #endregion

                    xyFrame.SetBounds(bounds);
                    xyFrame.X_Bounds = xyStatus.Amount;
                    // For example, a peak TradeQty of 1000 gives a Y_Bounds of 1050, which leaves
                    // the tallest bar below the top edge.
                    xyFrame.Y_Bounds = Custom.Data[this.SecurityData.SecurityExchange].KDataList[SecurityData].KLineData[xIndex].TradeQty * 1.05f;
                    xyFrame.X_OffSet = 0;
                    // A zero offset keeps the bars rising from a zero baseline.
                    xyFrame.Y_OffSet = 0;

                    // When Current is negative, nothing is drawn at all, not even the grid.
                    if (xyStatus.Current >= 0)
                    {
                        coordinateKVolumn.Draw(g, xyFrame, xyStatus);
                        Drawer.DrawMultiDiagram<JHistogram, KLineDataItem>(g, Custom.Data[this.SecurityData.SecurityExchange].KDataList[SecurityData].KLineData.Items, xyFrame, xyStatus,
                            Custom.Style.UpColor, DrawMode.DotMode,
                            Custom.Style.KDownColor, DrawMode.FillMode,
                            Custom.Style.EqualColor, DrawMode.DotMode,
                            0.8f);
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// The coordinate helper owned by this diagram is disposed after base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                coordinateKVolumn.Dispose();
            }
        }
    }
}
