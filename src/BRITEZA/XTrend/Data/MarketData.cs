using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 日交易累积信息（行情快照）。Load 读的记录：交易所 1字节、证券代码 12字节(UTF-16)，
    /// 随后 tradeTime i32、totalOfferQty f32、weightedAvgOfferPrice f32、卖盘档数 i32 及每档 price f32 size f32、
    /// 买盘档数 i32 及每档、totalBidQty、weightedAvgBidPrice、highPx、lowPx、lastPx、openPx、
    /// totalVolumeTraded、totalValueTraded (f32)、numTrades i32、totalBuy、totalSell、qRatio (f32)。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public class MarketData : IExchange, ISecurity
    {
        /// <summary>
        /// 买卖档
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct OfferBid
        {
            /// <summary>
            /// 买卖价
            /// </summary>
            [MarshalAs(UnmanagedType.R4)]
            private float price;
            /// <summary>
            /// 买卖量
            /// </summary>
            [MarshalAs(UnmanagedType.R4)]
            private float size;

            /// <summary>
            /// 买卖价
            /// </summary>
            public float Price { get { return price; } set { price = value; } }

            /// <summary>
            /// 买卖量
            /// </summary>
            public int Size { get { return (int)size; } set { size = value; } }

            /// <summary>
            /// 是否为空
            /// </summary>
            public bool IsEmpty
            {
                // Size is truncated to int, so a level whose size lies between 0 and 1 also counts
                // as empty when its price is 0.
                get { return Price == 0 && Size == 0; }
            }
        }

        /// <summary>
        /// 证券市场标识
        /// </summary>
        private byte securityExchange;
        /// <summary>
        /// 证券代码
        /// </summary>
        private string securityID = string.Empty;
        /// <summary>
        /// 交易时间
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        private int tradeTime;
        /// <summary>
        /// 卖盘总量
        /// </summary>
        [MarshalAs(UnmanagedType.R4)]
        private float totalOfferQty;
        /// <summary>
        /// 加权平均委卖价
        /// </summary>
        [MarshalAs(UnmanagedType.R4)]
        private float weightedAvgOfferPrice;
        /// <summary>
        /// 十档卖盘
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        private OfferBid[] offers = new OfferBid[0];
        /// <summary>
        /// 十档买盘
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        private OfferBid[] bids = new OfferBid[0];
        /// <summary>
        /// 买盘总量
        /// </summary>
        [MarshalAs(UnmanagedType.R4)]
        private float totalBidQty;
        /// <summary>
        /// 加权平均买卖价
        /// </summary>
        [MarshalAs(UnmanagedType.R4)]
        private float weightedAvgBidPrice;
        /// <summary>
        /// 最高价
        /// </summary>
        [MarshalAs(UnmanagedType.R4)]
        private float highPx;
        /// <summary>
        /// 最低价
        /// </summary>
        [MarshalAs(UnmanagedType.R4)]
        private float lowPx;
        /// <summary>
        /// 最近价
        /// </summary>
        [MarshalAs(UnmanagedType.R4)]
        private float lastPx;
        /// <summary>
        /// 开盘价
        /// </summary>
        [MarshalAs(UnmanagedType.R4)]
        private float openPx;
        /// <summary>
        /// 当前交易总量
        /// </summary>
        [MarshalAs(UnmanagedType.R4)]
        private float totalVolumeTraded;
        /// <summary>
        /// 当前交易总金额
        /// </summary>
        [MarshalAs(UnmanagedType.R4)]
        private float totalValueTraded;
        /// <summary>
        /// 成交笔数
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        private int numTrades;
        /// <summary>
        /// 内盘委买
        /// </summary>
        [MarshalAs(UnmanagedType.R4)]
        private float totalBuy;
        /// <summary>
        /// 外盘委卖
        /// </summary>
        [MarshalAs(UnmanagedType.R4)]
        private float totalSell;
        /// <summary>
        /// 量比
        /// </summary>
        [MarshalAs(UnmanagedType.R4)]
        private float qRatio;

        /// <summary>
        /// 证券市场标识
        /// </summary>
        public byte SecurityExchange { get { return securityExchange; } }

        /// <summary>
        /// 证券代码
        /// </summary>
        public string SecurityID { get { return securityID; } }

        /// <summary>
        /// 交易时间
        /// </summary>
        public int TradeTime { get { return tradeTime; } }

        /// <summary>
        /// 卖盘总量
        /// </summary>
        public float TotalOfferQty { get { return totalOfferQty; } }

        /// <summary>
        /// 加权平均委卖价
        /// </summary>
        public float WeightedAvgOfferPrice { get { return weightedAvgOfferPrice; } }

        /// <summary>
        /// 十档卖盘
        /// </summary>
        public OfferBid[] Offers { get { return offers; } }

        /// <summary>
        /// 十档买盘
        /// </summary>
        public OfferBid[] Bids { get { return bids; } }

        /// <summary>
        /// 买盘总量(v3 = v1.s1 + v1.s2 + ... + v1.s10)
        /// </summary>
        public float TotalBidQty { get { return totalBidQty; } }

        /// <summary>
        /// 加权平均买卖价
        /// </summary>
        public float WeightedAvgBidPx { get { return weightedAvgBidPrice; } }

        /// <summary>
        /// 最高价
        /// </summary>
        public float HighPx { get { return highPx; } }

        /// <summary>
        /// 最低价
        /// </summary>
        public float LowPx { get { return lowPx; } }

        /// <summary>
        /// 最近价
        /// </summary>
        public float LastPx { get { return lastPx; } }

        /// <summary>
        /// 均价
        /// </summary>
        public float AvgPx
        {
            // Average price is traded value over traded volume, divided by 100, so volume is
            // counted in lots of 100 shares. For example, value 250000 and volume 1000 give 2.5. A
            // volume of zero yields 0, not a division error.
            get { return TotalVolumeTraded == 0.0f ? 0.0f : TotalValueTraded / TotalVolumeTraded / 100; }
        }

        /// <summary>
        /// 开盘价
        /// </summary>
        public float OpenPx { get { return openPx; } }

        /// <summary>
        /// 当前交易总量(v21 = v1.v9 + v2.v9 + ...)
        /// </summary>
        public float TotalVolumeTraded { get { return totalVolumeTraded; } }

        /// <summary>
        /// 当前交易总金额(v19 = v1.v11 + v2.v11 + ...)
        /// </summary>
        public float TotalValueTraded { get { return totalValueTraded; } }

        /// <summary>
        /// 成交笔数
        /// </summary>
        public int NumTrades { get { return numTrades; } }

        /// <summary>
        /// 内盘委买(在HighPx和LowPx中)
        /// </summary>
        public float TotalBuy { get { return totalBuy; } }

        /// <summary>
        /// 外盘委卖(在HighPx和LowPx中)
        /// </summary>
        public float TotalSell { get { return totalSell; } }

        /// <summary>
        /// 量比(收盘时才有效, v22 = v1.v21/(h1.v1.v21+h2.v1.v21+...+h30.v1.v21))
        /// </summary>
        public float QRatio { get { return qRatio; } }

        /// <summary>
        /// 是否为空
        /// </summary>
        public bool IsEmpty
        {
            // A snapshot counts as empty only when no last price exists, even if TradeTime is
            // already set.
            get { return LastPx == 0; } //当未收盘的时候TradeTime > 0,LastPx == 0.0f
        }

        /// <summary>
        /// The read starts at offset i and advances i past the consumed bytes, so several snapshots
        /// can be read one after another from one blob. The read order must match the wire order
        /// exactly. On failure, i is left unchanged.
        /// </summary>
        public void Load(byte[] blob, ref int i)
        {
            MemoryStream ms = new MemoryStream(blob);
            ms.Seek(i, SeekOrigin.Begin);
            BinaryReader reader = new BinaryReader(ms);
            this.securityExchange = reader.ReadByte();
            this.securityID = Encoding.Unicode.GetString(reader.ReadBytes(12)).TrimEnd('\0');
            this.tradeTime = reader.ReadInt32();
            this.totalOfferQty = reader.ReadSingle();
            this.weightedAvgOfferPrice = reader.ReadSingle();
            // Level counts are taken from the data rather than fixed at ten, so Offers and Bids
            // may hold any validated number of levels, including zero.
            int offerCount = ReadLevelCount(reader, ms);
            this.offers = new OfferBid[offerCount];
            for (int j = 0; j < offerCount; j++)
            {
                OfferBid ob = new OfferBid();
                ob.Price = reader.ReadSingle();
                // Sizes travel as floats and are truncated to int here, so fractional quantities
                // are lost.
                ob.Size = (int)reader.ReadSingle();
                offers[j] = ob;
            }
            int bidCount = ReadLevelCount(reader, ms);
            this.bids = new OfferBid[bidCount];
            for (int j = 0; j < bidCount; j++)
            {
                OfferBid ob = new OfferBid();
                ob.Price = reader.ReadSingle();
                ob.Size = (int)reader.ReadSingle();
                bids[j] = ob;
            }
            this.totalBidQty = reader.ReadSingle();
            this.weightedAvgBidPrice = reader.ReadSingle();
            this.highPx = reader.ReadSingle();
            this.lowPx = reader.ReadSingle();
            this.lastPx = reader.ReadSingle();
            this.openPx = reader.ReadSingle();
            this.totalVolumeTraded = reader.ReadSingle();
            this.totalValueTraded = reader.ReadSingle();
            this.numTrades = reader.ReadInt32();
            this.totalBuy = reader.ReadSingle();
            this.totalSell = reader.ReadSingle();
            this.qRatio = reader.ReadSingle();
            // Position is taken before the streams close, because it cannot be read once they are
            // closed.
            i = (int)ms.Position;
            reader.Close();
            ms.Close();
        }

        /// <summary>
        /// Reads a level count and rejects values that are negative or larger than the remaining
        /// bytes could hold at 8 bytes per level. This stops a corrupt count from allocating a huge
        /// array.
        /// </summary>
        private static int ReadLevelCount(BinaryReader reader, Stream stream)
        {
            int count = reader.ReadInt32();
            // This bound covers only the levels themselves; running out of bytes for the fields
            // after them still ends in an end-of-stream exception.
            if (count < 0 || count > (stream.Length - stream.Position) / (2 * sizeof(float)))
            {
                throw new InvalidDataException("Invalid offer/bid level count.");
            }
            return count;
        }
    }
}
