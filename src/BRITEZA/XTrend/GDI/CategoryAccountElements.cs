/*
 * Draws a panel comparing four account classes, numbered 1 to 4, between the bar just before a
 * selection and the bar at its end, using per-period statistics from the shared data store. OnDraw
 * picks the statistics period from the current K-line data and resolves a bar range from XYStatus.
 * It then loads either the stock list or the index list and looks up rows by area number and trade
 * date through the two Get helpers. For a stock it writes holder counts, share percentages and
 * change summaries, then draws one bar per class. For an index it draws only the share bars and
 * their values. The list fields are refreshed only on draws that pass the XYStatus check, and the
 * index helper reads its field directly, so it sees only data loaded by OnDraw.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;
    /// <summary>
    /// 账户数量。
    /// </summary>
    public class CategoryAccountElements : JBoundsDiagram
    {
        /// <summary>
        /// 区域账户分类统计数据列表为了绘制时知道是哪个周期的。
        /// </summary>
        IList<AreaBigTypeStat> areaBigTypeStatList;
        /// <summary>
        /// Filled only by the index branch of OnDraw and read by GetIndexAreaTypeStat; the stock
        /// branch leaves it unchanged.
        /// </summary>
        IList<IndexAreaTypeStat> indexAreaTypeStatList;

        /// <summary>
        /// XYStatus。
        /// </summary>
        public XYStatus XYStatus
        {
            get { return xyStatus; }
            set { xyStatus = value; }
        }
        /// <summary>
        /// Holds the selected bar index (Current) and the optional range (Zone, ZoneBegin, ZoneEnd)
        /// that OnDraw reads; a Current below zero suppresses the whole drawing.
        /// </summary>
        private XYStatus xyStatus = new XYStatus();

        /// <summary>
        /// 得到区域账户分类。
        /// </summary>
        /// <param name="areaID">区域划分</param>
        /// <param name="reportDate">年报日期</param>
        /// <param name="list">区域账户分类统计数据列表</param>
        /// <returns>区域账户分类。</returns>
        AreaBigTypeStat GetAreaBigTypeStat(int areaID, int reportDate, IList<AreaBigTypeStat> list)
        {
            // Linear scan that returns the first row whose area number and trade date both match
            // exactly; later duplicates are ignored, and an empty list yields null.
            foreach (AreaBigTypeStat stat in list)
            {
                if ((stat.AreaID == areaID) && (stat.ReportDate == reportDate))//如果该类型区域账户数统计统计值获取成功则退出随后使用。
                {
                    return stat;
                }
            }

            // Null marks a missing row; OnDraw treats a missing row as a reason to skip the whole
            // stock section or a single bar.
            return null;
        }
         
        /// <summary>
        /// 得到指数区域账户分类数据。
        /// </summary>
        /// <param name="areaID">科目区域。</param>
        /// <param name="reportDate">年报日期。</param>
        /// <returns>指数区域账户分类数据。</returns>
        IndexAreaTypeStat GetIndexAreaTypeStat(int areaID, int reportDate)
        {
            // Same search as GetAreaBigTypeStat, but over the field rather than a passed list, so
            // OnDraw must load indexAreaTypeStatList before calling it.
            foreach (IndexAreaTypeStat stat in indexAreaTypeStatList)
            {
                if ((stat.AreaID == areaID) && (stat.ReportDate == reportDate))//如果该类型指数区域账户分类占比统计值获取成功则退出随后使用。
                {
                    return stat;
                }
            }

            return null;
        }

        #region 绘制。

        /// <summary>
        /// 绘制。
        /// </summary>
        /// <param name="g">要绘制到的 Graphics</param>
        /// <param name="bounds">要绘制的区域</param>
        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            TopViewPeriod period;
            // Translates the chart's K-line period into the period key of the statistics lists;
            // any period other than Day, Week or Month falls back to Day statistics.
            switch (Common.Custom.Data.SED.CurrentKData.Periods)
            {
                case KLineDatePeriods.Day: period = TopViewPeriod.Day; break;
                case KLineDatePeriods.Week: period = TopViewPeriod.Week; break;
                case KLineDatePeriods.Month: period = TopViewPeriod.Month; break;
                default: period = TopViewPeriod.Day; break;
            }

            #region 拒绝绘制

            // This return comes before the data load, so nothing is drawn, not even the title, and
            // both list fields keep their previous contents.
            if (xyStatus.Current < 0) return;

            #endregion

            #region 获取数据。

            if (!Common.Custom.Data.SED.CurrentStaticInfo.IsIndex)
            {
                // Stock statistics are keyed by the SHA exchange constant, the current security ID
                // and the period; only this list is refreshed for a stock.
                areaBigTypeStatList = Common.Custom.Data.SED.AreaBigTypeStatDataList[Const.ExchangeOfSHA, Common.Custom.Data.SecurityID, period].GetAreaBigTypeStatLineData().Items;
            }
            else
            {
                // For an index the key uses TopViewItems.IndexID instead of the security ID.
                indexAreaTypeStatList = Common.Custom.Data.SED.IndexAreaTypeStatDataList[Const.ExchangeOfSHA, TopViewItems.IndexID, period].GetIndexAreaTypeStatLineData().Items;
            }

            // With no zone (Zone below zero), both ends collapse to the single bar Current;
            // otherwise the zone bounds are used as indices into KLineData.
            int begin = (xyStatus.Zone < 0) ? xyStatus.Current : xyStatus.ZoneBegin;
            int end = (xyStatus.Zone < 0) ? xyStatus.Current : xyStatus.ZoneEnd;

            int currentDate = Common.Custom.Data.SED.CurrentKData.KLineData[begin].TradeDate;
            // beginDate holds the trade date of the bar at end, and every current-value lookup
            // below uses it, so each comparison runs from the bar before begin to the bar at end.
            int beginDate = Common.Custom.Data.SED.CurrentKData.KLineData[end].TradeDate;
            // This reads the bar before begin, or the bar at begin when begin is the first bar.
            // Its date is the baseline for all changes.
            int tradeDateForLast = Common.Custom.Data.SED.CurrentKData.KLineData[begin > 0 ? begin - 1 : begin].TradeDate;

            #endregion

            #region 描述性文字。

            //第一行“量账户分类”。
            float strWidth = g.MeasureString("量账户分类", Style.DefaultFont).Width;
            // Centres the title horizontally by subtracting its measured width from the bounds
            // width and halving the rest, 10 pixels below the top.
            DrawString("量账户分类", bounds.X + (bounds.Width - strWidth) / 2, bounds.Y + 10, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);

            // Reused below for the area 1 and area 4 holder-count differences, and reset to zero
            // before each use.
            long differenceValue = 0;//差额。

            if (!Common.Custom.Data.SED.CurrentStaticInfo.IsIndex)
            {
                //绘制散户账户数增加文字到底部。
                DrawString("账户数(个)", bounds.X + 2, bounds.Y + bounds.Height - 80, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                // Row headers at the left edge; the counts and percentages drawn later share these
                // y offsets (Height-80 and Height-60), and the two summary lines take Height-40
                // and Height-20.
                DrawString("占盘比(%)", bounds.X + 2, bounds.Y + bounds.Height - 80 + 20, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);

                // Area numbers 1 to 4 correspond to the column labels drawn later (散户, 中户, 大户,
                // 特大户); the rows ending in BeginLast are baseline values at tradeDateForLast.
                AreaBigTypeStat convenient = null, convenientBeginLast = null, huge = null, big = null, special = null, specialBeginLast = null;
                
                
                differenceValue = 0;
                convenient = GetAreaBigTypeStat(1, beginDate, areaBigTypeStatList);
                convenientBeginLast = GetAreaBigTypeStat(1, tradeDateForLast, areaBigTypeStatList);
                huge = GetAreaBigTypeStat(2, beginDate, areaBigTypeStatList);
                big = GetAreaBigTypeStat(3, beginDate, areaBigTypeStatList);
                special = GetAreaBigTypeStat(4, beginDate, areaBigTypeStatList);
                specialBeginLast = GetAreaBigTypeStat(4, tradeDateForLast, areaBigTypeStatList);
                // All six rows must exist; if any is missing, everything in the stock section
                // below the row headers is skipped, including the bars.
                if (convenient != null && convenientBeginLast != null && huge != null && big != null && special != null && specialBeginLast != null)
                {
                    // Change in the area 1 holder count from baseline to end bar. The sign picks
                    // the wording, and a negative value is flipped so the text shows a magnitude:
                    // 1200 then 1150 gives 减少50个.
                    differenceValue = convenient.HolderNum - convenientBeginLast.HolderNum;
                    if (differenceValue > 0)//增加。
                    {
                        DrawString("区间内总散户账户数增加" + differenceValue + "个", bounds.X + 2, bounds.Y + bounds.Height - 80 + 40, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);

                    }
                    else if (differenceValue == 0)
                    {

                        DrawString("区间内总散户账户数没有变化", bounds.X + 2, bounds.Y + bounds.Height - 80 + 40, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                    }
                    else
                    {
                        differenceValue = -differenceValue;
                        DrawString("区间内总散户账户数减少" + differenceValue + "个", bounds.X + 2, bounds.Y + bounds.Height - 80 + 40, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                    }

                    // Same sign handling for area 4, but the text is kept in text1 so it can share
                    // a line with the volume phrase.
                    differenceValue = 0;
                    if (special!=null && specialBeginLast != null) differenceValue = special.HolderNum - specialBeginLast.HolderNum;
                    string text1;
                    if (differenceValue > 0)//增加。
                    {
                        text1 = "特大账户数增加" + differenceValue + "个";

                    }
                    else if (differenceValue == 0)
                    {
                        text1 = "特大账户数没有变化";
                    }
                    else
                    {
                        differenceValue = -differenceValue;
                        text1 = "特大账户数减少" + differenceValue + "个";
                    }
                    // This takes StockVolume of area 4 at the bar at end, then subtracts the
                    // baseline value, giving the difference of two snapshots.
                    long sumVolume = 0;
                    for (int k = end; k < (end + 1); k++)
                    {
                        AreaBigTypeStat specialK = GetAreaBigTypeStat(4, Common.Custom.Data.SED.CurrentKData.KLineData[k].TradeDate, areaBigTypeStatList);
                        if(specialK!=null) sumVolume += specialK.StockVolume;
                    }
                    // The baseline is taken from the bar before begin, so a single-bar selection
                    // compares that bar with its predecessor.
                    sumVolume -= specialBeginLast.StockVolume;
                    string text2;
                    if (sumVolume > 0)//增加。
                    {
                        // Below 100,000,000 shares the amount is shown in units of 10,000 (万股),
                        // otherwise in units of 100,000,000 (亿股). The long division truncates
                        // first, so 56,780 becomes 5 before it is formatted with one decimal.
                        if (sumVolume < 100000000)
                        {
                            sumVolume = sumVolume / 10000;
                            text2 = "持股增加" + CommonFunction.ConvertToString(sumVolume, 1) + "万股";
                        }
                        else
                        {
                            sumVolume = sumVolume / 100000000;
                            text2 = "持股增加" + CommonFunction.ConvertToString(sumVolume, 1) + "亿股";
                        }

                    }
                    else if (sumVolume == 0)
                    {
                        text2 = "持股数没有变化";
                    }
                    else
                    {
                        // The sign moves into the wording, so the same unit thresholds apply to
                        // the magnitude of a decrease.
                        sumVolume = -sumVolume;
                        if (sumVolume < 100000000)
                        {
                            sumVolume = sumVolume / 10000;
                            text2 = "持股减少" + CommonFunction.ConvertToString(sumVolume, 1) + "万股";
                        }
                        else
                        {
                            sumVolume = sumVolume / 100000000;
                            text2 = "持股减少" + CommonFunction.ConvertToString(sumVolume, 1) + "亿股";
                        }
                    }
                    // Both area 4 phrases are joined on one line at Height-20.
                    DrawString(text1 + "，" + text2, bounds.X + 2, bounds.Y + bounds.Height - 80 + 60, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);

                    // Column centres are X + 50 + k(Width-50)/8 for k = 1, 3, 5, 7, the middles of
                    // four equal slots to the right of a 50-pixel margin; with Width 450 they fall
                    // at X+100, X+200, X+300 and X+400. Each text is shifted left by half its
                    // measured width so it sits centred.
                    DrawString("散户", bounds.X + 50 + (bounds.Width - 50) / 8 - g.MeasureString("散户", Style.DefaultFont).Width / 2, bounds.Y + bounds.Height - 100, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                    DrawString("中户", bounds.X + 50 + 3 * (bounds.Width - 50) / 8 - g.MeasureString("中户", Style.DefaultFont).Width / 2, bounds.Y + bounds.Height - 100, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                    DrawString("大户", bounds.X + 50 + 5 * (bounds.Width - 50) / 8 - g.MeasureString("大户", Style.DefaultFont).Width / 2, bounds.Y + bounds.Height - 100, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                    DrawString("特大户", bounds.X + 50 + 7 * (bounds.Width - 50) / 8 - g.MeasureString("特大户", Style.DefaultFont).Width / 2, bounds.Y + bounds.Height - 100, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);

                    // Counts come from the end-bar rows, use zero decimals, and sit on the
                    // Height-80 row beside the 账户数 header.
                    long c1 = convenient.HolderNum;
                    DrawString(CommonFunction.ConvertToString(c1, 0), bounds.X + 50 + (bounds.Width - 50) / 8 - g.MeasureString(CommonFunction.ConvertToString(c1, 0), Style.DefaultFont).Width / 2, bounds.Y + bounds.Height - 80, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                    long c2 = huge.HolderNum;
                    DrawString(CommonFunction.ConvertToString(c2, 0), bounds.X + 50 + 3 * (bounds.Width - 50) / 8 - g.MeasureString(CommonFunction.ConvertToString(c2, 0), Style.DefaultFont).Width / 2, bounds.Y + bounds.Height - 80, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                    long c3 = big.HolderNum;
                    DrawString(CommonFunction.ConvertToString(c3, 0), bounds.X + 50 + 5 * (bounds.Width - 50) / 8 - g.MeasureString(CommonFunction.ConvertToString(c3, 0), Style.DefaultFont).Width / 2, bounds.Y + bounds.Height - 80, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                    long c4 = special.HolderNum;
                    DrawString(CommonFunction.ConvertToString(c4, 0), bounds.X + 50 + 7 * (bounds.Width - 50) / 8 - g.MeasureString(CommonFunction.ConvertToString(c4, 0), Style.DefaultFont).Width / 2, bounds.Y + bounds.Height - 80, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                    // StockVolumeRate is a fraction, multiplied by 100 and shown with two decimals
                    // on the Height-60 row, so 0.2345 shows as 23.45.
                    float p1 = convenient.StockVolumeRate*100;
                    DrawString(CommonFunction.ConvertToString(p1, 2), bounds.X + 50 + (bounds.Width - 50) / 8 - g.MeasureString(CommonFunction.ConvertToString(p1, 2), Style.DefaultFont).Width / 2, bounds.Y + bounds.Height - 80 + 20, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                    float p2 = huge.StockVolumeRate * 100;
                    DrawString(CommonFunction.ConvertToString(p2, 2), bounds.X + 50 + 3 * (bounds.Width - 50) / 8 - g.MeasureString(CommonFunction.ConvertToString(p2, 2), Style.DefaultFont).Width / 2, bounds.Y + bounds.Height - 80 + 20, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                    float p3 = big.StockVolumeRate * 100;
                    DrawString(CommonFunction.ConvertToString(p3, 2), bounds.X + 50 + 5 * (bounds.Width - 50) / 8 - g.MeasureString(CommonFunction.ConvertToString(p3, 2), Style.DefaultFont).Width / 2, bounds.Y + bounds.Height - 80 + 20, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                    float p4 = special.StockVolumeRate * 100;
                    DrawString(CommonFunction.ConvertToString(p4, 2), bounds.X + 50 + 7 * (bounds.Width - 50) / 8 - g.MeasureString(CommonFunction.ConvertToString(p4, 2), Style.DefaultFont).Width / 2, bounds.Y + bounds.Height - 80 + 20, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);

                    //绘制
                    float maxStockMoneyRate = bounds.Height - 80-40;
                    // Bars are one fifth of the plot width while slots are one quarter, which
                    // leaves gaps between bars. maxStockMoneyRate (Height-120) is the pixel height
                    // for a rate of 1.
                    float rectWidth = (bounds.Width - 50)/5;
                    // i is both the area number and the slot selector through (2(i-1)+1)/8,
                    // matching the column labels above.
                    for (int i = 1; i < 5; i++)
                    {
                        AreaBigTypeStat convenientI = GetAreaBigTypeStat(i, beginDate, areaBigTypeStatList);
                        AreaBigTypeStat convenientILast = GetAreaBigTypeStat(i, tradeDateForLast, areaBigTypeStatList);

                        // A bar is drawn only when both the end and baseline rows exist for that
                        // area; otherwise its slot stays empty.
                        if (convenientI != null && convenientILast != null)
                        {
                            // a1 is the end-bar height and b1 is the baseline height minus a1, so
                            // b1 is negative on a rise and positive on a fall. timeRate is the
                            // relative change in percent; a zero baseline rate makes the float
                            // division yield infinity or NaN rather than throw.
                            float a1 = maxStockMoneyRate * convenientI.StockVolumeRate, b1 = maxStockMoneyRate * convenientILast.StockVolumeRate - a1;
                            float timeRate = (convenientI.StockVolumeRate - convenientILast.StockVolumeRate) / convenientILast.StockVolumeRate * 100;
                            // Worked example with Height 400: maxStockMoneyRate is 280 and the
                            // base line is Y+290. Rates of 0.30 against 0.25 give a1 84, b1 -14
                            // (flipped to 14) and timeRate 20. The label lands at Y+182, 10 pixels
                            // above the stacked top at Y+192.
                            if (convenientI.StockVolumeRate > convenientILast.StockVolumeRate)//涨色块上小下大
                            {
                                Cylinder tube1 = new Cylinder(rectWidth, a1);
                                tube1.DrawVertPipe(g, bounds.X + 50 + (2 * (i - 1) + 1) * (bounds.Width - 50) / 8 - rectWidth / 2,
                                    bounds.Y + bounds.Height - 110, Color.Black, Style.UpColor);
                                // Negating turns b1 into the height of the rise, which is drawn in
                                // orange directly above the end bar.
                                b1 = -b1;
                                Cylinder tube2 = new Cylinder(rectWidth, b1);
                                tube2.DrawVertPipe(g, bounds.X + 50 + (2 * (i - 1) + 1) * (bounds.Width - 50) / 8 - rectWidth / 2,
                                    bounds.Y + bounds.Height - 110 - a1, Color.Black, Color.Orange);

                                DrawString(CommonFunction.ConvertToString(timeRate, 2) + "%", bounds.X + 50 + (2 * (i - 1) + 1) * (bounds.Width - 50) / 8 - g.MeasureString(CommonFunction.ConvertToString(timeRate, 2) + "%", Style.DefaultFont).Width / 2, bounds.Y + maxStockMoneyRate - a1 - b1, StringAlignment.Near, Style.UpColor, Style.DefaultFont, g);
                            }
                            else if (convenientI.StockVolumeRate == convenientILast.StockVolumeRate)//平色块
                            {
                                // Equal rates draw only the grey end bar, and b1 is not used;
                                // timeRate is 0 unless both rates are 0.
                                Cylinder tube1 = new Cylinder(rectWidth, a1);
                                tube1.DrawVertPipe(g, bounds.X + 50 + (2 * (i - 1) + 1) * (bounds.Width - 50) / 8 - rectWidth / 2,
                                    bounds.Y + bounds.Height - 110, Color.Black, Color.Gray);

                                DrawString(CommonFunction.ConvertToString(timeRate, 2) + "%", bounds.X + 50 + (2 * (i - 1) + 1) * (bounds.Width - 50) / 8 - g.MeasureString(CommonFunction.ConvertToString(timeRate, 2) + "%", Style.DefaultFont).Width / 2, bounds.Y + maxStockMoneyRate - a1, StringAlignment.Near, Color.Gray, Style.DefaultFont, g);
                            }
                            else//跌色块上大下小
                            {
                                // On a fall the end bar is solid, and the lost share, from its top
                                // up to the baseline height, is outlined by a dashed rectangle of
                                // height b1 whose top-left corner is at base minus a1 minus b1.
                                Cylinder tube1 = new Cylinder(rectWidth, a1);
                                tube1.DrawVertPipe(g, bounds.X + 50 + (2 * (i - 1) + 1) * (bounds.Width - 50) / 8 - rectWidth / 2,
                                    bounds.Y + bounds.Height - 110, Color.Black, Style.KDownColor);
                                // Device.Pen is a shared pen, so its dash style is set back to
                                // Solid after the outline, keeping later drawing with it solid.
                                Pen p = Device.Pen;
                                p.Color = Style.KDownColor;
                                p.DashStyle = DashStyle.Dash;
                                g.DrawRectangle(p, bounds.X + 50 + (2 * (i - 1) + 1) * (bounds.Width - 50) / 8 - rectWidth / 2, 
                                    bounds.Y + bounds.Height - 110 - a1  - b1, rectWidth , b1);

                                // maxStockMoneyRate times the baseline rate equals a1 + b1, so
                                // this label follows the same 10-pixel rule as the rising case and
                                // sits above the dashed outline.
                                DrawString(CommonFunction.ConvertToString(timeRate, 2) + "%", bounds.X + 50 + (2 * (i - 1) + 1) * (bounds.Width - 50) / 8 - g.MeasureString(CommonFunction.ConvertToString(timeRate, 2) + "%", Style.DefaultFont).Width / 2, bounds.Y + maxStockMoneyRate - maxStockMoneyRate * convenientILast.StockVolumeRate, StringAlignment.Near, Style.KDownColor, Style.DefaultFont, g);
                                p.DashStyle = DashStyle.Solid;
                            }
                        }
                    }
                }
            }
            else
            {
                // For an index only the share row is shown: the row label and values at Height-20,
                // the column names at Height-40, and no counts, volume or summary text.
                DrawString("占盘比(%)", bounds.X + 2, bounds.Y + bounds.Height - 20, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);

                DrawString("散户", bounds.X + 50 + (bounds.Width - 50) / 8 - g.MeasureString("散户", Style.DefaultFont).Width / 2, bounds.Y + bounds.Height - 40, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                DrawString("中户", bounds.X + 50 + 3 * (bounds.Width - 50) / 8 - g.MeasureString("中户", Style.DefaultFont).Width / 2, bounds.Y + bounds.Height - 40, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                DrawString("大户", bounds.X + 50 + 5 * (bounds.Width - 50) / 8 - g.MeasureString("大户", Style.DefaultFont).Width / 2, bounds.Y + bounds.Height - 40, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                DrawString("特大户", bounds.X + 50 + 7 * (bounds.Width - 50) / 8 - g.MeasureString("特大户", Style.DefaultFont).Width / 2, bounds.Y + bounds.Height - 40, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);

                //占盘比绘制
                float maxStockMoneyRate = bounds.Height - 40-20;
                // Here the full-scale height is Height-60 and the base line is at Height-50, so
                // labels again land 10 pixels above the stacked top.
                float rectWidth = (bounds.Width - 50) / 5;
                // Same area loop and slot positions as the stock view, with rows looked up through
                // the field loaded for the index.
                for (int i = 1; i < 5; i++)
                {
                    IndexAreaTypeStat convenientI = GetIndexAreaTypeStat(i,beginDate);
                    IndexAreaTypeStat convenientILast = GetIndexAreaTypeStat(i,tradeDateForLast);
                    // A missing row skips only this area; the other areas still draw.
                    if (convenientI != null && convenientILast != null)
                    {
                        // StockMoneyRate is a fraction and is scaled by 100 for display, as in the
                        // stock view.
                        DrawString(CommonFunction.ConvertToString(convenientI.StockMoneyRate * 100, 2), bounds.X + 50 + (2 * (i - 1) + 1) * (bounds.Width - 50) / 8 - g.MeasureString(CommonFunction.ConvertToString(convenientI.StockMoneyRate * 100, 2), Style.DefaultFont).Width / 2, bounds.Y + bounds.Height - 20, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);

                        // This uses the same stacking rules as the stock view, applied to
                        // StockMoneyRate.
                        float a1 = maxStockMoneyRate * convenientI.StockMoneyRate, b1 = maxStockMoneyRate * convenientILast.StockMoneyRate - a1;
                        // Relative change in percent against the baseline; a zero baseline
                        // StockMoneyRate gives infinity or NaN, as in the stock view.
                        float timeRate = (convenientI.StockMoneyRate - convenientILast.StockMoneyRate) / convenientILast.StockMoneyRate *100;
                        if (convenientI.StockMoneyRate > convenientILast.StockMoneyRate)//涨色块上小下大
                        {
                            Cylinder tube1 = new Cylinder(rectWidth, a1);
                            tube1.DrawVertPipe(g, bounds.X + 50 + (2 * (i - 1) + 1) * (bounds.Width - 50) / 8 - rectWidth / 2,
                                bounds.Y + bounds.Height - 50, Color.Black, Style.UpColor);
                            // Negating turns b1 into the rise height, drawn in orange above the
                            // end bar.
                            b1 = -b1;
                            Cylinder tube2 = new Cylinder(rectWidth, b1);
                            tube2.DrawVertPipe(g, bounds.X + 50 + (2 * (i - 1) + 1) * (bounds.Width - 50) / 8 - rectWidth / 2,
                                bounds.Y + bounds.Height - 50 - a1, Color.Black, Color.Orange);

                            DrawString(CommonFunction.ConvertToString(timeRate, 2) + "%", bounds.X + 50 + (2 * (i - 1) + 1) * (bounds.Width - 50) / 8 - g.MeasureString(CommonFunction.ConvertToString(timeRate, 2) + "%", Style.DefaultFont).Width / 2, bounds.Y + maxStockMoneyRate - a1 - b1, StringAlignment.Near, Style.UpColor, Style.DefaultFont, g);
                        }
                        else if (convenientI.StockMoneyRate == convenientILast.StockMoneyRate)//平色块
                        {
                            // Equal rates draw only the grey end bar, with the label placed 10
                            // pixels above its top.
                            Cylinder tube1 = new Cylinder(rectWidth, a1);
                            tube1.DrawVertPipe(g, bounds.X + 50 + (2 * (i - 1) + 1) * (bounds.Width - 50) / 8 - rectWidth / 2,
                                bounds.Y + bounds.Height - 50, Color.Black, Color.Gray);

                            DrawString(CommonFunction.ConvertToString(timeRate, 2) + "%", bounds.X + 50 + (2 * (i - 1) + 1) * (bounds.Width - 50) / 8 - g.MeasureString(CommonFunction.ConvertToString(timeRate, 2) + "%", Style.DefaultFont).Width / 2, bounds.Y + maxStockMoneyRate - a1, StringAlignment.Near, Color.Gray, Style.DefaultFont, g);
                        }
                        else//跌色块上大下小
                        {
                            // On a fall the dashed rectangle outlines the gap between the end
                            // bar's top and the baseline height.
                            Cylinder tube1 = new Cylinder(rectWidth, a1);
                            tube1.DrawVertPipe(g, bounds.X + 50 + (2 * (i - 1) + 1) * (bounds.Width - 50) / 8 - rectWidth / 2,
                                bounds.Y + bounds.Height - 50, Color.Black, Style.KDownColor);
                            // The shared pen's dash style is reset to Solid after this outline, as
                            // in the stock view.
                            Pen p = Device.Pen;
                            p.Color = Style.KDownColor;
                            p.DashStyle = DashStyle.Dash;
                            g.DrawRectangle(p, bounds.X + 50 + (2 * (i - 1) + 1) * (bounds.Width - 50) / 8 - rectWidth / 2,
                                bounds.Y + bounds.Height - 50 - a1 - b1, rectWidth, b1);

                            // The label's y is derived from the baseline rate, which equals the
                            // top of the dashed outline, minus the same 10-pixel offset.
                            DrawString(CommonFunction.ConvertToString(timeRate, 2) + "%", bounds.X + 50 + (2 * (i - 1) + 1) * (bounds.Width - 50) / 8 - g.MeasureString(CommonFunction.ConvertToString(timeRate, 2) + "%", Style.DefaultFont).Width / 2, bounds.Y + maxStockMoneyRate - maxStockMoneyRate * convenientILast.StockMoneyRate, StringAlignment.Near, Style.KDownColor, Style.DefaultFont, g);
                            p.DashStyle = DashStyle.Solid;
                        }
                    }
                }
            }

            #endregion
        }

        #endregion
    }
}
