/*
 * Declares the fixed-size records that quote responses are decoded into. Each is a struct with
 * sequential layout, Pack = 1 and Unicode strings, written as auto-properties. Their backing
 * fields carry the marshalling attributes through the field: target, so the record bytes follow
 * property order. Records that carry an exchange byte and a code also implement IExchange and
 * ISecurity, so they can be handled generically by those two values.
 */
using System;
using System.Runtime.InteropServices;
using BRITEZA.XTrend.Common;

// 行情应答中的定长条目。全部按 Pack = 1 顺序排列、无填充；int/float 为小端 4 字节，
// short 2 字节，byte 1 字节，bool 1 字节，char 2 字节(UTF-16)；n 字符的字符串字段占 2n 字节
// UTF-16、以 \0 结尾补齐（最多存 n-1 个字符）。Common.GetBytes/GetObjects 按此编码与解码。
namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 证券静态信息（2号应答的条目），65字节：8字符串 SecurityID；16字符串 Symbol；
    /// InstrumentType(int) InstrumentType；bool IsIndex；
    /// float PrevClosePx；4字符串 IndustryCode。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SecurityStaticInfo
    {
        /// <summary>
        /// The code occupies bytes 0 to 15, and Symbol follows at bytes 16 to 47.
        /// </summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string SecurityID { get; set; }
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string Symbol { get; set; }
        /// <summary>
        /// Occupies bytes 48 to 51, with IsIndex following at byte 52.
        /// </summary>
        public InstrumentType InstrumentType { get; set; }
        /// <summary>
        /// U1 makes the bool one byte wide at offset 52. Without it, the marshaller would use a
        /// 4-byte BOOL, shifting every later field by 3 bytes and breaking the 65-byte size.
        /// </summary>
        [field: MarshalAs(UnmanagedType.U1)]
        public bool IsIndex { get; set; }
        /// <summary>
        /// Occupies bytes 53 to 56, and IndustryCode then fills bytes 57 to 64.
        /// </summary>
        public float PrevClosePx { get; set; }
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string IndustryCode { get; set; }
    }

    /// <summary>
    /// 证券财务信息（3号应答的条目），金额单位为元、股本单位为手（百股），72字节：8字符串 SecurityID；
    /// int ReportDate；float PublicFloatShareQty、
    /// OutStandingShares、TotalProperty、FlowProperty、
    /// AvgValuePerShare、MainIncoming、MainProfit、
    /// TotalProfit、NetProfit、TotalHolders、EarningPerShare、
    /// CurrentRatio、QuickMovingRatio。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SecurityFinancialInfo
    {
        /// <summary>
        /// The code occupies bytes 0 to 15 and ReportDate bytes 16 to 19. The thirteen floats fill
        /// bytes 20 to 71, giving 72 bytes in all.
        /// </summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string SecurityID { get; set; }
        public int ReportDate { get; set; }
        public float PublicFloatShareQty { get; set; }
        public float OutStandingShares { get; set; }
        public float TotalProperty { get; set; }
        public float FlowProperty { get; set; }
        public float AvgValuePerShare { get; set; }
        public float MainIncoming { get; set; }
        public float MainProfit { get; set; }
        public float TotalProfit { get; set; }
        public float NetProfit { get; set; }
        public float TotalHolders { get; set; }
        public float EarningPerShare { get; set; }
        public float CurrentRatio { get; set; }
        public float QuickMovingRatio { get; set; }
    }

    /// <summary>
    /// 一次分红配股（4号应答的条目）：每10股送股 HandselRatio、转增 ConvertRatio、
    /// 派现 Bonus(元/股)、配股 MixRatio、配股价 MixPrice，24字节：
    /// int ExDate；float HandselRatio、ConvertRatio、
    /// Bonus、MixRatio、MixPrice。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BonusAndDividendItem
    {
        /// <summary>
        /// With ExDate at offset 0 and five floats after it, each record is 24 bytes.
        /// StockBonus.FindIndex compares this value to find the event in force on a given date.
        /// </summary>
        public int ExDate { get; set; }
        public float HandselRatio { get; set; }
        public float ConvertRatio { get; set; }
        public float Bonus { get; set; }
        public float MixRatio { get; set; }
        public float MixPrice { get; set; }
    }

    /// <summary>
    /// 市场概况（8号应答）：OrigDate 交易日(yyyyMMdd)、OrigTime 行情时间(hhmm)、
    /// Closed 是否已收盘，StockUpCount/StockEqualCount/StockDownCount 上涨、平盘、下跌家数，
    /// 21字节：int OrigDate、OrigTime；bool Closed；int StockUpCount、StockEqualCount、StockDownCount。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct MarketOverview
    {
        /// <summary>
        /// OrigDate at offset 0 and OrigTime at offset 4 come before the one-byte Closed.
        /// </summary>
        public int OrigDate { get; set; }
        public int OrigTime { get; set; }
        /// <summary>
        /// U1 keeps Closed at one byte (offset 8), so the three counts sit at offsets 9, 13 and 17.
        /// </summary>
        [field: MarshalAs(UnmanagedType.U1)]
        public bool Closed { get; set; }
        public int StockUpCount { get; set; }
        public int StockEqualCount { get; set; }
        public int StockDownCount { get; set; }
    }

    /// <summary>
    /// 指数实时数据（5号应答），41字节：byte SecurityExchange；
    /// 8字符串 SecurityID；float CloseIndex、OpenIndex、
    /// HighIndex、LowIndex、TotalVolumeTraded、Turnover。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct IndexNowData : IExchange, ISecurity
    {
        /// <summary>
        /// The exchange is at byte 0 and the code at bytes 1 to 16, followed by six floats from
        /// byte 17 to byte 40.
        /// </summary>
        public byte SecurityExchange { get; set; }
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string SecurityID { get; set; }
        public float CloseIndex { get; set; }
        public float OpenIndex { get; set; }
        public float HighIndex { get; set; }
        public float LowIndex { get; set; }
        public float TotalVolumeTraded { get; set; }
        public float Turnover { get; set; }
    }

    /// <summary>
    /// 一笔成交（9号应答的条目）：TradeTime(hhmmss)、TradeType 为 'B' 买盘 'S' 卖盘 'E' 平盘，
    /// 18字节：int Index、TradeTime；float TradePrice、
    /// TradeQty；char TradeType。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct TransactionItem
    {
        /// <summary>
        /// Transaction.Sort orders records by this value.
        /// </summary>
        public int Index { get; set; }
        public int TradeTime { get; set; }
        public float TradePrice { get; set; }
        public float TradeQty { get; set; }
        /// <summary>
        /// With CharSet.Unicode, a char marshals as one 2-byte UTF-16 unit, here at offsets 16 and
        /// 17.
        /// </summary>
        public char TradeType { get; set; }
    }

    /// <summary>
    /// 分价成交（16号应答的条目）：价位与该价位的成交量、内盘量、外盘量，16字节：float Price、
    /// Volumn、InnerVolume、OuterVolume。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct PriceDetailItem
    {
        /// <summary>
        /// PriceDetail.Sort orders records by this float, and GetRangeItems pages through the
        /// sorted result.
        /// </summary>
        public float Price { get; set; }
        public float Volumn { get; set; }
        public float InnerVolume { get; set; }
        public float OuterVolume { get; set; }
    }

    /// <summary>
    /// 一笔撤单（21号应答的条目）：Time(hhmmss)、Flag 0 撤买 1 撤卖，
    /// 16字节：int Time、Flag；float OrderPrice、CancelSize。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct MarketCancelDetailItem
    {
        /// <summary>
        /// MarketCancelDetail.Sort orders records by this value. OrderPrice and CancelSize follow
        /// at offsets 8 and 12.
        /// </summary>
        public int Time { get; set; }
        public int Flag { get; set; }
        public float OrderPrice { get; set; }
        public float CancelSize { get; set; }
    }

    /// <summary>
    /// 一分钟的买卖量（22、23、34、21号应答的条目）：TimeStamp(hhmm)，
    /// 12字节：int TimeStamp；float BuyValue、SellValue。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct MinuteBuySellItem
    {
        /// <summary>
        /// Same 12-byte shape as MainBillDateItem, so such a record reads the same as either type.
        /// </summary>
        public int TimeStamp { get; set; }
        public float BuyValue { get; set; }
        public float SellValue { get; set; }
    }

    /// <summary>
    /// 一分钟的一个值（32号应答等的条目）：TimeStamp(hhmm)，8字节：int TimeStamp；
    /// float Value。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct MinuteValueItem
    {
        public int TimeStamp { get; set; }
        public float Value { get; set; }
    }

    /// <summary>
    /// 一个交易日的买卖值（44、45号应答与历史资金数据的条目），12字节：int TradeDate；
    /// float BuyValue、SellValue。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct DateBuySellItem
    {
        /// <summary>
        /// Same 12-byte shape as MinuteBuySellItem, except that the first int is a date instead of
        /// a minute.
        /// </summary>
        public int TradeDate { get; set; }
        public float BuyValue { get; set; }
        public float SellValue { get; set; }
    }

    /// <summary>
    /// 一个交易日的一个值（历史换手率的条目），8字节：int TradeDate；float Value。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct DateValueItem
    {
        public int TradeDate { get; set; }
        public float Value { get; set; }
    }

    /// <summary>
    /// 一个价位上的量（40号筹码分布的条目），8字节：float Price、Volume。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct PriceVolumeItem
    {
        public float Price { get; set; }
        public float Volume { get; set; }
    }

    /// <summary>
    /// 一只证券的一个值（46～50号全市场排名的条目），21字节：byte SecurityExchange；
    /// 8字符串 SecurityID；float Value。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SecurityValueItem : IExchange, ISecurity
    {
        /// <summary>
        /// The exchange is at byte 0, the code at bytes 1 to 16 and Value at bytes 17 to 20.
        /// IndustryShareRankItem and ZLSDDetailItem share this 21-byte shape.
        /// </summary>
        public byte SecurityExchange { get; set; }
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string SecurityID { get; set; }
        public float Value { get; set; }
    }

    /// <summary>
    /// 一个行业（24号应答的条目）：行业代码、行业换手率（%），12字节：4字符串 IndustryCode；
    /// float IndustryHandRate。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct IndustryRankItem
    {
        /// <summary>
        /// Four UTF-16 units at bytes 0 to 7, so at most three characters survive marshalling. The
        /// float follows at byte 8.
        /// </summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string IndustryCode { get; set; }
        public float IndustryHandRate { get; set; }
    }

    /// <summary>
    /// 行业内一只股票（25号应答的条目），21字节：byte SecurityExchange；
    /// 8字符串 SecurityID；float LastPrice。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct IndustryShareRankItem : IExchange, ISecurity
    {
        public byte SecurityExchange { get; set; }
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string SecurityID { get; set; }
        public float LastPrice { get; set; }
    }

    /// <summary>
    /// 活跃股票（26号应答的条目）：Time(hhmmss)、Index 序号、Number 成交笔数，
    /// 33字节：int Time、Index；byte SecurityExchange；
    /// 8字符串 SecurityID；float LastPrice；int Number。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct MarketActiveShareItem : IExchange, ISecurity
    {
        /// <summary>
        /// Time and Index come before the exchange byte. That puts SecurityExchange at byte 8, the
        /// code at bytes 9 to 24, LastPrice at 25 and Number at 29.
        /// </summary>
        public int Time { get; set; }
        /// <summary>
        /// MarketActiveShare.Sort orders records by this value.
        /// </summary>
        public int Index { get; set; }
        public byte SecurityExchange { get; set; }
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string SecurityID { get; set; }
        public float LastPrice { get; set; }
        public int Number { get; set; }
    }

    /// <summary>
    /// 一笔大单（27号应答的条目）：Time(hhmmss)、Index 序号，33字节：
    /// int Time、Index；byte SecurityExchange；8字符串 SecurityID；
    /// float Price、Volume。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct LargeOrderItem : IExchange, ISecurity
    {
        /// <summary>
        /// Same opening as MarketActiveShareItem, with Price and Volume at bytes 25 and 29.
        /// </summary>
        public int Time { get; set; }
        public int Index { get; set; }
        public byte SecurityExchange { get; set; }
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string SecurityID { get; set; }
        public float Price { get; set; }
        public float Volume { get; set; }
    }

    /// <summary>
    /// 一笔大换手（28号应答的条目）：HandRate 换手率，37字节：int Time、
    /// Index；byte SecurityExchange；8字符串 SecurityID；
    /// float Price、Volume、HandRate。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct HighRatePromptItem : IExchange, ISecurity
    {
        public int Time { get; set; }
        public int Index { get; set; }
        /// <summary>
        /// The exchange is at byte 8 and the code at bytes 9 to 24. The three floats follow at
        /// bytes 25, 29 and 33, for 37 bytes in all.
        /// </summary>
        public byte SecurityExchange { get; set; }
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string SecurityID { get; set; }
        public float Price { get; set; }
        public float Volume { get; set; }
        public float HandRate { get; set; }
    }

    /// <summary>
    /// 排名中的一只证券（12号应答的条目），24字节：8字符串 SecurityID；
    /// float LastPx、Value。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SingleRankingItem
    {
        /// <summary>
        /// There is no exchange byte here; MarketRanking.Load takes the exchange from the body
        /// header instead. The code fills bytes 0 to 15, with LastPx at 16 and Value at 20.
        /// </summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string SecurityID { get; set; }
        public float LastPx { get; set; }
        public float Value { get; set; }
    }

    /// <summary>
    /// 特大排名中的一只证券（29号应答的条目），25字节：byte SecurityExchange；
    /// 8字符串 SecurityID；float Price、Value。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SingleSpecialRankItem : IExchange, ISecurity
    {
        /// <summary>
        /// The exchange is at byte 0 and the code at bytes 1 to 16, with Price at 17 and Value at
        /// 21.
        /// </summary>
        public byte SecurityExchange { get; set; }
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string SecurityID { get; set; }
        public float Price { get; set; }
        public float Value { get; set; }
    }

    /// <summary>
    /// 当日个股成交统计（41号应答），33字节：byte SecurityExchange；
    /// 8字符串 SecurityID；float BuyVolume、SellVolume、
    /// BuyValue、SellValue。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CurrentDayShareStatistics : IExchange, ISecurity
    {
        /// <summary>
        /// Four floats sit at bytes 17, 21, 25 and 29, after the 17-byte exchange-and-code prefix.
        /// </summary>
        public byte SecurityExchange { get; set; }
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string SecurityID { get; set; }
        public float BuyVolume { get; set; }
        public float SellVolume { get; set; }
        public float BuyValue { get; set; }
        public float SellValue { get; set; }
    }

    /// <summary>
    /// 当日个股大单统计（42号应答）：大买单量、大卖单量，25字节：byte SecurityExchange；
    /// 8字符串 SecurityID；float BigBidSize、BigOfferSize。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CurrentDayShareLargeOrder : IExchange, ISecurity
    {
        /// <summary>
        /// Two floats sit at bytes 17 and 21, after the exchange and the code.
        /// </summary>
        public byte SecurityExchange { get; set; }
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string SecurityID { get; set; }
        public float BigBidSize { get; set; }
        public float BigOfferSize { get; set; }
    }

    /// <summary>
    /// 当日个股撤单统计（43号应答），25字节：byte SecurityExchange；
    /// 8字符串 SecurityID；float CancelBuySize、CancelSellSize。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CurrentDayShareCanceledStatistics : IExchange, ISecurity
    {
        /// <summary>
        /// Same layout as CurrentDayShareLargeOrder, with the two floats at bytes 17 and 21.
        /// </summary>
        public byte SecurityExchange { get; set; }
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string SecurityID { get; set; }
        public float CancelBuySize { get; set; }
        public float CancelSellSize { get; set; }
    }

    /// <summary>
    /// 一个热点板块，40字节：int GroupID；16字符串 GroupName；
    /// float Value。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct HotGroupItem
    {
        public int GroupID { get; set; }
        /// <summary>
        /// Sixteen UTF-16 units at bytes 4 to 35 hold at most 15 characters, and Value sits at byte
        /// 36.
        /// </summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string GroupName { get; set; }
        public float Value { get; set; }
    }
}
