/*
 * Central table of constants and display labels: exchange codes, a map from minute slot to clock
 * time for one trading day, and dictionaries from ranking types, industry codes, stock states,
 * trade sides, big-deal sides and K-line periods to Chinese text, plus a colour palette. Each
 * table sits in a private static field. Its property builds the table on the first read that finds
 * it null or empty, and every later read returns that same instance. No call order is needed
 * because any read triggers the build, and GetIndustryNameByCode goes through DustryCodeList, so
 * it fills that table too.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// All members are static, and the class keeps no instance state, so an instance gives no
    /// access to anything extra.
    /// </summary>
    public class Const
    {       
        /// <summary>
        /// A fresh array on each read, so callers cannot alter the stored order.
        /// </summary>
        public static byte[] Exchanges
        {
            get
            {
                // SHA comes first and SZA second, so a loop over Exchanges visits exchange 1
                // before exchange 2; ExchangeOfUnknown is never included.
                return new byte[] { ExchangeOfSHA, ExchangeOfSZA };
            }
        }

        /// <summary>
        /// 沪深两市
        /// </summary>
        public const byte ExchangeOfSHA = 1;
        public const byte ExchangeOfSZA = 2;
        /// <summary>
        /// Zero is kept apart from both real exchange codes, so a default-initialized byte reads as
        /// unknown rather than as a market.
        /// </summary>
        public const byte ExchangeOfUnknown = 0;      

        /// <summary>
        /// 分钟图对应时间
        /// </summary>
        private static int[] rtMinTimes;
        /// <summary>
        /// Index is the minute slot of a 251-slot trading day, value is clock time as hhmm. Built
        /// on first read and cached.
        /// </summary>
        public static int[] RTMinTimes
        {
            get
            {
                // The table is built once and kept in the field, and the getter never returns
                // null; later reads get the same array, so writing into it changes the times every
                // caller sees.
                if (rtMinTimes == null)
                {
                    // Slots 0-9 give 915-924, 10-39 give 930-959, 40-99 give 1000-1059, 100-130
                    // give 1100-1130, 131-189 give 1301-1359, 190-249 give 1400-1459, and slot 250
                    // is 1500.
                    rtMinTimes = new int[251];

                    for (int i = 0; i < 251; i++)
                    {
                        // Offset 915 maps slot 0 to 915 and slot 9 to 924.
                        if (i < 10)
                        {
                            rtMinTimes[i] = i + 915;
                        }
                        else if (i < 40)
                        {
                            // Offset 920 jumps from 924 to 930 at slot 10, so 925 to 929 have no
                            // slot; slot 39 gives 959.
                            rtMinTimes[i] = i + 920;
                        }
                        else if (i < 100)
                        {
                            // Adding 960 instead of 920 skips the values 960 to 999, which are not
                            // valid hhmm minutes: slot 40 gives 1000 and slot 99 gives 1059.
                            rtMinTimes[i] = i + 960;
                        }
                        else if (i < 131)
                        {
                            // Offset 1000 turns slot 100 into 1100 and stops at slot 130 with
                            // 1130, the last morning minute in the table.
                            rtMinTimes[i] = i + 1000;
                        }
                        else if (i < 190)
                        {
                            // The jump to 1170 skips the midday gap: slot 131 gives 1301, so 1300
                            // itself has no slot, and slot 189 gives 1359.
                            rtMinTimes[i] = i + 1170;
                        }
                        else if (i < 250)
                        {
                            // Offset 1210 carries the hour over: slot 190 gives 1400 and slot 249
                            // gives 1459.
                            rtMinTimes[i] = i + 1210;
                        }
                        else
                        {
                            // Slot 250 is set directly, since i + 1210 would give 1460, which is
                            // not a valid time.
                            rtMinTimes[i] = 1500;
                        }
                    }                  
                }

                return rtMinTimes;
            }
        }   

        /// <summary>
        /// 自定义排名类型
        /// </summary>
        private static Dictionary<RankingType, string> rankingTypeList = new Dictionary<RankingType, string>();

        public static Dictionary<RankingType, String> RankingTypeList
        {
            get
            {
                // Filled lazily on first read while the dictionary is empty; unsynchronized, so
                // two threads filling at once can hit a duplicate-key exception.
                if (rankingTypeList.Count == 0)
                {
                    // Dictionary.Add throws on a repeated key, so each RankingType listed can
                    // appear only once; a RankingType not listed here has no label, and the
                    // indexer throws KeyNotFoundException for it.
                    rankingTypeList.Add(RankingType.TopRise, "今日涨幅排名");
                    rankingTypeList.Add(RankingType.TopCapital, "今日资金流向排名");
                    rankingTypeList.Add(RankingType.TopVolChange, "今日量比排名");
                    rankingTypeList.Add(RankingType.TopFall, "今日跌幅排名");
                    rankingTypeList.Add(RankingType.TopSwing, "今日振幅排名");
                    rankingTypeList.Add(RankingType.TopHandRate, "今日换手率排名");
                    rankingTypeList.Add(RankingType.Top5MinRise, "5分钟涨幅排名");
                    rankingTypeList.Add(RankingType.TopDealPrice, "今日成交价前排名");
                    rankingTypeList.Add(RankingType.TopOrderDiff, "今日委比前排名");
                    rankingTypeList.Add(RankingType.Top5MinFall, "5分钟跌幅排名");
                    rankingTypeList.Add(RankingType.LastDeal, "今日成交价后排名");
                    rankingTypeList.Add(RankingType.LastOrderDiff, "今日委比后排名");
                }

                return rankingTypeList;
            }
        }

        /// <summary>
        /// 行业分类
        /// </summary>
        private static Dictionary<String, String> industryCodeList = new Dictionary<String, String>();

        /// <summary>
        /// Returned dictionary is the shared instance, so callers that add or remove entries change
        /// it for everyone.
        /// </summary>
        public static Dictionary<String, String> DustryCodeList
        {
            get
            {
                // Keys use the default case-sensitive string comparer, so "c5" finds nothing. The
                // C group is split into two-character codes C0 to C9, while the other letters
                // stand alone.
                if (industryCodeList.Count == 0)
                {
                    industryCodeList.Add("A", "农、林、牧、渔业");
                    industryCodeList.Add("B", "采掘业");
                    industryCodeList.Add("C0", "食品、饮料");
                    industryCodeList.Add("C1", "纺织、服装、皮毛");
                    industryCodeList.Add("C2", "木材、家具");
                    industryCodeList.Add("C3", "造纸、印刷");
                    industryCodeList.Add("C4", "石油、化学、塑胶、塑料");
                    industryCodeList.Add("C5", "电子");
                    industryCodeList.Add("C6", "金属、非金属");
                    industryCodeList.Add("C7", "机械、设备、仪表");
                    industryCodeList.Add("C8", "医药、生物制品");
                    industryCodeList.Add("C9", "其他制造业");
                    industryCodeList.Add("D", "电力、煤气及水的生产和供应业");
                    industryCodeList.Add("E", "建筑业");
                    industryCodeList.Add("F", "交通运输、仓储业");
                    industryCodeList.Add("G", "信息技术业");
                    industryCodeList.Add("H", "批发和零售贸易");
                    industryCodeList.Add("I", "金融、保险业");
                    industryCodeList.Add("J", "房地产业");
                    industryCodeList.Add("K", "社会服务业");
                    industryCodeList.Add("L", "传播与文化产业");
                    industryCodeList.Add("M", "综合类");
                }

                return industryCodeList;
            }
        }

        /// <summary>
        /// 行业分类名简称
        /// </summary>
        private static Dictionary<String, String> industryCodeList_Simple = new Dictionary<String, String>();

        /// <summary>
        /// Same codes as DustryCodeList with shorter names; keep both key sets in step.
        /// </summary>
        public static Dictionary<String, String> DustryCodeList_Simple
        {
            get
            {
                // Built by the same pattern as DustryCodeList but in its own field, so each of the
                // two tables is filled independently on its own first read.
                if (industryCodeList_Simple.Count == 0)
                {
                    industryCodeList_Simple.Add("A", "农林牧渔");
                    industryCodeList_Simple.Add("B", "采掘业");
                    industryCodeList_Simple.Add("C0", "食品饮料");
                    industryCodeList_Simple.Add("C1", "纺织服装");
                    industryCodeList_Simple.Add("C2", "木材家具");
                    industryCodeList_Simple.Add("C3", "造纸印刷");
                    industryCodeList_Simple.Add("C4", "石油化工");
                    industryCodeList_Simple.Add("C5", "电子");
                    industryCodeList_Simple.Add("C6", "金属矿产");
                    industryCodeList_Simple.Add("C7", "机械仪表");
                    industryCodeList_Simple.Add("C8", "生物医药");
                    industryCodeList_Simple.Add("C9", "其他制造");
                    industryCodeList_Simple.Add("D", "煤水电");
                    industryCodeList_Simple.Add("E", "建筑业");
                    industryCodeList_Simple.Add("F", "交通运输");
                    industryCodeList_Simple.Add("G", "信息技术");
                    industryCodeList_Simple.Add("H", "批发零售");
                    industryCodeList_Simple.Add("I", "金融保险");
                    industryCodeList_Simple.Add("J", "房地产");
                    industryCodeList_Simple.Add("K", "社会服务");
                    industryCodeList_Simple.Add("L", "传播文化");
                    industryCodeList_Simple.Add("M", "综合类");
                }

                return industryCodeList_Simple;
            }
        }

        /// <summary>
        /// Unknown codes yield an empty string instead of throwing.
        /// </summary>
        public static string GetIndustryNameByCode(string key)
        {
            // Both ContainsKey and the indexer read the DustryCodeList property, so the first call
            // fills the table; a null key makes ContainsKey throw ArgumentNullException.
            return DustryCodeList.ContainsKey(key) ? DustryCodeList[key] : string.Empty;
        }        

        //证券状态
        private static Dictionary<StockStatus, String> stockStatusList = new Dictionary<StockStatus, String>();

        /// <summary>
        /// Private, so the status labels are reachable only from inside Const; each of the seven
        /// StockStatus values listed gets one label.
        /// </summary>
        private static Dictionary<StockStatus, String> StockStatusList
        {
            get
            {
                if (stockStatusList.Count == 0)
                {
                    stockStatusList.Add(StockStatus.Outer, "尚未上市");
                    stockStatusList.Add(StockStatus.Listed, "正常交易中");
                    stockStatusList.Add(StockStatus.Paused, "暂停交易");
                    stockStatusList.Add(StockStatus.Delisted, "已经退市");
                    stockStatusList.Add(StockStatus.Prelisting, "即将上市");
                    stockStatusList.Add(StockStatus.FirstDay, "首日上市");
                    stockStatusList.Add(StockStatus.Append, "增发上市");   
                }

                return stockStatusList;
            }
        }

        //交易类别
        private static Dictionary<char, String> tradeTypeList = new Dictionary<char, String>();

        private static Dictionary<char, String> TradeTypeList
        {
            get
            {
                // Keys are the trade-side characters 'S', 'E' and 'B'. Any other character is
                // absent, and reading it through the indexer throws KeyNotFoundException.
                if (tradeTypeList.Count == 0)
                {
                    // The sell entry has a leading space that the others lack; callers display it
                    // as is.
                    tradeTypeList.Add('S', " 卖盘成交");
                    tradeTypeList.Add('E', "平盘成交");
                    tradeTypeList.Add('B', "买盘成交");
                }

                return tradeTypeList;
            }
        }

        //大单交易
        private static Dictionary<char, String> bigDealList = new Dictionary<char, String>();

        private static Dictionary<char, String> BigDealList
        {
            get
            {
                // Only 'S' and 'B' are present. Unlike TradeTypeList there is no 'E' entry, so an
                // even trade has no big-deal label.
                if (bigDealList.Count == 0)
                {
                    bigDealList.Add('S', "大卖单");
                    bigDealList.Add('B', "大买单");
                }

                return bigDealList;
            }
        }

        //K线图周期
        private static Dictionary<KLineDatePeriods, String> kLineDatePeriodsList = new Dictionary<KLineDatePeriods, String>();

        public static Dictionary<KLineDatePeriods, String> KLineDatePeriodsList
        {
            get
            {
                // Covers calendar periods from day to year and intraday periods of 5 to 60
                // minutes, nine entries in all.
                if (kLineDatePeriodsList.Count == 0)
                {
                    kLineDatePeriodsList.Add(KLineDatePeriods.Day, "日");
                    kLineDatePeriodsList.Add(KLineDatePeriods.Week, "周");
                    kLineDatePeriodsList.Add(KLineDatePeriods.Month, "月");
                    kLineDatePeriodsList.Add(KLineDatePeriods.Year, "年");
                    kLineDatePeriodsList.Add(KLineDatePeriods.M5, "5分钟");
                    kLineDatePeriodsList.Add(KLineDatePeriods.M10, "10分钟");
                    kLineDatePeriodsList.Add(KLineDatePeriods.M15, "15分钟");
                    kLineDatePeriodsList.Add(KLineDatePeriods.M30, "30分钟");
                    kLineDatePeriodsList.Add(KLineDatePeriods.M60, "60分钟");
                }

                return kLineDatePeriodsList;
            }
        }

        /// <summary>
        /// 报价页面分割颜色的列表
        /// </summary>
        private static Color[] colors = new Color[] { 
           Color.Yellow, Color.Violet, Color.LimeGreen, Color.Blue, Color.Orange,Color.Teal, 
           Color.Turquoise, Color.Red, Color.Green, Color.Purple,Color.White, Color.WhiteSmoke};

        /// <summary>
        /// Returns the shared array itself; writing an element changes the colour for all users,
        /// including CCI's line colour at index 0.
        /// </summary>
        public static Color[] Colors
        {
            // Twelve entries at indexes 0 to 11; an index of 12 or above throws
            // IndexOutOfRangeException.
            get { return Const.colors; }
        }


    }   
}
