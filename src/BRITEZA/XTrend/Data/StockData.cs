/*
 * Holds the market data for one security on one exchange. The constructor binds it to an exchange
 * byte and a JData object, and it creates one empty container for each kind of data: quotes,
 * minute and K-line series, rankings, order statistics and mined values. Callers fill these
 * containers through the properties. The Current... accessors read the entry for jdata.SecurityID;
 * lists keyed by exchange also use the stored exchange byte. Minute data comes from two places: a
 * live queue for today, and a sorted history keyed by an int time. CurrentMinuteData chooses
 * between them by comparing the time it is given with MarketOverview.OrigDate.
 */
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// Every container field below starts non-null. jdata is the exception, and gets its value only
    /// from the constructor. So a getter can return null only after a setter without a null check
    /// has been given null.
    /// </summary>
    public class StockData
    {
        /// <summary>
        /// Assigned only in the constructor. It is the first key when looking up entries in the
        /// lists keyed by exchange, such as marketDataList, indexDataList, minuteDataList and
        /// kDataList.
        /// </summary>
        private byte securityExchange = 0;
        // 数据部分
        private float floatShareQty = 0.0F;  // 总流通股本

        /// <summary>
        /// Supplies SecurityID to every Current... lookup and to CurrentMinuteData. It stays null
        /// unless the constructor receives a non-null value, and in that case those lookups throw
        /// NullReferenceException.
        /// </summary>
        private JData jdata = null;
        /// <summary>
        /// CurrentMinuteData reads OrigDate from this object to decide whether a request is for
        /// today's live minute data or for a history entry.
        /// </summary>
        private MarketOverview marketOverview = new MarketOverview();
        private SecurityStaticInfoList staticInfoList = new SecurityStaticInfoList();
        private SecurityFinancialInfoList financeInfoList = new SecurityFinancialInfoList();

        private SecurityDataList<IndexNowData> indexDataList = new SecurityDataList<IndexNowData>();
        private SecurityDataList<IndexOverViewData> indexOverViewList = new SecurityDataList<IndexOverViewData>();

        private SecurityDataList<MarketData> marketDataList = new SecurityDataList<MarketData>();

        /// <summary>
        /// Today's minute data is looked up here by exchange and security id. Other days are kept
        /// separately in historyMinuteDataList, keyed by the same int time value that
        /// CurrentMinuteData receives.
        /// </summary>
        private SecurityDataQueue<MinuteData> minuteDataList = new SecurityDataQueue<MinuteData>();
        // 历史分时数据
        private SortedList<int, MinuteData> historyMinuteDataList = new SortedList<int, MinuteData>(16);

        private Transaction transaction = new Transaction();
        private PriceDetail priceDetail = new PriceDetail();

        private SecurityDataQueue<KData> kDataList = new SecurityDataQueue<KData>();

        private StockBonusList stockBonusList = new StockBonusList();

        private MarketRanking marketRanking = new MarketRanking();

        private TopViewDataQueue<AreaBigTypeStatData> areaBigTypeStatDataList = new TopViewDataQueue<AreaBigTypeStatData>();
        private TopViewDataQueue<AreaTypeStatData> areaTypeStatDataList = new TopViewDataQueue<AreaTypeStatData>();
        private TopViewDataQueue<HolderTypeStatData> holderTypeStatList = new TopViewDataQueue<HolderTypeStatData>();
        private TopViewDataQueue<StockTopViewDataData> stockTopViewDataList = new TopViewDataQueue<StockTopViewDataData>();

        /// <summary>
        /// These three index queues are built with the argument 2, while the stock top-view queues
        /// above use the parameterless constructor.
        /// </summary>
        private TopViewDataQueue<IndexAreaTypeStatData> indexAreaTypeStatDataList = new TopViewDataQueue<IndexAreaTypeStatData>(2);
        private TopViewDataQueue<IndexHolderTypeStatData> indexHolderTypeStatDataList = new TopViewDataQueue<IndexHolderTypeStatData>(2);
        private TopViewDataQueue<IndexTopViewDataData> indexTioViewDataList = new TopViewDataQueue<IndexTopViewDataData>(2);


        private MarketCancelDetail marketCancelDetail = new MarketCancelDetail();
        private NewBuySellDetail newBuySellDetail = new NewBuySellDetail();

        private SecurityDataQueue<DelegateDetail> delegateDetailList = new SecurityDataQueue<DelegateDetail>();

        private IndustryRank industryRank = new IndustryRank();
        private IndustryShareRank industryShareRank = new IndustryShareRank();

        private MarketActiveShare marketActiveShare = new MarketActiveShare();

        private LargeOrder largeOrder = new LargeOrder();

        private HighRatePrompt highRatePrompt = new HighRatePrompt();

        private SpecialRank specialRank = new SpecialRank();

        private TransactionShares transactionShares = new TransactionShares();
        /// <summary>
        /// Has the same type as transactionShares but is a separate instance. Data stored in one
        /// does not appear in the other.
        /// </summary>
        private TransactionShares tradingSally = new TransactionShares();

        private SecurityDataQueue<MinuteBuyAveragePrice> minuteBuyAveragePriceList = new SecurityDataQueue<MinuteBuyAveragePrice>();

        private MinuteSellAveragePrice minuteSellAveragePrice = new MinuteSellAveragePrice();

        private MinuteNewDelegate minuteNewDelegate = new MinuteNewDelegate();

        private MinuteBuySell minuteBuySell = new MinuteBuySell();

        private HistoryHandRate historyHandRate = new HistoryHandRate();

        private HistoryBuySell historyBuySell = new HistoryBuySell();

        private HistroyTLJOrder histroyTLJOrder = new HistroyTLJOrder();

        private HistoryLargeOrder historyLargeOrder = new HistoryLargeOrder();

        private CurrentChipDistribute currentChipDistribute = new CurrentChipDistribute();

        private CurrentDayShareStatistics currentDayShareStatistics = new CurrentDayShareStatistics();

        private CurrentDayShareLargeOrder currentDayShareLargeOrder = new CurrentDayShareLargeOrder();

        private CurrentDayShareCanceledStatistics currentDayShareCanceledStatistics = new CurrentDayShareCanceledStatistics();

        private FiveDayShareLargeOrder fiveDayShareLargeOrder = new FiveDayShareLargeOrder();

        private FiveDayShareTLJOrder fiveDayShareTLJOrder = new FiveDayShareTLJOrder();

        private MarketLargeBuy marketLargeBuy = new MarketLargeBuy();

        private MarketLargeSell marketLargeSell = new MarketLargeSell();

        private MarketCancelBuyLargeOrder marketCancelBuyLargeOrder = new MarketCancelBuyLargeOrder();

        private MarketCancelSellLargeOrder marketCancelSellLargeOrder = new MarketCancelSellLargeOrder();

        private MarketTLJOrderRank marketTLJOrderRank = new MarketTLJOrderRank();

        private MinuteBuyTotal minuteBuyTotal = new MinuteBuyTotal();

        private MinuteSellTotal minuteSellTotal = new MinuteSellTotal();

        private SecurityDataList<MinuteMinedData> minuteMinedDataList = new SecurityDataList<MinuteMinedData>();

        private SecurityDataList<KMinedRealTimeData> kMinedRealTimeDataList = new SecurityDataList<KMinedRealTimeData>();

        private SecurityDataQueue<KMinedData> kMinedDataList = new SecurityDataQueue<KMinedData>();

        private SecurityDataList<KMinedValueData> kMinedValueDataList = new SecurityDataList<KMinedValueData>();

        /// <summary>
        /// Neither this flag nor CalcSelectedKminedValueLockObj is read or written inside this
        /// class. Any coordination around selectedKMinedValueDataList is left to callers, and a
        /// plain bool field gives no memory-ordering guarantee between threads by itself.
        /// </summary>
        public bool IsCalcingSelectedKminedvalueData = false;

        public object CalcSelectedKminedValueLockObj = new object();

        private SecurityDataList<KMinedValueData> selectedKMinedValueDataList = new SecurityDataList<KMinedValueData>();

        private SecurityDataList<KMinedVolumeIntervalData> kMinedVolumeIntervalDataList = new SecurityDataList<KMinedVolumeIntervalData>();

        private SecurityDataList<KMinedVolumeData> kMinedVolumeDataList = new SecurityDataList<KMinedVolumeData>();


        /// <summary>
        /// Stores both arguments without validation. Nothing else is computed here, because every
        /// container already has its initial value from its field initializer.
        /// </summary>
        public StockData(byte securityExchange, JData jdata)
        {
            this.securityExchange = securityExchange;
            this.jdata = jdata;
        }

        public byte SecurityExchange { get { return securityExchange; } }

        /// <summary>
        /// Computed lazily. While the cached value is zero or negative, each read sums
        /// PublicFloatShareQty over every item in FinanceInfoList and caches the total. Example:
        /// with two items holding 1.5e8 and 2.5e8, the first read returns 4e8, and later reads
        /// return 4e8 without summing again. An empty list leaves the sum at 0, so the sum is
        /// redone on every read. Assigning zero or a negative value forces a new sum on the next
        /// read.
        /// </summary>
        public float FloatShareQty
        {
            get
            {
                if (floatShareQty <= 0)
                {

                    // Resets to zero before summing. Without this, a negative cached value would
                    // be added into the new total.
                    floatShareQty = 0;
                    // Sums the whole list, not only the entry for jdata.SecurityID. The result
                    // therefore covers every financial record currently loaded into
                    // FinanceInfoList.
                    foreach (SecurityFinancialInfo sfi in this.FinanceInfoList.Items)
                    {
                        floatShareQty += sfi.PublicFloatShareQty;
                    }

                }
                return floatShareQty;
            }
            set { floatShareQty = value; }
        }

        /// <summary>
        /// This setter accepts null, unlike StaticInfoList. CurrentMinuteData dereferences this
        /// object, so it must be non-null whenever that method runs.
        /// </summary>
        public MarketOverview MarketOverview
        {
            get { return marketOverview; }
            set { marketOverview = value; }
        }

        public SecurityStaticInfoList StaticInfoList
        {
            get { return staticInfoList; }
            set
            {
                // A null assignment is ignored and the previous list is kept. As a result,
                // CurrentStaticInfo always has a list to index into.
                if (value != null)
                {
                    staticInfoList = value;
                }
            }
        }

        public SecurityFinancialInfoList FinanceInfoList
        {
            get { return financeInfoList; }
            set
            {
                // A null assignment is ignored, for the same reason: CurrentFinanceInfo and the
                // FloatShareQty sum both rely on a list being present.
                if (value != null)
                {
                    financeInfoList = value;
                }
            }
        }



        /// <summary>
        /// There is no setter, so callers update the existing instance in place. CurrentMarketData
        /// always reads from this same object.
        /// </summary>
        public SecurityDataList<MarketData> MarketDataList { get { return marketDataList; } }

        public SecurityDataList<IndexNowData> IndexDataList { get { return indexDataList; } }

        /// <summary>
        /// Like StaticInfoList and FinanceInfoList, this setter ignores null and keeps the old
        /// list.
        /// </summary>
        public SecurityDataList<IndexOverViewData> IndexOverViewDataList { get { return indexOverViewList; } set { if (value != null) indexOverViewList = value; } }

        public SecurityDataQueue<MinuteData> MinuteDataList { get { return minuteDataList; } }

        /// <summary>
        /// This setter and most of the single-object setters below store whatever they are given,
        /// including null. Only StaticInfoList, FinanceInfoList, IndexOverViewDataList,
        /// StockBonusList and MarketRanking refuse null.
        /// </summary>
        public Transaction Transaction
        {
            get { return transaction; }
            set { transaction = value; }
        }

        public PriceDetail PriceDetail
        {
            get { return priceDetail; }
            set { priceDetail = value; }
        }

        /// <summary>
        /// There is no setter. CurrentKData indexes this same queue by exchange and security id.
        /// </summary>
        public SecurityDataQueue<KData> KDataList { get { return kDataList; } }

        public StockBonusList StockBonusList
        {
            get { return stockBonusList; }
            set
            {
                // A null assignment is ignored and the existing bonus list is kept.
                if (value != null)
                {
                    stockBonusList = value;
                }
            }
        }

        public MarketRanking MarketRanking
        {
            get { return marketRanking; }
            set
            {
                // A null assignment is ignored and the existing ranking object is kept.
                if (value != null)
                {
                    marketRanking = value;
                }
            }
        }

        /// <summary>
        /// The top-view queues have getters only. They are filled in place and are never replaced
        /// from outside.
        /// </summary>
        public TopViewDataQueue<AreaBigTypeStatData> AreaBigTypeStatDataList { get { return areaBigTypeStatDataList; }}
        public TopViewDataQueue<AreaTypeStatData> AreaTypeStatDataList { get { return areaTypeStatDataList; } }
        public TopViewDataQueue<HolderTypeStatData> HolderTypeStatDataList { get { return holderTypeStatList; } }
        public TopViewDataQueue<StockTopViewDataData> StockTopViewDataList { get { return stockTopViewDataList; } }

        public TopViewDataQueue<IndexAreaTypeStatData> IndexAreaTypeStatDataList { get { return indexAreaTypeStatDataList; } }
        public TopViewDataQueue<IndexHolderTypeStatData> IndexHolderTypeStatDataList { get { return indexHolderTypeStatDataList; } }
        public TopViewDataQueue<IndexTopViewDataData> IndexTopViewDataList { get { return indexTioViewDataList; } }

        public MarketCancelDetail MarketCancelDetail
        {
            get { return marketCancelDetail; }
            set { marketCancelDetail = value; }
        }

        public NewBuySellDetail NewBuySellDetail
        {
            get { return newBuySellDetail; }
            set { newBuySellDetail = value; }
        }

        /// <summary>
        /// There is no setter, so the delegate-detail queue is shared by every caller for the life
        /// of this object.
        /// </summary>
        public SecurityDataQueue<DelegateDetail> DelegateDetailList { get { return delegateDetailList; } }


        public IndustryRank IndustryRank
        {
            get { return industryRank; }
            set { industryRank = value; }
        }

        public IndustryShareRank IndustryShareRank
        {
            get { return industryShareRank; }
            set { industryShareRank = value; }
        }

        public MarketActiveShare MarketActiveShare
        {
            get { return marketActiveShare; }
            set { marketActiveShare = value; }
        }

        public LargeOrder LargeOrder
        {
            get { return largeOrder; }
            set { largeOrder = value; }
        }

        public HighRatePrompt HighRatePrompt
        {
            get { return highRatePrompt; }
            set { highRatePrompt = value; }
        }

        public SpecialRank SpecialRank
        {
            get { return specialRank; }
            set { specialRank = value; }
        }

        public TransactionShares TransactionShares
        {
            get { return transactionShares; }
            set { transactionShares = value; }
        }

        /// <summary>
        /// Returns tradingSally, not transactionShares, even though both properties have the type
        /// TransactionShares.
        /// </summary>
        public TransactionShares TradingSally
        {
            get { return tradingSally; }
            set { tradingSally = value; }
        }

        /// <summary>
        /// Minute buy-average prices are kept in a queue with a getter only. The sell side, below,
        /// is a single replaceable object.
        /// </summary>
        public SecurityDataQueue<MinuteBuyAveragePrice> MinuteBuyAveragePriceList { get { return minuteBuyAveragePriceList; } }

        public MinuteSellAveragePrice MinuteSellAveragePrice
        {
            get { return minuteSellAveragePrice; }
            set { minuteSellAveragePrice = value; }
        }

        public MinuteNewDelegate MinuteNewDelegate
        {
            get { return minuteNewDelegate; }
            set { minuteNewDelegate = value; }
        }

        public MinuteBuySell MinuteBuySell
        {
            get { return minuteBuySell; }
            set { minuteBuySell = value; }
        }

        public HistoryHandRate HistoryHandRate
        {
            get { return historyHandRate; }
            set { historyHandRate = value; }
        }

        public HistoryBuySell HistoryBuySell
        {
            get { return historyBuySell; }
            set { historyBuySell = value; }
        }

        public HistroyTLJOrder HistroyTLJOrder
        {
            get { return histroyTLJOrder; }
            set { histroyTLJOrder = value; }
        }

        public HistoryLargeOrder HistoryLargeOrder
        {
            get { return historyLargeOrder; }
            set { historyLargeOrder = value; }
        }

        public CurrentChipDistribute CurrentChipDistribute
        {
            get { return currentChipDistribute; }
            set { currentChipDistribute = value; }
        }

        public CurrentDayShareStatistics CurrentDayShareStatistics
        {
            get { return currentDayShareStatistics; }
            set { currentDayShareStatistics = value; }
        }

        public CurrentDayShareLargeOrder CurrentDayShareLargeOrder
        {
            get { return currentDayShareLargeOrder; }
            set { currentDayShareLargeOrder = value; }
        }

        public CurrentDayShareCanceledStatistics CurrentDayShareCanceledStatistics
        {
            get { return currentDayShareCanceledStatistics; }
            set { currentDayShareCanceledStatistics = value; }
        }

        public FiveDayShareLargeOrder FiveDayShareLargeOrder
        {
            get { return fiveDayShareLargeOrder; }
            set { fiveDayShareLargeOrder = value; }
        }

        public FiveDayShareTLJOrder FiveDayShareTLJOrder
        {
            get { return fiveDayShareTLJOrder; }
            set { fiveDayShareTLJOrder = value; }
        }

        public MarketLargeBuy MarketLargeBuy
        {
            get { return marketLargeBuy; }
            set { marketLargeBuy = value; }
        }

        public MarketLargeSell MarketLargeSell
        {
            get { return marketLargeSell; }
            set { marketLargeSell = value; }
        }

        public MarketCancelBuyLargeOrder MarketCancelBuyLargeOrder
        {
            get { return marketCancelBuyLargeOrder; }
            set { marketCancelBuyLargeOrder = value; }
        }

        public MarketCancelSellLargeOrder MarketCancelSellLargeOrder
        {
            get { return marketCancelSellLargeOrder; }
            set { marketCancelSellLargeOrder = value; }
        }

        public MarketTLJOrderRank MarketTLJOrderRank
        {
            get { return marketTLJOrderRank; }
            set { marketTLJOrderRank = value; }
        }

        public MinuteBuyTotal MinuteBuyTotal
        {
            get { return minuteBuyTotal; }
            set { minuteBuyTotal = value; }
        }

        public MinuteSellTotal MinuteSellTotal
        {
            get { return minuteSellTotal; }
            set { minuteSellTotal = value; }
        }

        public SecurityDataList<MinuteMinedData> MinuteMinedDataList { get { return minuteMinedDataList; } }

        //kline
        public SecurityDataList<KMinedRealTimeData> KMinedRealTimeDataList { get { return kMinedRealTimeDataList; } }

        /// <summary>
        /// Exposes kMinedDataList with no setter, the same as the other queue properties.
        /// </summary>
        public SecurityDataQueue<KMinedData> kmineddatalist { get { return kMinedDataList; } }

        public SecurityDataList<KMinedValueData> KMinedValueDataList { get { return kMinedValueDataList; } }

        /// <summary>
        /// This setter has no null check and does not take CalcSelectedKminedValueLockObj. A caller
        /// still iterating the previous instance keeps working on that old list after it is
        /// replaced here.
        /// </summary>
        public SecurityDataList<KMinedValueData> SelectedKMinedValueDataList { get { return selectedKMinedValueDataList; } set { selectedKMinedValueDataList = value; } }

        public SecurityDataList<KMinedVolumeIntervalData> KMinedVolumeIntervalDataList { get { return kMinedVolumeIntervalDataList; } }

        /// <summary>
        /// There is no setter. This list, like the other mined-data lists, is filled in place.
        /// </summary>
        public SecurityDataList<KMinedVolumeData> KMinedVolumeDataList { get { return kMinedVolumeDataList; } }

        /// <summary>
        /// 当前静态信息
        /// </summary>
        public SecurityStaticInfo CurrentStaticInfo { get { return this.staticInfoList[jdata.SecurityID]; } }

        /// <summary>
        /// 当前财务信息
        /// </summary>
        public SecurityFinancialInfo CurrentFinanceInfo { get { return this.financeInfoList[jdata.SecurityID]; } }

        /// <summary>
        /// 当前行情信息 
        /// </summary>
        public MarketData CurrentMarketData { get { return this.marketDataList[this.SecurityExchange, jdata.SecurityID]; } }

        /// <summary>
        /// 当前指数数据
        /// </summary>
        public IndexNowData CurrentIndexData { get { return this.indexDataList[this.SecurityExchange, jdata.SecurityID]; } }

        /// <summary>
        /// 当前分时数据
        /// <param name="time">需要获取的分时数据的时间，如果为0，获取当前的分时数据</param>
        /// </summary>
        public MinuteData CurrentMinuteData(int time)
        {
            // Returns live data when time is 0 or equals OrigDate. Example: if OrigDate is 5, then
            // both CurrentMinuteData(0) and CurrentMinuteData(5) return the live queue entry, even
            // if a history entry for 5 was added.
            if (time == 0 || time == marketOverview.OrigDate)
            {
                // Looks up the live entry by exchange byte and jdata.SecurityID.
                return minuteDataList[this.SecurityExchange, jdata.SecurityID];
            }
            else
            {
                // ContainsKey is checked first so that a missing time does not reach the
                // SortedList indexer, which would throw KeyNotFoundException.
                if (historyMinuteDataList.ContainsKey(time))
                {
                    return historyMinuteDataList[time];
                }
                else
                {
                    // Returns a new, unstored MinuteData for an unknown time instead of null.
                    // Changes a caller makes to it are lost, and each call returns a different
                    // instance.
                    return new MinuteData();
                }
            }
        }

        /// <summary>
        /// 添加历史分时数据
        /// </summary>
        /// <param name="time">时间</param>
        /// <param name="md">历史分时数据</param>
        public void AddHistoryMinuteData(int time, MinuteData md)
        {
            // The Remove before Add lets a repeated time replace the stored entry. SortedList.Add
            // throws ArgumentException for a duplicate key, and Remove on a missing key just
            // returns false. Example: adding time 3 twice keeps the second MinuteData. Keys stay
            // in ascending order.
            historyMinuteDataList.Remove(time);
            historyMinuteDataList.Add(time, md);
        }

        /// <summary>
        /// 清除除了当天的历史分时数据 
        /// </summary>
        public void ClearHistoryData()
        {
            // Empties only the history list and leaves minuteDataList untouched. After this,
            // CurrentMinuteData(0) still returns live data, and any other time returns an empty
            // new MinuteData.
            historyMinuteDataList.Clear();
        }

        /// <summary>
        /// 当前K线数据
        /// </summary>
        public KData CurrentKData { get { return this.kDataList[this.SecurityExchange, jdata.SecurityID]; } }
    }
}
