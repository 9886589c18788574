/*
 * Draws the price panel of the compact chart. Each draw builds a fresh XYStatus window over the
 * K-line data, with 50 slots ending at the last item. It scales the vertical axis from the
 * window's lowest low to its highest high. It then draws the grid, the bars in the chosen style
 * and the rulers. XYStatus and XYFrame are disposed after each draw, while the CoordinateKK helper
 * lives as long as the diagram and is released in Dispose.
 */
using System.Drawing;

using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;


namespace BRITEZA.XTrend.GDI
{
    public class SimpleKK : SimpleDiagram
    {
        private CoordinateKK coordinateKK = new CoordinateKK();
        /// <summary>
        /// Candlestick is the default style. Set KlineType before Draw to change the style of the
        /// next draw.
        /// </summary>
        private KLineType klineType = KLineType.Candletick;
        public KLineType KlineType
        {
            set { klineType = value; }
            get { return klineType; }
        }

        protected override void OnDraw(System.Drawing.Graphics g, System.Drawing.RectangleF bounds)
        {
            #region 更新数据

            using (XYStatus xyStatus = new XYStatus())
            {
                // The window is described by Count, Amount and End. Begin and Current are then
                // read back from XYStatus.
                xyStatus.Count = Custom.Data[this.SecurityData.SecurityExchange].KDataList[SecurityData].KLineData.Count;
                xyStatus.Amount = 50;
                xyStatus.End = xyStatus.Count - 1;

                using (XYFrame xyFrame = new XYFrame())
                {
                    #region 横向、纵向取值

                    int xIndex = 0;
                    int yIndex = 0;
                    // The out values give two indexes inside the window: xIndex holds the highest
                    // HighPx and yIndex the lowest LowPx, as the two lines below use them.
                    Custom.Data[this.SecurityData.SecurityExchange].KDataList[SecurityData].KLineData.GetHLPriceIndex(xyStatus.Begin, xyStatus.End, out xIndex, out yIndex);

                    #endregion

                    xyFrame.SetBounds(bounds);
                    xyFrame.X_Bounds = xyStatus.Amount;
                    // The vertical range is the high minus the low. For example, a high of 12.5
                    // and a low of 10.0 give a Y_Bounds of 2.5.
                    xyFrame.Y_Bounds = Custom.Data[this.SecurityData.SecurityExchange].KDataList[SecurityData].KLineData[xIndex].HighPx - Custom.Data[this.SecurityData.SecurityExchange].KDataList[SecurityData].KLineData[yIndex].LowPx;
                    xyFrame.X_OffSet = 0;
                    // The offset is the negated low, -10.0 in that example, and it pairs with the
                    // range above.
                    xyFrame.Y_OffSet = 0 - Custom.Data[this.SecurityData.SecurityExchange].KDataList[SecurityData].KLineData[yIndex].LowPx;

                    // A negative Current skips the grid, bars and guide lines. The rulers and
                    // nonius after this block are still drawn.
                    if (xyStatus.Current >= 0)
                    {
                        coordinateKK.Draw(g, xyFrame, xyStatus);

                        // Candletick and America colour each item as up, down or equal, fill the
                        // down items and outline the rest. Trend draws a single line through the
                        // last prices in EqualColor.
                        switch (klineType)
                        {
                            case KLineType.Candletick:
                                Drawer.DrawMultiDiagram<JCandletick, KLineDataItem>(g, Custom.Data[this.SecurityData.SecurityExchange].KDataList[SecurityData].KLineData.Items, xyFrame, xyStatus,
                                    Custom.Style.UpColor, DrawMode.DotMode,
                                    Custom.Style.KDownColor, DrawMode.FillMode,
                                    Custom.Style.EqualColor, DrawMode.DotMode,
                                    0.8f);
                                break;
                            case KLineType.America:
                                Drawer.DrawMultiDiagram<JAmerica, KLineDataItem>(g, Custom.Data[this.SecurityData.SecurityExchange].KDataList[SecurityData].KLineData.Items, xyFrame, xyStatus,
                                    Custom.Style.UpColor, DrawMode.DotMode,
                                    Custom.Style.KDownColor, DrawMode.FillMode,
                                    Custom.Style.EqualColor, DrawMode.DotMode,
                                    0.8f);
                                break;
                            case KLineType.Trend:
                                Drawer.DrawIdenticalDiagram<FlexLine>(g, Custom.Data[this.SecurityData.SecurityExchange].KDataList[SecurityData].KLineData.GetLastPxItems(), xyFrame, xyStatus,
                                    Custom.Style.EqualColor, DrawMode.DotMode);
                                break;
                        }

                        // kData is null here, so DrawGuide returns without drawing anything.
                        GuideData kData = null;
                        DrawGuide(g, kData, xyFrame, xyStatus);
                    }

                    // The rulers and nonius are drawn last so they sit on top of the bars.
                    coordinateKK.DrawXRuler(g, xyFrame, xyStatus);
                    coordinateKK.DrawYRuler(g, xyFrame, xyStatus);
                    coordinateKK.DrawNonius(g, xyFrame, xyStatus);
                }
            }

            #endregion
        }

        /// <summary>
        /// For each guide item, this looks up the formula series by its name. GLTK_LINE items are
        /// drawn as a line in the item's colour, and GLTK_STICK items as bars in the up, down and
        /// equal style colours. Other line types are skipped, and null data or a null Guide draws
        /// nothing.
        /// </summary>
        protected void DrawGuide(System.Drawing.Graphics g, GuideData dats, XYFrame xyFrame, XYStatus xyStatus)
        {
            if (dats != null && dats.Guide != null)
            {
                foreach (GuideItem item in dats.Guide.Items)
                {
                    switch (item.LineType)
                    {
                        case GuideLineType.GLTK_LINE:
                            Drawer.DrawIdenticalDiagram<FlexLine>(g, dats[item.FormulaData.Name], xyFrame, xyStatus, item.Color, DrawMode.DotMode);
                            break;
                        case GuideLineType.GLTK_STICK:
                            Drawer.DrawMultiDiagram<Bars, float>(g, dats[item.FormulaData.Name], xyFrame, xyStatus, Custom.Style.UpColor, DrawMode.DotMode, Custom.Style.DownColor, DrawMode.DotMode, Custom.Style.EqualColor, DrawMode.DotMode, 0);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Base disposal runs first, and then the coordinate helper owned by this diagram is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                coordinateKK.Dispose();
            }
        }

        /// <summary>
        /// K线类型
        /// </summary>
        public enum KLineType
        {
            /// <summary>
            /// 蜡烛图
            /// </summary>
            Candletick,

            /// <summary>
            /// 美国线
            /// </summary>
            America,

            /// <summary>
            /// 趋势线
            /// </summary>
            Trend,
        }
    }
}
