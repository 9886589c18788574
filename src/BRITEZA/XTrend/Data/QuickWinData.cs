/*
 * Defines the packed records that several indicator responses decode into, and the classes that
 * hold them per security. QuickWinGuideData gathers one security's DDX, DDY, minute main-fund and
 * position data. Its setters swap a null for a new empty container, so only CwData can be null,
 * and ClearData resets the security-specific sets when the selected security changes.
 * MainBillMinuteData merges incremental minute responses into one series addressed by minute
 * number. The remaining classes hold ranked lists and table rows, and TransactionSharesItem reads
 * its record straight from a byte array using a cursor the caller owns.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BRITEZA.XTrend.Common;

// 行情应答中的定长条目。全部按 Pack = 1 顺序排列、无填充；int/float 为小端 4 字节，
// short 2 字节，byte 1 字节，bool 1 字节，char 2 字节(UTF-16)；n 字符的字符串字段占 2n 字节
// UTF-16、以 \0 结尾补齐（最多存 n-1 个字符）。Common.GetBytes/GetObjects 按此编码与解码。
namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 一个交易日的 DDX（大单动向，50016号应答的条目），8字节：int TradeDate；
    /// float DDX。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct DDXDataItem
    {
        public int TradeDate { get; set; }
        public float DDX { get; set; }
    }

    /// <summary>
    /// 一个交易日的 DDY（涨跌动因，50017号应答的条目），8字节：int TradeDate；
    /// float DDY。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct DDYDataItem
    {
        public int TradeDate { get; set; }
        public float DDY { get; set; }
    }

    /// <summary>
    /// 一个交易日的仓位（50062号应答的条目）：CWValue 仓位比例，CWStyle 画法（0～2 为颜色，
    /// 99 不画），12字节：int TradeDate；float CWValue；
    /// int CWStyle。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CWDataItem
    {
        public int TradeDate { get; set; }
        public float CWValue { get; set; }
        public int CWStyle { get; set; }
    }

    /// <summary>
    /// 一分钟的主力买入、卖出额（50011号应答的条目）：TimeStamp(hhmm)，
    /// 12字节：int TimeStamp；float BuyValue、SellValue。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct MainBillDateItem
    {
        public int TimeStamp { get; set; }
        public float BuyValue { get; set; }
        public float SellValue { get; set; }
    }

    /// <summary>
    /// 一笔最新成交的个股（50050号应答的条目）：Time(hhmmss)，29字节：
    /// int Time；byte SecurityExchange；8字符串 SecurityID；
    /// float Price、Volume。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct NewTransactionSharesItem : IExchange, ISecurity
    {
        public int Time { get; set; }
        public byte SecurityExchange { get; set; }
        /// <summary>
        /// SecurityID occupies bytes 5 to 20 of the 29-byte record, after the 4-byte Time and the
        /// 1-byte exchange. Price starts at byte 21 and Volume at 25.
        /// </summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string SecurityID { get; set; }
        public float Price { get; set; }
        public float Volume { get; set; }
    }

    /// <summary>
    /// 主力锁定明细的一条，21字节：byte SecurityExchange；8字符串 SecurityID；
    /// float Value。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ZLSDDetailItem : IExchange, ISecurity
    {
        public byte SecurityExchange { get; set; }
        /// <summary>
        /// SecurityID fills bytes 1 to 16 of the 21-byte record, and Value is read from byte 17.
        /// </summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string SecurityID { get; set; }
        public float Value { get; set; }
    }

    /// <summary>
    /// DDZ 彩色线的一根：值与颜色序号，8字节：float Value；int ColorIndex。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct DDZMutiColorLineDataItem
    {
        public float Value { get; set; }
        public int ColorIndex { get; set; }
    }

    /// <summary>
    /// 快赢指标的数据（DDX、DDY、仓位、主力买卖）；其余快赢数据见本类的其他部分。
    /// </summary>
    public partial class QuickWinGuideData
    {
        /// <summary>
        /// ddx, ddy and mbmd start as empty containers, and their setters replace null with a new
        /// one, so readers never see null. cwData alone starts null and stays null until CwData is
        /// assigned.
        /// </summary>
        private DDXData ddx = new DDXData();
        private DDYData ddy = new DDYData();
        private DataCW cwData = null;
        private MainBillMinuteData mbmd = new MainBillMinuteData();

        public DDXData DDX
        {
            get { return ddx; }
            set { ddx = value ?? new DDXData(); }
        }

        public DDYData DDY
        {
            get { return ddy; }
            set { ddy = value ?? new DDYData(); }
        }

        /// <summary>
        /// 指数的仓位数据，未取得时为 null
        /// </summary>
        public DataCW CwData
        {
            get { return cwData; }
            // This setter stores null as given, so callers must check for null before use.
            set { cwData = value; }
        }

        /// <summary>
        /// 当日主力买卖（分时）
        /// </summary>
        public MainBillMinuteData MBMD
        {
            get { return mbmd; }
            set { mbmd = value ?? new MainBillMinuteData(); }
        }

        /// <summary>
        /// 清除随证券而变的指标数据（切换证券时）
        /// </summary>
        public void ClearData()
        {
            // Fresh containers are created rather than cleared in place, so any reference a caller
            // still holds to the old DDX, DDY or minute data keeps its contents.
            ddx = new DDXData();
            ddy = new DDYData();
            mbmd = new MainBillMinuteData();
            // This also resets the fund-minute and DDZ data held in the other part of this class.
            // cwData, CW, the history sets, SecurityExchange and SecurityID are all left as they
            // are.
            ClearFundData();
        }

        public void ClearCWData()
        {
            // This is kept apart from ClearData, so position data survives a change of security
            // until this method is called.
            cwData = null;
        }
    }

    /// <summary>
    /// 历史 DDX（50016号应答）
    /// </summary>
    public class DDXData : SecurityItemList<DDXDataItem>
    {
        private bool isGuid;

        /// <summary>
        /// 应答带有指标数据
        /// </summary>
        public bool IsGuid
        {
            get { return isGuid; }
            set { isGuid = value; }
        }
    }

    /// <summary>
    /// 历史 DDY（50017号应答）
    /// </summary>
    public class DDYData : SecurityItemList<DDYDataItem>
    {
        private bool isGuid;

        public bool IsGuid
        {
            get { return isGuid; }
            set { isGuid = value; }
        }
    }

    /// <summary>
    /// 指数的仓位（50062号应答中 Flag 为 2 的部分）
    /// </summary>
    public class DataCW : SecurityItemList<CWDataItem>
    {
        private byte flag;

        public byte Flag
        {
            get { return flag; }
            set { flag = value; }
        }
    }

    /// <summary>
    /// 当日各分钟的主力买卖（50011号应答）。Offset 为第一条的分钟序号（从 1 起）。
    /// </summary>
    public class MainBillMinuteData : SecurityItemList<MainBillDateItem>
    {
        private bool isGuid;

        public bool IsGuid
        {
            get { return isGuid; }
            set { isGuid = value; }
        }

        /// <summary>
        /// 已有的最后一分钟的序号，没有时为 0
        /// </summary>
        public int getlast()
        {
            // Offset is the minute number of the first item, so the last one is Offset + Count -
            // 1. With Offset 1 and 30 items the last minute is 30; with no items the result is 0
            // regardless of Offset.
            return Count == 0 ? 0 : Offset + Count - 1;
        }

        /// <summary>
        /// 并入新到的数据：同一证券时保留其 Offset 之前的分钟、接上新到的各分钟；否则整个换成新到的。
        /// </summary>
        public void AddItem(MainBillMinuteData data)
        {
            // The whole series is replaced when nothing is held yet or when the incoming data
            // belongs to another exchange or code. Otherwise the new minutes are spliced onto the
            // held ones.
            if (Count == 0 || data.SecurityExchange != SecurityExchange || data.SecurityID != SecurityID)
            {
                SecurityExchange = data.SecurityExchange;
                SecurityID = data.SecurityID;
                Offset = data.Offset;
                // Array.Clone makes a new array of the struct values, so later changes to
                // data.Items do not show up here.
                Items = (MainBillDateItem[])data.Items.Clone();
            }
            else
            {
                // keep is the number of held minutes that come before data.Offset, clamped to the
                // range 0..Count. Example: Offset 1 with 30 items and data.Offset 28 with 5 items
                // gives keep = min(30, 27) = 27. Minutes 1–27 stay, the held minutes 28–30 are
                // dropped, and the 5 new items follow, leaving minutes 1–32. When data.Offset is
                // not above Offset, keep is 0 and only the new items remain.
                int keep = Math.Max(0, Math.Min(Count, data.Offset - Offset));
                // Resizing the inherited backing array in place cuts it to the kept prefix before
                // the append.
                Array.Resize<MainBillDateItem>(ref items, keep);
                AddRange(data.Items);
            }
            // The flag is sticky: once either side reports indicator data it stays true, and
            // AddItem never turns it back off.
            isGuid = isGuid || data.isGuid;
        }
    }

    /// <summary>
    /// 尾盘猎庄的一只股票（网页数据，各项为原文）
    /// </summary>
    public class WPLZItem
    {
        /// <summary>
        /// Date is the only typed field; the rest are kept as the text they arrived in.
        /// </summary>
        public int Date { get; set; }
        public string SecurityID { get; set; }
        public string SecurityName { get; set; }
        public string Price { get; set; }
        public string ZLInflow { get; set; }
        public string TechLevel { get; set; }
        public string BaseLevel { get; set; }
        public string FundLevel { get; set; }
        public string FinanceLevel { get; set; }
    }

    /// <summary>
    /// 尾盘猎庄的股票列表
    /// </summary>
    public class WPLZData : List<WPLZItem>
    {
    }

    /// <summary>
    /// 最新成交的个股（50050号应答）
    /// </summary>
    public class NewTransactionShares
    {
        private byte securityExchange;
        private string securityID = string.Empty;
        /// <summary>
        /// count is set from the response and is separate from items. AddItem does not change it,
        /// so Count and Items.Count can differ after several appends.
        /// </summary>
        private int count;
        private List<NewTransactionSharesItem> items = new List<NewTransactionSharesItem>();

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

        /// <summary>
        /// 应答中的条数
        /// </summary>
        public int Count
        {
            get { return count; }
            set { count = value; }
        }

        public List<NewTransactionSharesItem> Items
        {
            // Items returns the single list kept for the object's lifetime. Clear empties that
            // list in place rather than replacing it.
            get { return items; }
        }

        public void AddItem(NewTransactionSharesItem[] newItems)
        {
            // New items are appended rather than replacing the old ones, so successive batches
            // accumulate until Clear is called.
            items.AddRange(newItems);
        }

        public void Clear()
        {
            items.Clear();
            count = 0;
        }
    }

    /// <summary>
    /// 股票池（50051、50052号应答）
    /// </summary>
    public class StockPool2
    {
        private byte securityExchange;
        private string securityID = string.Empty;
        /// <summary>
        /// As in NewTransactionShares, count is set from the response and is independent of the
        /// items list. That list has no setter and is filled through Items.
        /// </summary>
        private int count;
        private List<StockPoolItem2> items = new List<StockPoolItem2>();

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

        /// <summary>
        /// 应答中的条数
        /// </summary>
        public int Count
        {
            get { return count; }
            set { count = value; }
        }

        public List<StockPoolItem2> Items
        {
            get { return items; }
        }
    }

    /// <summary>
    /// 强龙股表中的一行
    /// </summary>
    public class QLGItems_T
    {
        public byte SecurityExchange { get; set; }
        public string SecurityID { get; set; }
        public string SecurityName { get; set; }
        public float ZLHYD { get; set; }
        public float ZLCJE { get; set; }
        public float NewPrice { get; set; }
        public float ZDF { get; set; }
        public float CJL { get; set; }
        /// <summary>
        /// SJ is held as text, whereas the marshalled QLGItems record has an int TradeDate in its
        /// place.
        /// </summary>
        public string SJ { get; set; }
    }

    /// <summary>
    /// 基金发力表中的一行
    /// </summary>
    public class JJFYItems_T
    {
        public byte SecurityExchange { get; set; }
        public string SecurityID { get; set; }
        public string SecurityName { get; set; }
        public float JJNL { get; set; }
        public float NewPrice { get; set; }
        public float OpenPrice { get; set; }
        public string SJ { get; set; }
    }

    /// <summary>
    /// 散户抄底表中的一行
    /// </summary>
    public class SGDZItems_T
    {
        public byte SecurityExchange { get; set; }
        public string SecurityID { get; set; }
        public string SecurityName { get; set; }
        public float WPHYD { get; set; }
        public float ZLCJE { get; set; }
        public float ZLZC { get; set; }
        public float NewPrice { get; set; }
        public float ZDF { get; set; }
        public float CJL { get; set; }
        public string SJ { get; set; }
    }

    /// <summary>
    /// 游资动向表中的一行
    /// </summary>
    public class YJDItems_T
    {
        public byte SecurityExchange { get; set; }
        public string SecurityID { get; set; }
        public string SecurityName { get; set; }
        public float YZNL { get; set; }
        public float YZCJE { get; set; }
        public float NewPrice { get; set; }
        public float ZDF { get; set; }
        public float CJL { get; set; }
        public string SJ { get; set; }
    }

    /// <summary>
    /// 龙虎榜中的一只证券。Load 读：交易所 1字节、证券代码 12字节(UTF-16)、成交量 float、成交额 float。
    /// </summary>
    public class TransactionSharesItem : SecurityData
    {
        private float tradeQty;
        private float tradeValue;

        /// <summary>
        /// The item starts with exchange 0 and an empty code, and Load overwrites both.
        /// </summary>
        public TransactionSharesItem() : base(0, string.Empty)
        {
        }

        public float TradeQty
        {
            get { return tradeQty; }
        }

        public float TradeValue
        {
            get { return tradeValue; }
        }

        /// <summary>
        /// Reads one 21-byte record at pointer and advances pointer past it, so repeated calls walk
        /// consecutive records. The floats are read with BitConverter, so they follow the
        /// platform's byte order.
        /// </summary>
        public void Load(byte[] blob, ref int pointer)
        {
            SecurityExchange = blob[pointer];
            // Twelve bytes are six UTF-16 units. Trailing \0 padding is trimmed, so a code shorter
            // than six characters comes back without the padding.
            SecurityID = System.Text.Encoding.Unicode.GetString(blob, pointer + 1, 12).TrimEnd('\0');
            tradeQty = BitConverter.ToSingle(blob, pointer + 13);
            tradeValue = BitConverter.ToSingle(blob, pointer + 17);
            // Example: with pointer 100, the exchange is read at 100, the code from 101 to 112,
            // the quantity from 113 and the value from 117, and pointer is left at 121.
            pointer += 21;
        }
    }
}
