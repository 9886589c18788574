/*
 * Defines the level-2 money-flow, order and market diagrams, and binds each one to a view through
 * StatusChart<T>. Per-day diagrams read mined data for the current security from SED, line it up
 * with the K-line trade dates and return true for AlignedToKLine. Per-minute diagrams line their
 * data up with the intraday minutes. Real-time diagrams turn today's snapshot into labeled bars
 * through GetItems. Each GetSeries or GetItems builds its result fresh from the data stores;
 * MinuteMinedSeries is the only class that holds a position of its own. MarketVaneReport draws the
 * same snapshot as a text list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;

    #region 按交易日（与K线对齐）

    /// <summary>
    /// 总资金流向：每个交易日的资金净流入（流入减流出），画成柱。
    /// </summary>
    public class TotalMoneyFlow : SeriesDiagram
    {
        protected override bool AlignedToKLine { get { return true; } }

        protected override string Title { get { return "总资金流向"; } }

        protected override IList<Series> GetSeries()
        {
            // Net flow per trade date, matched through TradeDate. 0 is the fill value here, while
            // the line series below pass float.MinValue, the marker that TotalMoneyFlowMinute
            // turns into 0 for its bars.
            IList<KMinedValueDataItem> items = SED.KMinedValueDataList[Data.SecurityExchange, Data.SecurityID].Items;
            return new Series[] {
                new Series("净流入", Style.UpColor, AlignByTradeDate(items, i => i.TradeDate, i => i.FlowInValue - i.FlowOutValue, 0), true),
            };
        }
    }

    /// <summary>
    /// 分类资金流向：每个交易日主力与散户的资金净额。
    /// </summary>
    public class CategoryMoneyFlow : SeriesDiagram
    {
        protected override bool AlignedToKLine { get { return true; } }

        protected override string Title { get { return "分类资金流向"; } }

        protected override IList<Series> GetSeries()
        {
            IList<KMinedValueDataItem> items = SED.KMinedValueDataList[Data.SecurityExchange, Data.SecurityID].Items;
            // Both lines are buy minus sell for the main and subsidiary groups, so a negative
            // value means more was sold than bought that day.
            return new Series[] {
                new Series("主力", Style.UpColor, AlignByTradeDate(items, i => i.TradeDate, i => i.MainBuyMoney - i.MainSellMoney, float.MinValue), false),
                new Series("散户", Style.DownColor, AlignByTradeDate(items, i => i.TradeDate, i => i.SubsidiaryBuyMoney - i.SubsidiarySellMoney, float.MinValue), false),
            };
        }
    }

    /// <summary>
    /// 分类成交：每个交易日主力、散户的买入和卖出占成交的比例。
    /// </summary>
    public class CategoryTrade : SeriesDiagram
    {
        protected override bool AlignedToKLine { get { return true; } }

        protected override string Title { get { return "分类成交"; } }

        protected override IList<Series> GetSeries()
        {
            IList<KMinedValueDataItem> items = SED.KMinedValueDataList[Data.SecurityExchange, Data.SecurityID].Items;
            // Rates are passed as stored, unlike CategoryTradeReal, which multiplies them by 100
            // for display as percentages.
            return new Series[] {
                new Series("主力买", Style.DefineColors[0], AlignByTradeDate(items, i => i.TradeDate, i => i.MainBuyRate, float.MinValue), false),
                new Series("主力卖", Style.DefineColors[1], AlignByTradeDate(items, i => i.TradeDate, i => i.MainSellRate, float.MinValue), false),
                new Series("散户买", Style.DefineColors[2], AlignByTradeDate(items, i => i.TradeDate, i => i.SubsidiaryBuyRate, float.MinValue), false),
                new Series("散户卖", Style.DefineColors[3], AlignByTradeDate(items, i => i.TradeDate, i => i.SubsidiarySellRate, float.MinValue), false),
            };
        }
    }

    /// <summary>
    /// 按单子大小分的成交：每个交易日特大单、大单、中单、小单的买入减卖出成交额。
    /// </summary>
    public class CategoryQuantityTrade : SeriesDiagram
    {
        protected override bool AlignedToKLine { get { return true; } }

        protected override string Title { get { return "分单成交"; } }

        protected override IList<Series> GetSeries()
        {
            IList<KMinedDataVolumeItem> items = SED.KMinedVolumeDataList[Data.SecurityExchange, Data.SecurityID].Items;
            // Each size class is one line of buy value minus sell value, colored with the first
            // four DefineColors in order.
            return new Series[] {
                new Series("特大单", Style.DefineColors[0], AlignByTradeDate(items, i => i.TradeDate, i => i.BiggestBuyTradeValue - i.BiggestSellTradeValue, float.MinValue), false),
                new Series("大单", Style.DefineColors[1], AlignByTradeDate(items, i => i.TradeDate, i => i.BigBuyTradeValue - i.BigSellTradeValue, float.MinValue), false),
                new Series("中单", Style.DefineColors[2], AlignByTradeDate(items, i => i.TradeDate, i => i.MiddleBuyTradeValue - i.MiddleSellTradeValue, float.MinValue), false),
                new Series("小单", Style.DefineColors[3], AlignByTradeDate(items, i => i.TradeDate, i => i.SmallBuyTradeValue - i.SmallSellTradeValue, float.MinValue), false),
            };
        }
    }

    /// <summary>
    /// 分价区间资金：游标处（或最后一根）K线那一交易日七个价格区间的资金流。
    /// </summary>
    public class CategoryInterval : CategoryBarsDiagram
    {
        protected override bool AlignedToKLine { get { return true; } }

        protected override string Title { get { return "分价区间资金"; } }

        protected override IList<KeyValuePair<string, float>> GetItems()
        {
            List<KeyValuePair<string, float>> items = new List<KeyValuePair<string, float>>();
            KLineData kLineData = SED.CurrentKData.KLineData;
            // LabelIndex points into the K-line bars; outside 0..Count-1 the diagram gets an empty
            // list.
            int index = LabelIndex;
            if (index < 0 || index >= kLineData.Count)
                return items;
            // A linear scan for the first interval item on the selected bar's trade date. If none
            // matches, the list stays empty; the break ignores later items with the same date.
            foreach (KMinedDataVolumeIntervalItem item in SED.KMinedVolumeIntervalDataList[Data.SecurityExchange, Data.SecurityID].Items)
            {
                if (item.TradeDate != kLineData[index].TradeDate)
                    continue;
                float[] flows = new float[] { item.MoneyFlow1, item.MoneyFlow2, item.MoneyFlow3, item.MoneyFlow4, item.MoneyFlow5, item.MoneyFlow6, item.MoneyFlow7 };
                for (int i = 0; i < flows.Length; i++)
                {
                    // Labels run 第1档 to 第7档 in the order of MoneyFlow1 to MoneyFlow7.
                    items.Add(new KeyValuePair<string, float>(string.Format("第{0}档", i + 1), flows[i]));
                }
                break;
            }
            return items;
        }
    }

    /// <summary>
    /// The view classes add nothing; each only fixes the diagram type that StatusChart&lt;T&gt;
    /// shows.
    /// </summary>
    public class TotalMoneyFlowView : StatusChart<TotalMoneyFlow>
    {
    }

    public class CategoryMoneyFlowView : StatusChart<CategoryMoneyFlow>
    {
    }

    public class CategoryTradeView : StatusChart<CategoryTrade>
    {
    }

    public class CategoryQuantityTradeView : StatusChart<CategoryQuantityTrade>
    {
    }

    public class CategoryIntervalView : StatusChart<CategoryInterval>
    {
    }

    #endregion

    #region 按分钟（与分时对齐）

    /// <summary>
    /// 当日分时的主力/散户数据；数据位置同分时图，缺省为 9:30 起的 241 分钟。
    /// </summary>
    public abstract class MinuteMinedSeries : SeriesDiagram
    {
        /// <summary>
        /// Fallback position that DrawStatus returns while the inherited XYStatus has a Count of 0.
        /// </summary>
        private XYStatus dayStatus = new XYStatus();

        protected MinuteMinedSeries()
        {
            // With MinuteCount 241 this sets Count 241, Amount 231 and End 240.
            dayStatus.Count = MinuteCount;
            dayStatus.Amount = MinuteCount - 10;
            dayStatus.End = MinuteCount - 1;
        }

        /// <summary>
        /// 还未收到分时图的位置时（Count 为 0）为缺省的整个交易日。
        /// </summary>
        protected override XYStatus DrawStatus
        {
            get { return XYStatus.Count > 0 ? XYStatus : dayStatus; }
        }

        /// <summary>
        /// 不显示游标时标出最后一个有数据的分钟。
        /// </summary>
        protected override int LabelIndex
        {
            get
            {
                IList<MinuteMinedItem> items = SED.MinuteMinedDataList[Data.SecurityExchange, Data.SecurityID].Items;
                // Without a vernier, the label is held back to the last minute that has data: if
                // base.LabelIndex is 240 and the last item falls at minute index 95, the label
                // goes to 95. With a vernier, or with no items, the base index stands.
                return DrawStatus.Vernier || items == null || items.Count == 0 ? base.LabelIndex : Math.Min(base.LabelIndex, GetMinuteIndex(items[items.Count - 1].TimeStamp));
            }
        }

        protected float[] GetValues(Func<MinuteMinedItem, float> value)
        {
            // float.MinValue is passed as the fill for minutes that have no item.
            return AlignByMinute(SED.MinuteMinedDataList[Data.SecurityExchange, Data.SecurityID].Items, i => i.TimeStamp, value, float.MinValue);
        }
    }

    /// <summary>
    /// 分时总资金流向：每分钟买入额减卖出额，画成柱。
    /// </summary>
    public class TotalMoneyFlowMinute : MinuteMinedSeries
    {
        protected override string Title { get { return "总资金流向"; } }

        protected override IList<Series> GetSeries()
        {
            // Buys minus sells of both groups. Filled minutes are then set to 0, so every minute
            // gets a bar.
            float[] net = GetValues(i => i.MainBuyValue + i.SubsidiaryBuyValue - i.MainSellValue - i.SubsidiarySellValue);
            for (int i = 0; i < net.Length; i++)
            {
                if (net[i] == float.MinValue)
                    net[i] = 0;
            }
            return new Series[] { new Series("净流入", Style.UpColor, net, true) };
        }
    }

    /// <summary>
    /// 分时分类资金流向：主力与散户净额自开盘起的累计。
    /// </summary>
    public class CategoryMoneyFlowMinute : MinuteMinedSeries
    {
        protected override string Title { get { return "分类资金流向"; } }

        protected override IList<Series> GetSeries()
        {
            // Each line is the running total from the first minute of the main or subsidiary net,
            // and the float.MinValue fill is passed on to Accumulate.
            return new Series[] {
                new Series("主力", Style.UpColor, Accumulate(GetValues(i => i.MainBuyValue - i.MainSellValue), float.MinValue), false),
                new Series("散户", Style.DownColor, Accumulate(GetValues(i => i.SubsidiaryBuyValue - i.SubsidiarySellValue), float.MinValue), false),
            };
        }
    }

    /// <summary>
    /// 分时分类成交：主力、散户买入和卖出额自开盘起的累计。
    /// </summary>
    public class CategoryTradeMinute : MinuteMinedSeries
    {
        protected override string Title { get { return "分类成交"; } }

        protected override IList<Series> GetSeries()
        {
            // Four running totals in DefineColors order, one per group and side.
            return new Series[] {
                new Series("主力买", Style.DefineColors[0], Accumulate(GetValues(i => i.MainBuyValue), float.MinValue), false),
                new Series("主力卖", Style.DefineColors[1], Accumulate(GetValues(i => i.MainSellValue), float.MinValue), false),
                new Series("散户买", Style.DefineColors[2], Accumulate(GetValues(i => i.SubsidiaryBuyValue), float.MinValue), false),
                new Series("散户卖", Style.DefineColors[3], Accumulate(GetValues(i => i.SubsidiarySellValue), float.MinValue), false),
            };
        }
    }

    /// <summary>
    /// 分时委托量：每分钟的委买量（Buy 为 true）或委卖量（委比委量数据），画成柱。
    /// </summary>
    public abstract class DelegateDetailMinute : SeriesDiagram
    {
        protected DelegateDetailMinute()
        {
            // Unlike MinuteMinedSeries, this writes the full-day position into XYStatus itself,
            // and DrawStatus is not overridden here.
            XYStatus.Count = MinuteCount;
            XYStatus.Amount = MinuteCount - 10;
            XYStatus.End = MinuteCount - 1;
        }

        /// <summary>
        /// Chooses the title, series name, color and value: BuyValue with UpColor when true,
        /// SellValue with DownColor when false.
        /// </summary>
        protected abstract bool Buy { get; }

        protected override string Title { get { return Buy ? "委买量" : "委卖量"; } }

        protected override IList<Series> GetSeries()
        {
            // Order detail comes from the exchange's entry in Data, not from SED, and minutes
            // without an item get 0.
            DelegateDetail detail = Data[Data.SecurityExchange].DelegateDetailList[Data.SecurityExchange, Data.SecurityID];
            Series series = new Series(Buy ? "委买" : "委卖", Buy ? Style.UpColor : Style.DownColor,
                AlignByMinute(detail.Items, i => i.TimeStamp, i => Buy ? i.BuyValue : i.SellValue, 0), true);
            series.SameColor = true;
            return new Series[] { series };
        }
    }

    public class DBuyDetail : DelegateDetailMinute
    {
        protected override bool Buy { get { return true; } }
    }

    public class DSaleDetail : DelegateDetailMinute
    {
        protected override bool Buy { get { return false; } }
    }

    public class DBuyDetailView : StatusChart<DBuyDetail>
    {
    }

    public class DSaleDetailView : StatusChart<DSaleDetail>
    {
    }

    public class TotalMoneyFlowMinuteView : StatusChart<TotalMoneyFlowMinute>
    {
    }

    public class CategoryTradeMinuteView : StatusChart<CategoryTradeMinute>
    {
    }

    public class CategoryMoneyFlowMinuteView : StatusChart<CategoryMoneyFlowMinute>
    {
        /// <summary>
        /// 数据位置（同 XYStatus）。
        /// </summary>
        public XYStatus XyStatus
        {
            // Public read and write access to the inherited XYStatus, under a differently cased
            // name.
            get { return XYStatus; }
            set { XYStatus = value; }
        }
    }

    #endregion

    #region 当日实时

    /// <summary>
    /// 当日实时资金：资金流入、流出和净流入。
    /// </summary>
    public class TotalMoneyFlowReal : CategoryBarsDiagram
    {
        protected override string Title { get { return "总资金流向"; } }

        protected override IList<KeyValuePair<string, float>> GetItems()
        {
            // Outflow is negated so its bar falls below the zero line: inflow 500 and outflow 300
            // give 500, -300 and a net of 200.
            KMinedRealTimeData data = SED.KMinedRealTimeDataList[Data.SecurityExchange, Data.SecurityID];
            return new KeyValuePair<string, float>[] {
                new KeyValuePair<string, float>("流入", data.FlowInValue),
                new KeyValuePair<string, float>("流出", -data.FlowOutValue),
                new KeyValuePair<string, float>("净流入", data.FlowInValue - data.FlowOutValue),
            };
        }
    }

    /// <summary>
    /// 当日实时分类资金：主力、散户的买入与卖出资金（卖出画在零线下）。
    /// </summary>
    public class CategoryMoneyFlowReal : CategoryBarsDiagram
    {
        protected override string Title { get { return "分类资金流向"; } }

        protected override IList<KeyValuePair<string, float>> GetItems()
        {
            KMinedRealTimeData data = SED.KMinedRealTimeDataList[Data.SecurityExchange, Data.SecurityID];
            return new KeyValuePair<string, float>[] {
                new KeyValuePair<string, float>("主力买入", data.MainBuyMoney),
                new KeyValuePair<string, float>("主力卖出", -data.MainSellMoney),
                new KeyValuePair<string, float>("散户买入", data.SubsidiaryBuyMoney),
                new KeyValuePair<string, float>("散户卖出", -data.SubsidiarySellMoney),
            };
        }
    }

    /// <summary>
    /// 当日实时分类成交：主力、散户买入和卖出占成交的比例。
    /// </summary>
    public class CategoryTradeReal : CategoryBarsDiagram
    {
        protected override string Title { get { return "分类成交"; } }

        protected override IList<KeyValuePair<string, float>> GetItems()
        {
            // Rates are scaled by 100 here and FormatValue adds the percent sign, so 0.1234
            // becomes 12.34 and shows as 12.34%.
            KMinedRealTimeData data = SED.KMinedRealTimeDataList[Data.SecurityExchange, Data.SecurityID];
            return new KeyValuePair<string, float>[] {
                new KeyValuePair<string, float>("主力买", data.MainBuyRate * 100),
                new KeyValuePair<string, float>("主力卖", data.MainSellRate * 100),
                new KeyValuePair<string, float>("散户买", data.SubsidiaryBuyRate * 100),
                new KeyValuePair<string, float>("散户卖", data.SubsidiarySellRate * 100),
            };
        }

        protected override string FormatValue(float value)
        {
            return value.ToString("F2") + "%";
        }
    }

    public class TotalMoneyFlowRealView : StatusChart<TotalMoneyFlowReal>
    {
    }

    public class CategoryMoneyFlowRealView : StatusChart<CategoryMoneyFlowReal>
    {
    }

    public class CategoryTradeRealView : StatusChart<CategoryTradeReal>
    {
    }

    #endregion

    /// <summary>
    /// 热点板块：当前交易所各热点板块按数值从大到小排列，能放下几个画几个。
    /// </summary>
    public class HotPlateOrder : CategoryBarsDiagram
    {
        protected override string Title { get { return "热点板块"; } }

        protected override IList<KeyValuePair<string, float>> GetItems()
        {
            HotGroupData hotGroupData = Data.HotGroupData;
            List<HotGroupItem> groups = new List<HotGroupItem>();
            // A missing data object or item list gives an empty diagram.
            if (hotGroupData != null && hotGroupData.Items != null)
                groups.AddRange(hotGroupData.Items);
            // Sorted by Value, largest first. List.Sort is not stable, so groups with equal values
            // may come out in any order.
            groups.Sort(delegate(HotGroupItem a, HotGroupItem b) { return b.Value.CompareTo(a.Value); });
            // 每个板块至少占四个字的宽度
            int fit = Math.Max(1, (int)(Bounds.Width / Math.Max(1, Style.DefaultFont.Size * 5)));
            List<KeyValuePair<string, float>> items = new List<KeyValuePair<string, float>>();
            for (int i = 0; i < groups.Count && i < fit; i++)
            {
                items.Add(new KeyValuePair<string, float>(groups[i].GroupName, groups[i].Value));
            }
            return items;
        }
    }

    public class HotPlateOrderView : StatusChart<HotPlateOrder>
    {
    }

    /// <summary>
    /// 市场风向标：当前证券当日的成交与主力、散户资金，逐行列出。
    /// </summary>
    public class MarketVaneReport : JBoundsDiagram
    {
        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            KMinedRealTimeData data = SED.KMinedRealTimeDataList[Data.SecurityExchange, Data.SecurityID];
            // Each net is computed once and used for both the value and its color, which GetColor
            // gives by comparing the net with 0.
            float net = data.FlowInValue - data.FlowOutValue;
            float mainNet = data.MainBuyMoney - data.MainSellMoney;
            float subsidiaryNet = data.SubsidiaryBuyMoney - data.SubsidiarySellMoney;
            // Each row holds a label, a value and a color, read back by column index in the loop
            // below.
            object[,] rows = new object[,] {
                { "成交额", data.TradeValue, Style.OtherColor },
                { "成交笔数", data.TradedNumbers, Style.VolumnColor },
                { "资金流入", data.FlowInValue, Style.UpColor },
                { "资金流出", data.FlowOutValue, Style.DownColor },
                { "净流入", net, JStyleDraw.GetColor(net, 0) },
                { "主力买入", data.MainBuyMoney, Style.UpColor },
                { "主力卖出", data.MainSellMoney, Style.DownColor },
                { "主力净额", mainNet, JStyleDraw.GetColor(mainNet, 0) },
                { "散户买入", data.SubsidiaryBuyMoney, Style.UpColor },
                { "散户卖出", data.SubsidiarySellMoney, Style.DownColor },
                { "散户净额", subsidiaryNet, JStyleDraw.GetColor(subsidiaryNet, 0) },
            };
            DrawString("市场风向标", bounds.X + bounds.Width / 2, bounds.Y + Style.RowHeight / 2f, StringAlignment.Center, Style.TitleColor, Style.DefaultFont, g);
            // The title fills the first row, and the list starts at the centre of the second. Rows
            // stop once y reaches the bottom, so a short area shows only the first ones.
            float y = bounds.Y + Style.RowHeight * 1.5f;
            for (int i = 0; i < rows.GetLength(0) && y < bounds.Bottom; i++)
            {
                DrawString((string)rows[i, 0], bounds.X + Style.TextSpace, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                DrawString(JStyleDraw.FormatAmount((float)rows[i, 1]), bounds.Right - Style.TextSpace, y, StringAlignment.Far, (Color)rows[i, 2], Style.DefaultFont, g);
                // A dotted rule is drawn at each row's lower edge.
                DrawHLine(y + Style.RowHeight / 2f, bounds.X, bounds.Right, 1, Style.ForeColor, DashStyle.Dot, g);
                y += Style.RowHeight;
            }
        }
    }

    public class MarketVaneReportView : JStyleChart<MarketVaneReport>
    {
    }
}
