/*
 * Holds decoded quote responses and two parsers for ranking bodies. These include per-exchange
 * lists of static, financial and bonus information with lookups by code, and per-security
 * transaction, price, cancel and ranking lists with their sort orders. Most classes build on
 * SecurityItemList, using its items array, Count, indexer, Sort and LoadItems. Lookups by code are
 * linear scans that return the first match; a missing code yields a default struct, an empty
 * object or null, depending on the class. MarketRanking and SingleSpecialRank read raw response
 * bodies whose records are laid out as in QuoteItems.cs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRITEZA.XTrend.Common;

// 行情应答的容器；条目结构见 QuoteItems.cs。
namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 一个交易所的证券静态信息（2号应答，也存于 Data\&lt;交易所&gt;\StaticInfo.db）
    /// </summary>
    [Serializable]
    public class SecurityStaticInfoList : SecurityItemList<SecurityStaticInfo>
    {
        private int prevTradeDate;

        /// <summary>
        /// 上一交易日(yyyyMMdd)
        /// </summary>
        public int PrevTradeDate
        {
            get { return prevTradeDate; }
            set { prevTradeDate = value; }
        }

        /// <summary>
        /// 按代码取静态信息；没有时为空条目
        /// </summary>
        public SecurityStaticInfo this[string securityID]
        {
            get
            {
                int i = IndexOf(securityID);
                // A missing code gives a default struct, with numeric fields 0, IsIndex false and
                // string fields null. Callers can only tell that apart from a real entry by
                // checking IndexOf first.
                return i >= 0 ? items[i] : new SecurityStaticInfo();
            }
        }

        public int IndexOf(string securityID)
        {
            // Linear scan using exact, case-sensitive string equality. If a code appears twice the
            // first match wins, and -1 means the code is absent.
            return Array.FindIndex(items, delegate(SecurityStaticInfo s) { return s.SecurityID == securityID; });
        }

        public List<string> SecurityIDs
        {
            // A new list is built on every read, so changing it does not change this table.
            get { return new List<string>(Array.ConvertAll<SecurityStaticInfo, string>(items, delegate(SecurityStaticInfo s) { return s.SecurityID; })); }
        }

        /// <summary>
        /// 符合条件的证券，按表中次序
        /// </summary>
        public List<SecurityData> FindSecurityList(Predicate<SecurityStaticInfo> match)
        {
            // Keeps the table order. Every result takes this list's SecurityExchange, because the
            // static records carry no exchange of their own.
            return new List<SecurityStaticInfo>(Array.FindAll(items, match)).ConvertAll<SecurityData>(
                delegate(SecurityStaticInfo s) { return new SecurityData(SecurityExchange, s.SecurityID); });
        }
    }

    /// <summary>
    /// 一个交易所的证券财务信息（3号应答，也存于 Data\&lt;交易所&gt;\FinanceInfo.db）
    /// </summary>
    [Serializable]
    public class SecurityFinancialInfoList : SecurityItemList<SecurityFinancialInfo>
    {
        /// <summary>
        /// 按代码取财务信息；没有时为空条目
        /// </summary>
        public SecurityFinancialInfo this[string securityID]
        {
            get
            {
                int i = Array.FindIndex(items, delegate(SecurityFinancialInfo s) { return s.SecurityID == securityID; });
                // As with the static-info indexer, a missing code yields a default struct.
                return i >= 0 ? items[i] : new SecurityFinancialInfo();
            }
        }
    }

    /// <summary>
    /// 一只证券的分红配股，按除权日升序
    /// </summary>
    [Serializable]
    public class StockBonus : SecurityItemList<BonusAndDividendItem>
    {
        /// <summary>
        /// 除权日不晚于 tradeDate 的最后一次分红配股的下标，没有时为 -1
        /// </summary>
        public int FindIndex(int tradeDate)
        {
            // Scans from the end, so with items in ascending ExDate order it returns the latest
            // event on or before tradeDate. Example: ExDates 100, 200 and 300 give index 1 for
            // tradeDate 250, index 2 for tradeDate 300 and -1 for tradeDate 50.
            return Array.FindLastIndex(items, delegate(BonusAndDividendItem b) { return b.ExDate <= tradeDate; });
        }
    }

    /// <summary>
    /// 一个交易所的分红配股（4号应答，也存于 Data\&lt;交易所&gt;\StockBonus.db）
    /// </summary>
    [Serializable]
    public class StockBonusList
    {
        private byte securityExchange;
        private int tradeDate;
        private List<StockBonus> items = new List<StockBonus>();

        public byte SecurityExchange
        {
            get { return securityExchange; }
            set { securityExchange = value; }
        }

        public int TradeDate
        {
            get { return tradeDate; }
            set { tradeDate = value; }
        }

        public List<StockBonus> Items
        {
            get { return items; }
            // Null is replaced by an empty list, so Items is never null.
            set { items = value ?? new List<StockBonus>(); }
        }

        /// <summary>
        /// 按代码取分红配股；没有时为 null
        /// </summary>
        public StockBonus this[string securityID]
        {
            get { return items.Find(delegate(StockBonus b) { return b.SecurityID == securityID; }); }
        }
    }

    /// <summary>
    /// 指数概况（56、57号应答）
    /// </summary>
    public class IndexOverViewData : IExchange, ISecurity
    {
        private byte securityExchange;
        /// <summary>
        /// Starts as an empty string, not null.
        /// </summary>
        private string securityID = string.Empty;
        private float closeIndex;
        private float turnover;

        public byte SecurityExchange
        {
            get { return securityExchange; }
            set { securityExchange = value; }
        }

        public string SecurityID
        {
            get { return securityID; }
            set { securityID = value; }
        }

        public float CloseIndex
        {
            get { return closeIndex; }
            set { closeIndex = value; }
        }

        public float Turnover
        {
            get { return turnover; }
            set { turnover = value; }
        }
    }

    /// <summary>
    /// 逐笔成交（9号应答），按序号排列
    /// </summary>
    public class Transaction : SecurityItemList<TransactionItem>
    {
        public void Sort()
        {
            Sort(delegate(TransactionItem a, TransactionItem b) { return a.Index.CompareTo(b.Index); });
        }
    }

    /// <summary>
    /// 分价成交（16号应答），按价位排列
    /// </summary>
    public class PriceDetail : SecurityItemList<PriceDetailItem>
    {
        public void Sort()
        {
            Sort(delegate(PriceDetailItem a, PriceDetailItem b) { return a.Price.CompareTo(b.Price); });
        }

        /// <summary>
        /// 自第 index 项起的 count 项（超出范围的部分不取）
        /// </summary>
        public IList<PriceDetailItem> GetRangeItems(int index, int count)
        {
            List<PriceDetailItem> range = new List<PriceDetailItem>();
            // The start is clamped to 0 but the end stays at index + count, so a negative index
            // shortens the range. Index -2 with count 5 on 10 items gives items 0 to 2; index 8
            // with count 5 gives items 8 and 9; a count of 0 or less gives an empty list.
            for (int i = Math.Max(0, index); i < index + count && i < Count; i++)
            {
                range.Add(this[i]);
            }
            return range;
        }
    }

    /// <summary>
    /// 撤单流水（21号应答），按时间排列
    /// </summary>
    public class MarketCancelDetail : SecurityItemList<MarketCancelDetailItem>
    {
        public void Sort()
        {
            Sort(delegate(MarketCancelDetailItem a, MarketCancelDetailItem b) { return a.Time.CompareTo(b.Time); });
        }
    }

    /// <summary>
    /// 资金流向（22号应答）：每分钟的买入、卖出额
    /// </summary>
    public class NewBuySellDetail : SecurityItemList<NewBuySellDetailItem>
    {
    }

    /// <summary>
    /// 行业排行（24号应答）
    /// </summary>
    public class IndustryRank : SecurityItemList<IndustryRankItem>
    {
    }

    /// <summary>
    /// 行业内股票排行（25号应答）
    /// </summary>
    public class IndustryShareRank : SecurityItemList<IndustryShareRankItem>
    {
        /// <summary>
        /// Starts as an empty string, not null.
        /// </summary>
        private string industryCode = string.Empty;

        public string IndustryCode
        {
            get { return industryCode; }
            set { industryCode = value; }
        }
    }

    /// <summary>
    /// 活跃股票（26号应答），按序号排列
    /// </summary>
    public class MarketActiveShare : SecurityItemList<MarketActiveShareItem>
    {
        private int activity;

        /// <summary>
        /// 请求的活跃度门槛
        /// </summary>
        public int Activity
        {
            get { return activity; }
            set { activity = value; }
        }

        public void Sort()
        {
            Sort(delegate(MarketActiveShareItem a, MarketActiveShareItem b) { return a.Index.CompareTo(b.Index); });
        }
    }

    /// <summary>
    /// 大单（27号应答）
    /// </summary>
    public class LargeOrder : SecurityItemList<LargeOrderItem>
    {
        private float tradedNumbers;

        /// <summary>
        /// 请求的大单门槛（成交量）
        /// </summary>
        public float TradedNumbers
        {
            get { return tradedNumbers; }
            set { tradedNumbers = value; }
        }
    }

    /// <summary>
    /// 大笔换手（28号应答），按序号排列
    /// </summary>
    public class HighRatePrompt : SecurityItemList<HighRatePromptItem>
    {
        private float minHandRate;

        /// <summary>
        /// 请求的最低换手率
        /// </summary>
        public float MinHandRate
        {
            get { return minHandRate; }
            set { minHandRate = value; }
        }

        public void Sort()
        {
            Sort(delegate(HighRatePromptItem a, HighRatePromptItem b) { return a.Index.CompareTo(b.Index); });
        }
    }

    /// <summary>
    /// 一种排名
    /// </summary>
    public class SingleRanking
    {
        private RankingType rankingType;
        private SingleRankingItem[] items = new SingleRankingItem[0];

        public RankingType RankingType
        {
            get { return rankingType; }
            set { rankingType = value; }
        }

        /// <summary>
        /// 排名名称（Const.RankingTypeList）
        /// </summary>
        public string RankingTypeLabel
        {
            // A type missing from Const.RankingTypeList gets an empty string instead of an
            // exception.
            get { return Const.RankingTypeList.ContainsKey(rankingType) ? Const.RankingTypeList[rankingType] : string.Empty; }
        }

        public SingleRankingItem[] Items
        {
            get { return items; }
            // Null becomes an empty array, so Items is never null.
            set { items = value ?? new SingleRankingItem[0]; }
        }
    }

    /// <summary>
    /// 市场排行（12号应答）。应答体：交易所 1字节、证券子类 1字节、排名数 int，
    /// 每个排名为 RankingType 1字节、条数 int、各条 SingleRankingItem。
    /// </summary>
    public class MarketRanking
    {
        private byte securityExchange;
        private byte securitySubType;
        private List<SingleRanking> rankings = new List<SingleRanking>();

        public byte SecurityExchange
        {
            get { return securityExchange; }
        }

        public byte SecuritySubType
        {
            get { return securitySubType; }
        }

        /// <summary>
        /// 该种排名；应答中没有时为空排名
        /// </summary>
        public SingleRanking this[RankingType rankingType]
        {
            get
            {
                // A type absent from the last Load gets a new empty ranking on each call. That
                // ranking is not added to rankings, so it does not persist.
                SingleRanking r = rankings.Find(delegate(SingleRanking s) { return s.RankingType == rankingType; });
                if (r == null)
                {
                    r = new SingleRanking();
                    r.RankingType = rankingType;
                }
                return r;
            }
        }

        public void Load(byte[] body)
        {
            securityExchange = body[0];
            securitySubType = body[1];
            int n = BitConverter.ToInt32(body, 2);
            int index = 6;
            // Previous rankings are dropped before parsing, so each Load replaces the whole set
            // rather than merging into it.
            rankings.Clear();
            for (int i = 0; i < n; i++)
            {
                SingleRanking r = new SingleRanking();
                r.RankingType = (RankingType)body[index];
                int count = BitConverter.ToInt32(body, index + 1);
                // Skips the 1-byte type and the 4-byte count, so index points at the first item.
                index += 5;
                r.Items = Common.GetObjects<SingleRankingItem>(body, index, count);
                // Advances by count times the marshalled size of SingleRankingItem, which is 24
                // bytes. With the first ranking's header at 6 and 3 items, the items span bytes 11
                // to 82 and the next header starts at 83.
                index += count * System.Runtime.InteropServices.Marshal.SizeOf(typeof(SingleRankingItem));
                rankings.Add(r);
            }
        }
    }

    /// <summary>
    /// 一种特大排名（29号应答）。应答体：交易所 1字节、SpecialRankType 1字节、条数 int、各条 SingleSpecialRankItem。
    /// </summary>
    public class SingleSpecialRank : SecurityItemList<SingleSpecialRankItem>
    {
        private SpecialRankType rankingType;

        public SpecialRankType RankingType
        {
            get { return rankingType; }
            set { rankingType = value; }
        }

        public override void Load(byte[] body)
        {
            SecurityExchange = body[0];
            rankingType = (SpecialRankType)body[1];
            // Items start after the exchange and rank-type bytes. The inherited LoadItems reads
            // from byte 2 onward, and index is passed to it by reference.
            int index = 2;
            LoadItems(body, ref index);
        }
    }
}
