/*
 * Builds the TopView panels from holder statistics held in Data.SED. TopViewItems supplies the
 * shared steps: choosing the statistics period from the K-line period, grouping rows by holder
 * type, scaling share counts by later ex-rights events, and aligning rows to K-lines by trade
 * date. Series diagrams turn these into per-K-line arrays for bars or lines. The interval,
 * ranking, fund-list and chip diagrams read LabelIndex or the split zone and draw their own
 * layouts. Every diagram here sets AlignedToKLine, so without an outside position it spans all
 * current K-lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;

    #region 透视数据

    /// <summary>
    /// 透视（TopView）各图共用：K线周期对应的统计周期，统计行按交易日对齐到当前K线。
    /// 统计数据由透视界面取来，存在 Custom.Data 里；指数的统计是整个上海市场的，存在代码 "000001" 下。
    /// </summary>
    internal static class TopViewItems
    {
        /// <summary>
        /// Index statistics are looked up under this code, with Const.ExchangeOfSHA, instead of the
        /// security's own ID.
        /// </summary>
        public const string IndexID = "000001";

        /// <summary>
        /// 统计周期：周线、月线各为其周期，日线和其他K线周期为 dayPeriod。
        /// </summary>
        public static TopViewPeriod GetPeriod(TopViewPeriod dayPeriod)
        {
            // Example: on a weekly K-line chart every diagram reads weekly statistics. On daily or
            // other charts the caller's dayPeriod applies, which is Week for some diagrams and Day
            // for others.
            switch (Data.SED.CurrentKData.Periods)
            {
                case KLineDatePeriods.Week: return TopViewPeriod.Week;
                case KLineDatePeriods.Month: return TopViewPeriod.Month;
                default: return dayPeriod;
            }
        }

        public static HolderTypeStatLineData HolderTypeStats(TopViewPeriod period)
        {
            // Stock statistics are looked up under Const.ExchangeOfSHA with the current security
            // ID, whatever the security's own exchange.
            return Data.SED.HolderTypeStatDataList[Const.ExchangeOfSHA, Data.SecurityID, period].GetHolderTypeStatLineData();
        }

        public static IList<IndexHolderTypeStat> IndexHolderTypeStats(TopViewPeriod period)
        {
            return Data.SED.IndexHolderTypeStatDataList[Const.ExchangeOfSHA, IndexID, period].GetIndexHolderTypeStatLineData().Items;
        }

        /// <summary>
        /// 除权因子：date 那天的股数乘以它，折成最后一次送转股之后的股数。
        /// </summary>
        public static float GetChuQuanFactor(IList<ChuQuan> chuQuanItems, int date)
        {
            // Each event with ExDate after date multiplies the factor by 1 + ShareRatio/10: two
            // later events with ratios 5 and 10 give 1.5 × 2 = 3. Events on or before date don't
            // count, and an empty list gives 1.
            float factor = 1;
            foreach (ChuQuan chuQuan in chuQuanItems)
            {
                if (chuQuan.ExDate > date)
                    factor *= 1 + chuQuan.ShareRatio / 10;
            }
            return factor;
        }

        /// <summary>
        /// 统计行按类别分组（类别按首次出现的先后），各组按报告日升序。
        /// </summary>
        public static List<KeyValuePair<string, List<T>>> GroupByType<T>(IList<T> items, Func<T, string> type, Func<T, int> reportDate)
        {
            List<KeyValuePair<string, List<T>>> groups = new List<KeyValuePair<string, List<T>>>();
            foreach (T item in items)
            {
                // Groups are found by linear search, so they keep the order in which types first
                // appear. That order also fixes each type's color through GetTypeColor.
                int pos = groups.FindIndex(delegate(KeyValuePair<string, List<T>> g) { return g.Key == type(item); });
                if (pos < 0)
                {
                    groups.Add(new KeyValuePair<string, List<T>>(type(item), new List<T>()));
                    pos = groups.Count - 1;
                }
                groups[pos].Value.Add(item);
            }
            foreach (KeyValuePair<string, List<T>> g in groups)
            {
                // GetLast and AlignLast rely on this ascending order by report date.
                g.Value.Sort(delegate(T a, T b) { return reportDate(a).CompareTo(reportDate(b)); });
            }
            return groups;
        }

        /// <summary>
        /// 报告日不晚于 date 的最后一行（date 当天或之前最近一次统计），没有时为 default。
        /// </summary>
        public static T GetLast<T>(List<T> sorted, Func<T, int> reportDate, int date)
        {
            T last = default(T);
            foreach (T item in sorted)
            {
                // The scan stops at the first later row, so the input must already be ascending by
                // report date.
                if (reportDate(item) > date)
                    break;
                last = item;
            }
            return last;
        }

        /// <summary>
        /// 按交易日对齐到当前K线：第 i 个值为第 i 根K线那天或之前最近一次统计的值，此前没有统计时为 float.MinValue。
        /// </summary>
        public static float[] AlignLast<T>(List<T> sorted, Func<T, int> reportDate, Func<T, float> value) where T : class
        {
            KLineData kLineData = Data.SED.CurrentKData.KLineData;
            float[] values = new float[kLineData.Count];
            for (int i = 0; i < values.Length; i++)
            {
                // Example: reports on d1 and d3 against K-lines on d0, d1, d2 and d3 give
                // [MinValue, v1, v1, v3]. Each K-line rescans the list from the start.
                T item = GetLast(sorted, reportDate, kLineData[i].TradeDate);
                values[i] = item == null ? float.MinValue : value(item);
            }
            return values;
        }

        /// <summary>
        /// 区间的首、末交易日：有分割区时为分割区，否则为标注处那一根K线；没有K线时为 false。
        /// </summary>
        public static bool GetInterval(XYStatus xyStatus, int labelIndex, out int beginDate, out int endDate)
        {
            KLineData kLineData = Data.SED.CurrentKData.KLineData;
            // Without a zone (Zone < 0) both ends are the label K-line. With a zone, its two ends
            // may come in either order.
            int begin = xyStatus.Zone < 0 ? labelIndex : Math.Min(xyStatus.ZoneBegin, xyStatus.ZoneEnd);
            int end = xyStatus.Zone < 0 ? labelIndex : Math.Max(xyStatus.ZoneBegin, xyStatus.ZoneEnd);
            beginDate = endDate = 0;
            // On failure both dates stay 0.
            if (begin < 0 || end >= kLineData.Count)
                return false;
            beginDate = kLineData[begin].TradeDate;
            endDate = kLineData[end].TradeDate;
            return true;
        }

        public static Color GetTypeColor(int i)
        {
            Color[] colors = Style.DefineColors;
            // Colors repeat once the palette runs out: with n colors, type n reuses color 0.
            return colors[i % colors.Length];
        }
    }

    #endregion

    #region 与K线对齐的序列

    /// <summary>
    /// 总资金流向：每个统计周期主力资金的净流入，画成柱；指数为整个上海市场的。
    /// </summary>
    public class TotalFundsFlow : SeriesDiagram
    {
        protected override bool AlignedToKLine { get { return true; } }

        protected override string Title { get { return "总资金流向"; } }

        protected override IList<Series> GetSeries()
        {
            // Statistics are weekly, except monthly when the K-lines are monthly.
            TopViewPeriod period = TopViewItems.GetPeriod(TopViewPeriod.Week);
            float[] values;
            if (SED.CurrentStaticInfo.IsIndex)
            {
                IList<IndexTopViewData> items = SED.IndexTopViewDataList[Const.ExchangeOfSHA, TopViewItems.IndexID, period].GetIndexTopViewDataLineData().Items;
                // Dates with no report become 0, the bar convention, so those slots are not
                // treated as missing in the range scan or the title.
                values = AlignByTradeDate(items, i => i.ReportDate, i => i.NetInflow, 0);
            }
            else
            {
                IList<StockTopViewData> items = SED.StockTopViewDataList[Const.ExchangeOfSHA, Data.SecurityID, period].GetStockTopViewDataLineData().Items;
                values = AlignByTradeDate(items, i => i.ReportDate, i => i.NetInflow, 0);
            }
            return new Series[] { new Series("主力净流入", Style.UpColor, values, true) };
        }
    }

    /// <summary>
    /// 分类持股：各类持有人的持股（按除权折成现在的股数），每类一条线；指数为各类持股市值的占比（%）。
    /// </summary>
    public class CategoryHolder : SeriesDiagram
    {
        protected override bool AlignedToKLine { get { return true; } }

        protected override string Title { get { return SED.CurrentStaticInfo.IsIndex ? "分类持股占比" : "分类持股"; } }

        protected override string FormatValue(float value)
        {
            // Index values are percentages, so they print with two decimals instead of as amounts.
            return SED.CurrentStaticInfo.IsIndex ? value.ToString("F2") : base.FormatValue(value);
        }

        protected override IList<Series> GetSeries()
        {
            TopViewPeriod period = TopViewItems.GetPeriod(TopViewPeriod.Week);
            List<Series> seriesList = new List<Series>();
            if (SED.CurrentStaticInfo.IsIndex)
            {
                foreach (KeyValuePair<string, List<IndexHolderTypeStat>> g in TopViewItems.GroupByType(TopViewItems.IndexHolderTypeStats(period), i => i.HolderType, i => i.ReportDate))
                {
                    // Types are colored by their position, and each K-line shows the latest report
                    // on or before its date.
                    seriesList.Add(new Series(g.Key, TopViewItems.GetTypeColor(seriesList.Count), TopViewItems.AlignLast(g.Value, i => i.ReportDate, i => i.StockMoneyRate), false));
                }
            }
            else
            {
                HolderTypeStatLineData lineData = TopViewItems.HolderTypeStats(period);
                foreach (KeyValuePair<string, List<HolderTypeStat>> g in TopViewItems.GroupByType(lineData.Items, i => i.HolderType, i => i.ReportDate))
                {
                    // Share counts are scaled by later ex-rights events, so counts from before and
                    // after a bonus issue are comparable.
                    seriesList.Add(new Series(g.Key, TopViewItems.GetTypeColor(seriesList.Count),
                        TopViewItems.AlignLast(g.Value, i => i.ReportDate, i => i.StockVolume * TopViewItems.GetChuQuanFactor(lineData.ChuQuanItems, i.ReportDate)), false));
                }
            }
            return seriesList;
        }
    }

    /// <summary>
    /// 分类资金流向：各类持有人每根K线的资金净流入，每类一条线。个股为持股（按除权折算）的增减乘以
    /// 当根K线的收盘价；指数为统计里各周期的净流入。
    /// </summary>
    public class CategoryFundsFlow : SeriesDiagram
    {
        protected override bool AlignedToKLine { get { return true; } }

        protected override string Title { get { return "分类资金流向"; } }

        protected override IList<Series> GetSeries()
        {
            // Daily statistics, unless the K-lines are weekly or monthly.
            TopViewPeriod period = TopViewItems.GetPeriod(TopViewPeriod.Day);
            List<Series> seriesList = new List<Series>();
            if (SED.CurrentStaticInfo.IsIndex)
            {
                foreach (KeyValuePair<string, List<IndexHolderTypeStat>> g in TopViewItems.GroupByType(TopViewItems.IndexHolderTypeStats(period), i => i.HolderType, i => i.ReportDate))
                {
                    // Index flows are taken as reported, with float.MinValue where a K-line has no
                    // report on its own date.
                    seriesList.Add(new Series(g.Key, TopViewItems.GetTypeColor(seriesList.Count), AlignByTradeDate(g.Value, i => i.ReportDate, i => i.NetInflow, float.MinValue), false));
                }
                return seriesList;
            }

            KLineData kLineData = SED.CurrentKData.KLineData;
            HolderTypeStatLineData lineData = TopViewItems.HolderTypeStats(period);
            foreach (KeyValuePair<string, List<HolderTypeStat>> g in TopViewItems.GroupByType(lineData.Items, i => i.HolderType, i => i.ReportDate))
            {
                float[] holdings = TopViewItems.AlignLast(g.Value, i => i.ReportDate, i => i.StockVolume * TopViewItems.GetChuQuanFactor(lineData.ChuQuanItems, i.ReportDate));
                float[] flows = new float[holdings.Length];
                for (int i = 0; i < flows.Length; i++)
                {
                    // Flow is the change in adjusted holdings times this K-line's close: 1000 to
                    // 1200 shares at 10 gives 2000. The first K-line, and any K-line where either
                    // side lacks a report, gets float.MinValue. Between reports the holding
                    // repeats, so those K-lines show 0.
                    flows[i] = (i == 0 || holdings[i - 1] == float.MinValue || holdings[i] == float.MinValue)
                        ? float.MinValue : (holdings[i] - holdings[i - 1]) * kLineData[i].LastPx;
                }
                seriesList.Add(new Series(g.Key, TopViewItems.GetTypeColor(seriesList.Count), flows, false));
            }
            return seriesList;
        }
    }

    #endregion

    #region 区间与排名

    /// <summary>
    /// 区间持股变化：区间（分割区，或标注处那根K线）里各类账户持股（按除权折算）的增减，每类一根柱。
    /// </summary>
    public class CategoryIntervalElements : CategoryBarsDiagram
    {
        protected override bool AlignedToKLine { get { return true; } }

        protected override string Title { get { return "区间持股变化"; } }

        protected override IList<KeyValuePair<string, float>> GetItems()
        {
            List<KeyValuePair<string, float>> items = new List<KeyValuePair<string, float>>();
            int beginDate, endDate;
            // Uses the same position and label index as drawing, so the bars follow the cursor or
            // the zone.
            if (!TopViewItems.GetInterval(DrawStatus, LabelIndex, out beginDate, out endDate))
                return items;
            TopViewPeriod period = TopViewItems.GetPeriod(TopViewPeriod.Day);
            IList<AreaTypeStat> stats = SED.AreaTypeStatDataList[Const.ExchangeOfSHA, Data.SecurityID, period].GetAreaTypeStatLineData().Items;
            IList<ChuQuan> chuQuanItems = TopViewItems.HolderTypeStats(period).ChuQuanItems;
            // Here the groups are accounts by AreaName, not holder types.
            foreach (KeyValuePair<string, List<AreaTypeStat>> g in TopViewItems.GroupByType(stats, i => i.AreaName, i => i.ReportDate))
            {
                // 区间前最近一次统计到区间末最近一次统计的增减
                AreaTypeStat before = TopViewItems.GetLast(g.Value, i => i.ReportDate, beginDate - 1);
                // before is the last report strictly earlier than beginDate (dates are integers,
                // so on or before beginDate - 1); last is the last report on or before endDate. A
                // group lacking either is left out, and each side is adjusted with its own report
                // date.
                AreaTypeStat last = TopViewItems.GetLast(g.Value, i => i.ReportDate, endDate);
                if (before == null || last == null)
                    continue;
                items.Add(new KeyValuePair<string, float>(g.Key,
                    last.StockVolume * TopViewItems.GetChuQuanFactor(chuQuanItems, last.ReportDate) - before.StockVolume * TopViewItems.GetChuQuanFactor(chuQuanItems, before.ReportDate)));
            }
            return items;
        }
    }

    /// <summary>
    /// 持股前十：标注处那根K线那天（或之前最近一次统计）持股最多的十类持有人，按持股从多到少逐行列出，
    /// 每行一根长短与占比成比例的横条；指数按持股市值占比。
    /// </summary>
    public class TopTen : StatusDiagram
    {
        protected override bool AlignedToKLine { get { return true; } }

        /// <summary>
        /// 标注处那天的各类持有人与占比（%），从多到少，至多十类。
        /// </summary>
        private List<KeyValuePair<string, float>> GetRanks()
        {
            // Returns an empty list when the label index has no K-line.
            List<KeyValuePair<string, float>> ranks = new List<KeyValuePair<string, float>>();
            KLineData kLineData = SED.CurrentKData.KLineData;
            int index = LabelIndex;
            if (index < 0 || index >= kLineData.Count)
                return ranks;
            int date = kLineData[index].TradeDate;
            TopViewPeriod period = TopViewItems.GetPeriod(TopViewPeriod.Week);
            if (SED.CurrentStaticInfo.IsIndex)
            {
                foreach (KeyValuePair<string, List<IndexHolderTypeStat>> g in TopViewItems.GroupByType(TopViewItems.IndexHolderTypeStats(period), i => i.HolderType, i => i.ReportDate))
                {
                    IndexHolderTypeStat last = TopViewItems.GetLast(g.Value, i => i.ReportDate, date);
                    if (last != null)
                        ranks.Add(new KeyValuePair<string, float>(g.Key, last.StockMoneyRate));
                }
            }
            else
            {
                // For stocks, each type's share is its volume over the sum of the types reported
                // by that date, so the shares total 100 before truncation. When that sum is 0,
                // every share is 0.
                float total = 0;
                foreach (KeyValuePair<string, List<HolderTypeStat>> g in TopViewItems.GroupByType(TopViewItems.HolderTypeStats(period).Items, i => i.HolderType, i => i.ReportDate))
                {
                    HolderTypeStat last = TopViewItems.GetLast(g.Value, i => i.ReportDate, date);
                    if (last != null)
                    {
                        ranks.Add(new KeyValuePair<string, float>(g.Key, last.StockVolume));
                        total += last.StockVolume;
                    }
                }
                for (int i = 0; i < ranks.Count; i++)
                {
                    ranks[i] = new KeyValuePair<string, float>(ranks[i].Key, total == 0 ? 0 : ranks[i].Value / total * 100);
                }
            }
            // Sorted from largest to smallest, then everything past the tenth entry is dropped.
            ranks.Sort(delegate(KeyValuePair<string, float> a, KeyValuePair<string, float> b) { return b.Value.CompareTo(a.Value); });
            if (ranks.Count > 10)
                ranks.RemoveRange(10, ranks.Count - 10);
            return ranks;
        }

        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            DrawString("持股前十", bounds.X + Style.TextSpace, bounds.Y + Style.RowHeight / 2f, StringAlignment.Near, Style.TitleColor, Style.DefaultFont, g);
            List<KeyValuePair<string, float>> ranks = GetRanks();

            // 每行：名次、类别、横条、占比；横条区在类别之后、占比之前
            float nameWidth = g.MeasureString("8888888", Style.DefaultFont).Width;
            // The label column is as wide as a seven-character sample and the rate column as wide
            // as "100.00%". The bar takes the space between them and is skipped when that is not
            // positive.
            float rateWidth = g.MeasureString("100.00%", Style.DefaultFont).Width;
            float barLeft = bounds.X + Style.TextSpace + nameWidth;
            float barWidth = bounds.Right - Style.TextSpace - rateWidth - barLeft;
            float y = bounds.Y + Style.RowHeight;
            // Rows stop when the next one would cross the bottom, so a short panel shows fewer
            // than ten.
            for (int i = 0; i < ranks.Count && y + Style.RowHeight <= bounds.Bottom; i++, y += Style.RowHeight)
            {
                float middle = y + Style.RowHeight / 2f;
                DrawString((i + 1) + " " + ranks[i].Key, bounds.X + Style.TextSpace, middle, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                // Bar length is the share of barWidth, capped at 100%: 25.5% over 200 pixels is 51
                // pixels.
                if (barWidth > 0)
                    DrawRectangle(new RectangleF(barLeft, y + 3, barWidth * Math.Min(ranks[i].Value, 100) / 100, Style.RowHeight - 6), Style.UpColor, DrawMode.Fill, g);
                DrawString(ranks[i].Value.ToString("F2") + "%", bounds.Right - Style.TextSpace, middle, StringAlignment.Far, Style.TagColor, Style.DefaultFont, g);
                DrawHLine(y + Style.RowHeight, bounds.X, bounds.Right, 1, Style.ForeColor, DashStyle.Dot, g);
            }
        }
    }

    /// <summary>
    /// 资金流量：区间（分割区，或标注处那根K线）里各类持有人在整个上海市场的资金净流入，
    /// 和区间末的持股市值占比，逐行列出，末行为合计。
    /// </summary>
    public class BoardFundList : StatusDiagram
    {
        protected override bool AlignedToKLine { get { return true; } }

        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            DrawString("资金流量", bounds.X + bounds.Width / 2, bounds.Y + Style.RowHeight / 2f, StringAlignment.Center, Style.TitleColor, Style.DefaultFont, g);
            int beginDate, endDate;
            if (!TopViewItems.GetInterval(DrawStatus, LabelIndex, out beginDate, out endDate))
                return;

            float rateX = bounds.Right - Style.TextSpace;
            float flowX = bounds.X + bounds.Width * 2 / 3;
            float y = bounds.Y + Style.RowHeight * 1.5f;
            DrawString("类别", bounds.X + Style.TextSpace, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
            DrawString("净流入", flowX, y, StringAlignment.Far, Style.TagColor, Style.DefaultFont, g);
            DrawString("占比(%)", rateX, y, StringAlignment.Far, Style.TagColor, Style.DefaultFont, g);

            float total = 0;
            // This reads the index statistics whatever the current security is.
            foreach (KeyValuePair<string, List<IndexHolderTypeStat>> group in TopViewItems.GroupByType(TopViewItems.IndexHolderTypeStats(TopViewItems.GetPeriod(TopViewPeriod.Day)), i => i.HolderType, i => i.ReportDate))
            {
                float flow = 0;
                foreach (IndexHolderTypeStat stat in group.Value)
                {
                    // Flow sums NetInflow over reports dated inside the interval, both ends
                    // included. The rate comes from the last report on or before the end.
                    if (stat.ReportDate >= beginDate && stat.ReportDate <= endDate)
                        flow += stat.NetInflow;
                }
                total += flow;
                IndexHolderTypeStat last = TopViewItems.GetLast(group.Value, i => i.ReportDate, endDate);
                y += Style.RowHeight;
                // A row that would start below the panel ends drawing, and the total row is then
                // skipped.
                if (y > bounds.Bottom)
                    return;
                DrawString(group.Key, bounds.X + Style.TextSpace, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                // The flow color comes from JStyleDraw.GetColor comparing flow with 0.
                DrawString(JStyleDraw.FormatAmount(flow), flowX, y, StringAlignment.Far, JStyleDraw.GetColor(flow, 0), Style.DefaultFont, g);
                DrawString(last == null ? "-" : last.StockMoneyRate.ToString("F2"), rateX, y, StringAlignment.Far, Style.TagColor, Style.DefaultFont, g);
                DrawHLine(y + Style.RowHeight / 2f, bounds.X, bounds.Right, 1, Style.ForeColor, DashStyle.Dot, g);
            }
            y += Style.RowHeight;
            if (y > bounds.Bottom)
                return;
            DrawString("合计", bounds.X + Style.TextSpace, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
            DrawString(JStyleDraw.FormatAmount(total), flowX, y, StringAlignment.Far, JStyleDraw.GetColor(total, 0), Style.DefaultFont, g);
        }
    }

    #endregion

    #region 筹码

    /// <summary>
    /// 分类筹码：到标注处那根K线为止，各类持有人手中筹码的成本分布。每类的持股（按除权折算）
    /// 在首次统计时按当根收盘价记入；此后增持的部分按增持那根K线的收盘价记入，减持时该类各价位的
    /// 筹码按比例减少。纵向为价格，每个价位一根横条，各类颜色首尾相接；顶部列出各类的平均成本。
    /// </summary>
    public class TopViewChip : StatusDiagram
    {
        protected override bool AlignedToKLine { get { return true; } }

        /// <summary>
        /// 每类的筹码：价格到股数。
        /// </summary>
        private List<KeyValuePair<string, Dictionary<float, float>>> GetChips(int index)
        {
            // Rebuilt on every draw from the adjusted holdings. Groups with no change up to index
            // yield an empty dictionary.
            List<KeyValuePair<string, Dictionary<float, float>>> chips = new List<KeyValuePair<string, Dictionary<float, float>>>();
            KLineData kLineData = SED.CurrentKData.KLineData;
            HolderTypeStatLineData lineData = TopViewItems.HolderTypeStats(TopViewItems.GetPeriod(TopViewPeriod.Day));
            foreach (KeyValuePair<string, List<HolderTypeStat>> g in TopViewItems.GroupByType(lineData.Items, i => i.HolderType, i => i.ReportDate))
            {
                float[] holdings = TopViewItems.AlignLast(g.Value, i => i.ReportDate, i => i.StockVolume * TopViewItems.GetChuQuanFactor(lineData.ChuQuanItems, i.ReportDate));
                Dictionary<float, float> byPrice = new Dictionary<float, float>();
                float held = 0;
                // Walks from the first K-line through index only, so the chips reflect holdings as
                // of the label K-line.
                for (int i = 0; i <= index && i < holdings.Length; i++)
                {
                    // Missing and unchanged holdings are skipped, so only real changes touch the
                    // chips.
                    if (holdings[i] == float.MinValue || holdings[i] == held)
                        continue;
                    float price = kLineData[i].LastPx;
                    // Increases are added at this K-line's close. 0 to 1000 at 10 gives {10:
                    // 1000}; 1000 to 1500 at 12 then gives {10: 1000, 12: 500}. Equal closes on
                    // different K-lines add into one entry.
                    if (holdings[i] > held)
                    {
                        float volume;
                        byPrice.TryGetValue(price, out volume);
                        byPrice[price] = volume + holdings[i] - held;
                    }
                    else
                    {
                        // A drop scales every price level by new over old: 1500 falling to 750
                        // halves each level, giving {10: 500, 12: 250}.
                        float rate = holdings[i] / held;
                        // Keys are copied first, because the dictionary cannot be changed while
                        // its keys are being enumerated.
                        foreach (float p in new List<float>(byPrice.Keys))
                        {
                            byPrice[p] *= rate;
                        }
                    }
                    held = holdings[i];
                }
                chips.Add(new KeyValuePair<string, Dictionary<float, float>>(g.Key, byPrice));
            }
            return chips;
        }

        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            DrawString("分类筹码", bounds.X + Style.TextSpace, bounds.Y + Style.RowHeight / 2f, StringAlignment.Near, Style.TitleColor, Style.DefaultFont, g);
            KLineData kLineData = SED.CurrentKData.KLineData;
            int index = LabelIndex;
            if (index < 0 || index >= kLineData.Count)
                return;
            List<KeyValuePair<string, Dictionary<float, float>>> chips = GetChips(index);

            // 各类的平均成本，每类一行
            float y = bounds.Y + Style.RowHeight * 1.5f;
            // min and max cover every price held by any type. If there are none, the averages are
            // still written, but nothing else is drawn.
            float min = float.MaxValue, max = float.MinValue;
            for (int i = 0; i < chips.Count; i++, y += Style.RowHeight)
            {
                float volume = 0, money = 0;
                foreach (KeyValuePair<float, float> chip in chips[i].Value)
                {
                    volume += chip.Value;
                    money += chip.Key * chip.Value;
                    min = Math.Min(min, chip.Key);
                    max = Math.Max(max, chip.Key);
                }
                // Average cost is the volume-weighted price, money over volume; a type holding
                // nothing shows "-".
                DrawString(chips[i].Key + " 平均成本 " + (volume > 0 ? (money / volume).ToString("F" + Style.Decimals) : "-"), bounds.X + Style.TextSpace, y, StringAlignment.Near, TopViewItems.GetTypeColor(i), Style.DefaultFont, g);
            }
            float lastPx = kLineData[index].LastPx;
            if (min > max)
                return;
            // The current close is added to the range so its line lands inside the price area.
            min = Math.Min(min, lastPx);
            max = Math.Max(max, lastPx);

            // 价格区：上留平均成本各行和写最高价的一行，下留一行写最低价；每个价位一行，至少 4 像素高
            float top = y + Style.RowHeight / 2f;
            // The area starts half a row below the last average line and stops one row above the
            // bottom for the lowest-price label.
            RectangleF area = new RectangleF(bounds.X + Style.TextSpace, top, bounds.Width - Style.TextSpace * 2, bounds.Bottom - top - Style.RowHeight);
            if (area.Width <= 0 || area.Height <= 0)
                return;
            // One price row per 4 pixels of height: 200 pixels give 50 rows.
            int rows = Math.Max(1, (int)(area.Height / 4));
            float range = max - min;
            float[,] volumes = new float[rows, chips.Count];
            float maxRow = 0;
            for (int r = 0; r < rows; r++)
            {
                float sum = 0;
                for (int i = 0; i < chips.Count; i++)
                {
                    foreach (KeyValuePair<float, float> chip in chips[i].Value)
                    {
                        // Row 0 holds the highest price. With max 12, min 10 and 20 rows, price 11
                        // maps to row 10, and price 10 to row 20, clamped to 19. If all prices are
                        // equal, everything goes to row 0.
                        int row = range == 0 ? 0 : Math.Min(rows - 1, (int)((max - chip.Key) / range * rows));
                        if (row == r)
                            volumes[r, i] += chip.Value;
                    }
                    sum += volumes[r, i];
                }
                maxRow = Math.Max(maxRow, sum);
            }
            float rowHeight = area.Height / rows;
            for (int r = 0; r < rows && maxRow > 0; r++)
            {
                float x = area.X;
                for (int i = 0; i < chips.Count; i++)
                {
                    // Widths scale to the fullest row, which spans the whole area. Types stack
                    // left to right in group order, each in its own color.
                    float width = area.Width * volumes[r, i] / maxRow;
                    if (width > 0)
                        DrawRectangle(new RectangleF(x, area.Y + r * rowHeight, width, Math.Max(1, rowHeight - 1)), TopViewItems.GetTypeColor(i), DrawMode.Fill, g);
                    x += width;
                }
            }

            // 当前价横线与最高、最低价
            float lastY = range == 0 ? area.Y : area.Y + (max - lastPx) / range * area.Height;
            // The dashed line marks the label K-line's close, labelled at the right end just above
            // the line.
            DrawHLine(lastY, area.X, area.Right, 1, Style.ForeColor, DashStyle.Dash, g);
            DrawString(lastPx.ToString("F" + Style.Decimals), area.Right, lastY - Style.RowHeight / 2f, StringAlignment.Far, Style.TagColor, Style.DefaultFont, g);
            // The highest price is written on the line just below the averages, and the lowest
            // price below the area.
            DrawString(max.ToString("F" + Style.Decimals), area.X, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
            DrawString(min.ToString("F" + Style.Decimals), area.X, area.Bottom + Style.RowHeight / 2f, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
        }
    }

    #endregion

    #region 图表

    /// <summary>
    /// Each chart class hosts one diagram, and its XYStatus property forwards to that diagram's
    /// position.
    /// </summary>
    public class TotalFundsFlowChart : StatusChart<TotalFundsFlow>
    {
    }

    public class CategoryHolderChart : StatusChart<CategoryHolder>
    {
    }

    public class CategoryFundsFlowChart : StatusChart<CategoryFundsFlow>
    {
    }

    public class CategoryIntervalElementsChart : StatusChart<CategoryIntervalElements>
    {
    }

    public class TopTenChart : StatusChart<TopTen>
    {
    }

    public class BoardFundListChart : StatusChart<BoardFundList>
    {
    }

    public class TopViewChipChart : StatusChart<TopViewChip>
    {
    }

    #endregion
}
