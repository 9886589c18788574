using System;
using System.Collections.Generic;

// Level-2 统计类应答。除另有说明外，Load 读的应答体为：交易所 1字节、证券代码 12字节(UTF-16)、
// Offset int、条数 int、各条（见 SecurityItemList.Load 与 QuoteItems.cs）。
namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 委比委量（23号应答）：每分钟的委买量(BuyValue)、委卖量(SellValue)
    /// </summary>
    public class DelegateDetail : SecurityItemList<MinuteBuySellItem>
    {
    }

    /// <summary>
    /// 分时委买均价（32号应答）
    /// </summary>
    public class MinuteBuyAveragePrice : SecurityItemList<MinuteValueItem>
    {
    }

    /// <summary>
    /// 分时委卖均价（33号）
    /// </summary>
    public class MinuteSellAveragePrice : SecurityItemList<MinuteValueItem>
    {
    }

    /// <summary>
    /// 分时委买总量（51号）
    /// </summary>
    public class MinuteBuyTotal : SecurityItemList<MinuteValueItem>
    {
    }

    /// <summary>
    /// 分时委卖总量（52号）
    /// </summary>
    public class MinuteSellTotal : SecurityItemList<MinuteValueItem>
    {
    }

    /// <summary>
    /// 日内新增委托流向（34号应答）：每分钟新增的委买、委卖量
    /// </summary>
    public class MinuteNewDelegate : SecurityItemList<MinuteBuySellItem>
    {
    }

    /// <summary>
    /// 日内资金净流入（21号应答）：每分钟的买入、卖出额
    /// </summary>
    public class MinuteBuySell : SecurityItemList<MinuteBuySellItem>
    {
    }

    /// <summary>
    /// 当日筹码分布（40号应答）：各价位的成交量
    /// </summary>
    public class CurrentChipDistribute : SecurityItemList<PriceVolumeItem>
    {
    }

    /// <summary>
    /// 五日大单买卖额（44号应答）
    /// </summary>
    public class FiveDayShareLargeOrder : SecurityItemList<DateBuySellItem>
    {
    }

    /// <summary>
    /// 五日拖拉机单买卖额（45号应答）
    /// </summary>
    public class FiveDayShareTLJOrder : SecurityItemList<DateBuySellItem>
    {
    }

    /// <summary>
    /// 历史换手率（后台 Level2 历史数据，Load 格式同上）
    /// </summary>
    public class HistoryHandRate : SecurityItemList<DateValueItem>
    {
    }

    /// <summary>
    /// 历史内外盘买卖额
    /// </summary>
    public class HistoryBuySell : SecurityItemList<DateBuySellItem>
    {
    }

    /// <summary>
    /// 历史拖拉机单买卖额
    /// </summary>
    public class HistroyTLJOrder : SecurityItemList<DateBuySellItem>
    {
    }

    /// <summary>
    /// 历史大单买卖额
    /// </summary>
    public class HistoryLargeOrder : SecurityItemList<DateBuySellItem>
    {
    }

    /// <summary>
    /// 全市场个股排名（46～50号应答）。应答体：统计天数 int、条数 int、各条 SecurityValueItem。
    /// </summary>
    public class MarketValueRank : SecurityItemList<SecurityValueItem>
    {
        private int dayCount;

        public int DayCount
        {
            get { return dayCount; }
            set { dayCount = value; }
        }

        public override void Load(byte[] body)
        {
            dayCount = BitConverter.ToInt32(body, 0);
            int index = 4;
            LoadItems(body, ref index);
        }
    }

    /// <summary>
    /// 全市场个股大单净买入（46号）
    /// </summary>
    public class MarketLargeBuy : MarketValueRank
    {
    }

    /// <summary>
    /// 全市场个股大单净卖出（47号）
    /// </summary>
    public class MarketLargeSell : MarketValueRank
    {
    }

    /// <summary>
    /// 全市场撤买大单（48号）
    /// </summary>
    public class MarketCancelBuyLargeOrder : MarketValueRank
    {
    }

    /// <summary>
    /// 全市场撤卖大单（49号）
    /// </summary>
    public class MarketCancelSellLargeOrder : MarketValueRank
    {
    }

    /// <summary>
    /// 全市场历史大单排名（50号）
    /// </summary>
    public class MarketTLJOrderRank : MarketValueRank
    {
    }

    /// <summary>
    /// 一个交易所的热点板块（后台数据）。Load 读：交易所 1字节、TradeDate int、条数 int、各条 HotGroupItem。
    /// </summary>
    public class HotGroupData : SecurityItemList<HotGroupItem>
    {
        public override void Load(byte[] body)
        {
            SecurityExchange = body[0];
            TradeDate = BitConverter.ToInt32(body, 1);
            int index = 5;
            LoadItems(body, ref index);
        }
    }

    /// <summary>
    /// 各交易所的热点板块；没有时为空的热点板块
    /// </summary>
    public class HotGroup
    {
        private Dictionary<byte, HotGroupData> groups = new Dictionary<byte, HotGroupData>();

        public HotGroupData this[byte securityExchange]
        {
            get
            {
                HotGroupData data;
                if (!groups.TryGetValue(securityExchange, out data))
                {
                    data = new HotGroupData();
                    data.SecurityExchange = securityExchange;
                }
                return data;
            }
            set { groups[securityExchange] = value; }
        }
    }
}
