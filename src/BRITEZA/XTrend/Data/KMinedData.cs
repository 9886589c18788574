/*
 * Fixed-layout records for main-force and retail fund figures: four daily shapes, a per-minute
 * record, a real-time snapshot class read straight from a response buffer, a minute series that
 * merges updates, and SecurityItemList containers for each daily shape. Readers share an index
 * passed by ref, and each LoadFromStream advances it past what it consumed, so records must be
 * read in buffer order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using BRITEZA.XTrend.Common;

// 行情应答中的定长条目。全部按 Pack = 1 顺序排列、无填充；int/float 为小端 4 字节，
// short 2 字节，byte 1 字节，bool 1 字节，char 2 字节(UTF-16)；n 字符的字符串字段占 2n 字节
// UTF-16、以 \0 结尾补齐（最多存 n-1 个字符）。Common.GetBytes/GetObjects 按此编码与解码。
namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 一个交易日的主力/散户买卖数据（后台 Level2 历史数据的条目）：Rate 为占比，
    /// Value 为成交额，Money 为买入、卖出资金（均为正数，净额为两者之差），Volume 为成交量，104字节：int TradeDate；
    /// float MainBuyRate、MainBoughtRate、MainSellRate、
    /// MainSoldRate、SubsidiaryBuyRate、SubsidiaryBoughtRate、
    /// SubsidiarySellRate、SubsidiarySoldRate、MainBuyValue、
    /// MainSellValue、MainBuyMoney、MainSellMoney、
    /// SubsidiaryBuyValue、SubsidiarySellValue、SubsidiaryBuyMoney、
    /// SubsidiarySellMoney、MainBuyVolume、MainSellVolume、
    /// SubsidiaryBuyVolume、SubsidiarySellVolume、
    /// TradeValue、TradedNumbers、Hand、FlowInValue、
    /// FlowOutValue。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct KMinedValueDataItem
    {
        /// <summary>
        /// These 25 floats match, in order, the part of KMinedRealTimeData between SecurityID and
        /// MoneyFlow1, so a snapshot maps onto a daily record field for field.
        /// </summary>
        public int TradeDate { get; set; }
        public float MainBuyRate { get; set; }
        public float MainBoughtRate { get; set; }
        public float MainSellRate { get; set; }
        public float MainSoldRate { get; set; }
        public float SubsidiaryBuyRate { get; set; }
        public float SubsidiaryBoughtRate { get; set; }
        public float SubsidiarySellRate { get; set; }
        public float SubsidiarySoldRate { get; set; }
        public float MainBuyValue { get; set; }
        public float MainSellValue { get; set; }
        public float MainBuyMoney { get; set; }
        public float MainSellMoney { get; set; }
        public float SubsidiaryBuyValue { get; set; }
        public float SubsidiarySellValue { get; set; }
        public float SubsidiaryBuyMoney { get; set; }
        public float SubsidiarySellMoney { get; set; }
        public float MainBuyVolume { get; set; }
        public float MainSellVolume { get; set; }
        public float SubsidiaryBuyVolume { get; set; }
        public float SubsidiarySellVolume { get; set; }
        public float TradeValue { get; set; }
        public float TradedNumbers { get; set; }
        public float Hand { get; set; }
        public float FlowInValue { get; set; }
        public float FlowOutValue { get; set; }
    }

    /// <summary>
    /// 一个交易日按单子大小分的买卖成交额（特大、大、中、小单），36字节：int TradeDate；
    /// float BiggestBuyTradeValue、BigBuyTradeValue、
    /// MiddleBuyTradeValue、SmallBuyTradeValue、BiggestSellTradeValue、
    /// BigSellTradeValue、MiddleSellTradeValue、SmallSellTradeValue。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct KMinedDataVolumeItem
    {
        /// <summary>
        /// The four buy fields come before the four sell fields, biggest to small in each half.
        /// KMinedRealTimeData ends with the same eight fields in this order, just after MoneyFlow1
        /// to 7.
        /// </summary>
        public int TradeDate { get; set; }
        public float BiggestBuyTradeValue { get; set; }
        public float BigBuyTradeValue { get; set; }
        public float MiddleBuyTradeValue { get; set; }
        public float SmallBuyTradeValue { get; set; }
        public float BiggestSellTradeValue { get; set; }
        public float BigSellTradeValue { get; set; }
        public float MiddleSellTradeValue { get; set; }
        public float SmallSellTradeValue { get; set; }
    }

    /// <summary>
    /// 一个交易日按价格区间分的七档资金流，32字节：int TradeDate；float MoneyFlow1、
    /// MoneyFlow2、MoneyFlow3、MoneyFlow4、MoneyFlow5、
    /// MoneyFlow6、MoneyFlow7。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct KMinedDataVolumeIntervalItem
    {
        public int TradeDate { get; set; }
        public float MoneyFlow1 { get; set; }
        public float MoneyFlow2 { get; set; }
        public float MoneyFlow3 { get; set; }
        public float MoneyFlow4 { get; set; }
        public float MoneyFlow5 { get; set; }
        public float MoneyFlow6 { get; set; }
        public float MoneyFlow7 { get; set; }
    }

    /// <summary>
    /// 一个交易日的主力与散户买卖额，20字节：int TradeDate；float MainBuyValue、
    /// MainSellValue、SubsidiaryBuyValue、SubsidiarySellValue。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct KMinedDataItem
    {
        /// <summary>
        /// Same 20-byte layout as MinuteMinedItem; only the meaning of the first int differs, a
        /// trade date here against TimeStamp there.
        /// </summary>
        public int TradeDate { get; set; }
        public float MainBuyValue { get; set; }
        public float MainSellValue { get; set; }
        public float SubsidiaryBuyValue { get; set; }
        public float SubsidiarySellValue { get; set; }
    }

    /// <summary>
    /// 一分钟的主力与散户买卖额（50003号应答的条目）：TimeStamp(hhmm)，
    /// 20字节：int TimeStamp；float MainBuyValue、MainSellValue、
    /// SubsidiaryBuyValue、SubsidiarySellValue。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct MinuteMinedItem
    {
        /// <summary>
        /// An hhmm value, such as 935 for 09:35; AddDataItem uses it both as the merge key and as
        /// the sort order.
        /// </summary>
        public int TimeStamp { get; set; }
        public float MainBuyValue { get; set; }
        public float MainSellValue { get; set; }
        public float SubsidiaryBuyValue { get; set; }
        public float SubsidiarySellValue { get; set; }
    }

    /// <summary>
    /// 当日个股主力/散户资金实时数据（50001号应答，LoadFromStream 读入），Money 为买入、卖出资金
    /// （均为正数，净额为两者之差），177字节：byte SecurityExchange；8字符串 SecurityID；
    /// float MainBuyRate、MainBoughtRate、MainSellRate、
    /// MainSoldRate、SubsidiaryBuyRate、SubsidiaryBoughtRate、
    /// SubsidiarySellRate、SubsidiarySoldRate、MainBuyValue、
    /// MainSellValue、MainBuyMoney、MainSellMoney、
    /// SubsidiaryBuyValue、SubsidiarySellValue、SubsidiaryBuyMoney、
    /// SubsidiarySellMoney、MainBuyVolume、MainSellVolume、
    /// SubsidiaryBuyVolume、SubsidiarySellVolume、
    /// TradeValue、TradedNumbers、Hand、FlowInValue、
    /// FlowOutValue、MoneyFlow1、MoneyFlow2、MoneyFlow3、
    /// MoneyFlow4、MoneyFlow5、MoneyFlow6、MoneyFlow7、
    /// BiggestBuyTradeValue、BigBuyTradeValue、MiddleBuyTradeValue、
    /// SmallBuyTradeValue、BiggestSellTradeValue、
    /// BigSellTradeValue、MiddleSellTradeValue、SmallSellTradeValue。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public class KMinedRealTimeData : IExchange, ISecurity
    {
        public byte SecurityExchange { get; set; }
        /// <summary>
        /// ByValTStr with 8 characters under CharSet.Unicode takes 16 bytes, so the floats begin at
        /// byte 17, just after the exchange byte and this field.
        /// </summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string SecurityID { get; set; }
        public float MainBuyRate { get; set; }
        public float MainBoughtRate { get; set; }
        public float MainSellRate { get; set; }
        public float MainSoldRate { get; set; }
        public float SubsidiaryBuyRate { get; set; }
        public float SubsidiaryBoughtRate { get; set; }
        public float SubsidiarySellRate { get; set; }
        public float SubsidiarySoldRate { get; set; }
        public float MainBuyValue { get; set; }
        public float MainSellValue { get; set; }
        public float MainBuyMoney { get; set; }
        public float MainSellMoney { get; set; }
        public float SubsidiaryBuyValue { get; set; }
        public float SubsidiarySellValue { get; set; }
        public float SubsidiaryBuyMoney { get; set; }
        public float SubsidiarySellMoney { get; set; }
        public float MainBuyVolume { get; set; }
        public float MainSellVolume { get; set; }
        public float SubsidiaryBuyVolume { get; set; }
        public float SubsidiarySellVolume { get; set; }
        public float TradeValue { get; set; }
        public float TradedNumbers { get; set; }
        public float Hand { get; set; }
        public float FlowInValue { get; set; }
        public float FlowOutValue { get; set; }
        public float MoneyFlow1 { get; set; }
        public float MoneyFlow2 { get; set; }
        public float MoneyFlow3 { get; set; }
        public float MoneyFlow4 { get; set; }
        public float MoneyFlow5 { get; set; }
        public float MoneyFlow6 { get; set; }
        public float MoneyFlow7 { get; set; }
        public float BiggestBuyTradeValue { get; set; }
        public float BigBuyTradeValue { get; set; }
        public float MiddleBuyTradeValue { get; set; }
        public float SmallBuyTradeValue { get; set; }
        public float BiggestSellTradeValue { get; set; }
        public float BigSellTradeValue { get; set; }
        public float MiddleSellTradeValue { get; set; }
        public float SmallSellTradeValue { get; set; }

        /// <summary>
        /// 从 index 起按上面的布局读入本对象，index 前移所读的字节数
        /// </summary>
        public void LoadFromStream(byte[] body, ref int index)
        {
            // Marshal.SizeOf follows the sequential layout, giving 177: 1 + 16 + 40 floats × 4.
            int size = Marshal.SizeOf(this);
            IntPtr pt = Marshal.AllocHGlobal(size);
            try
            {
                // Marshal.Copy throws when fewer than size bytes remain after index. The index
                // moves only after the copy and PtrToStructure succeed, so a failed read leaves it
                // unchanged.
                Marshal.Copy(body, index, pt, size);
                // PtrToStructure fills this existing object's fields in place, which works because
                // the class has sequential layout.
                Marshal.PtrToStructure(pt, this);
                index += size;
            }
            finally
            {
                // Frees the unmanaged buffer even when the copy throws.
                Marshal.FreeHGlobal(pt);
            }
        }
    }

    /// <summary>
    /// 一只证券当日各分钟的主力与散户买卖额（50003号应答）。LoadFromStream 读：交易所 1字节、
    /// 证券代码 12字节(UTF-16)、Offset int、条数 int、各条 MinuteMinedItem。
    /// </summary>
    public class MinuteMinedData : IExchange, ISecurity
    {
        private byte securityExchange;
        private string securityID = string.Empty;
        private int offset;
        private List<MinuteMinedItem> items = new List<MinuteMinedItem>();

        public byte SecurityExchange
        {
            get { return securityExchange; }
        }

        public string SecurityID
        {
            get { return securityID; }
        }

        /// <summary>
        /// Returns the live list, which LoadFromStream replaces and AddDataItem edits in place.
        /// </summary>
        public List<MinuteMinedItem> Items
        {
            get { return items; }
        }

        public int Count
        {
            get { return items.Count; }
        }

        public void LoadFromStream(byte[] body, ref int index)
        {
            // The 21-byte header: the exchange at +0, the 12-byte UTF-16 ID at +1 with its zero
            // padding trimmed, Offset at +13 and the item count at +17.
            securityExchange = body[index];
            securityID = Encoding.Unicode.GetString(body, index + 1, 12).TrimEnd('\0');
            offset = BitConverter.ToInt32(body, index + 13);
            int count = BitConverter.ToInt32(body, index + 17);
            index += 21;
            // Replaces the list outright instead of merging; merging is done by AddDataItem. With
            // 3 items, the index moves 21 + 3 × 20 = 81 bytes in all.
            items = new List<MinuteMinedItem>(Common.GetObjects<MinuteMinedItem>(body, index, count));
            index += count * Marshal.SizeOf(typeof(MinuteMinedItem));
        }

        /// <summary>
        /// 并入新到的分钟数据：同一分钟以新到的为准，其余按时间加入
        /// </summary>
        public void AddDataItem(MinuteMinedData data)
        {
            // Each incoming minute is matched by TimeStamp with a linear search, replaced in place
            // if found and appended if not. With 930 and 931 held and 931 and 932 arriving, 931 is
            // overwritten and 932 is appended, and the sort gives 930, 931, 932.
            foreach (MinuteMinedItem item in data.items)
            {
                int i = items.FindIndex(delegate(MinuteMinedItem m) { return m.TimeStamp == item.TimeStamp; });
                if (i >= 0) items[i] = item;
                else items.Add(item);
            }
            // One sort after the loop puts appended minutes in time order. Merging m minutes into
            // n still costs O(n·m) for the searches.
            items.Sort(delegate(MinuteMinedItem a, MinuteMinedItem b) { return a.TimeStamp.CompareTo(b.TimeStamp); });
        }
    }

    /// <summary>
    /// 历史主力与散户买卖额（后台 Level2 历史数据）
    /// </summary>
    public class KMinedData : SecurityItemList<KMinedDataItem>
    {
    }

    /// <summary>
    /// 历史主力/散户买卖数据，按交易日
    /// </summary>
    public class KMinedValueData : SecurityItemList<KMinedValueDataItem>
    {
        /// <summary>
        /// 该交易日的下标，没有时为 -1
        /// </summary>
        public int FindIndex(int tradeDate)
        {
            // Linear scan returning the first item whose stored int date equals tradeDate.
            return Array.FindIndex(items, delegate(KMinedValueDataItem item) { return item.TradeDate == tradeDate; });
        }
    }

    /// <summary>
    /// 历史按单子大小分的买卖成交额
    /// </summary>
    public class KMinedVolumeData : SecurityItemList<KMinedDataVolumeItem>
    {
    }

    /// <summary>
    /// 历史按价格区间分的资金流
    /// </summary>
    public class KMinedVolumeIntervalData : SecurityItemList<KMinedDataVolumeIntervalItem>
    {
    }
}
