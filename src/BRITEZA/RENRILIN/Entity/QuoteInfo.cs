/*
 * Carries static per-security data as a fixed 36-byte sequential layout: a 12-byte UTF-16 code
 * followed by six 4-byte numeric fields. The code is kept as raw bytes and converted through
 * UnicodeUtility on each StockId access, while every other field is read-only. For runtime
 * serialization the whole struct becomes one byte array produced by BinaryUtility under a single
 * key, and the deserializing constructor rebuilds it from that array, so both sides must agree on
 * key and layout.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace BRITEZA.RENRILIN.Entity
{
    /// <summary>
    /// 静态信息
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    public struct QuoteInfo : ISerializable, IStock
    {
        /// <summary>
        /// 股票代码，发送时需UTF16 LittleEndian
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        private byte[] bitStockId;
        /// <summary>
        /// 股票星数
        /// </summary>
        [MarshalAs(UnmanagedType.R4)]
        private float star;
        /// <summary>
        /// 上市日期
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        private int listDate;
        /// <summary>
        /// 摊薄每股收益
        /// </summary>
        [MarshalAs(UnmanagedType.R4)]
        private float netProfitEarningRate;
        /// <summary>
        /// 每股净资产
        /// </summary>
        [MarshalAs(UnmanagedType.R4)]
        private float moneyPerShare;
        /// <summary>
        /// 每股公积金
        /// </summary>
        [MarshalAs(UnmanagedType.R4)]
        private float accuFundPerShare;
        /// <summary>
        /// 流通股
        /// </summary>
        [MarshalAs(UnmanagedType.R4)]
        private float fla;

        /// <summary>
        /// 股票代码
        /// </summary>
        public string StockId
        {
            // A default instance has a null array, which reads back as an empty string; trailing
            // NUL characters are trimmed, so a 4-character code padded to 12 bytes returns just
            // those 4 characters.
            get { return UnicodeUtility.GetString(bitStockId); }
            // Always stores exactly 12 bytes, room for 6 UTF-16 characters; a longer string makes
            // the copy inside GetBytes throw rather than truncate.
            set { bitStockId = UnicodeUtility.GetBytes(value, 12); }
        }

        /// <summary>
        /// 股票星数
        /// </summary>
        public float Star
        {
            get { return star; }
        }

        /// <summary>
        /// 上市日期
        /// </summary>
        public int ListDate
        {
            get { return listDate; }
        }

        /// <summary>
        /// 摊薄每股收益
        /// </summary>
        public float NetProfitEarningRate
        {
            get { return netProfitEarningRate; }
        }

        /// <summary>
        /// 每股净资产
        /// </summary>
        public float MoneyPerShare
        {
            get { return moneyPerShare; }
        }

        /// <summary>
        /// 每股公积金
        /// </summary>
        public float AccuFundPerShare
        {
            get { return accuFundPerShare; }
        }

        /// <summary>
        /// 流通股
        /// </summary>
        public float FLA
        {
            get { return fla; }
        }

        public QuoteInfo(SerializationInfo info, StreamingContext context)
        {
            // Assigning to this replaces every field at once with the struct decoded from offset 0
            // of the array stored under the same key that GetObjectData writes.
            this = BinaryUtility.GetObject<QuoteInfo>((byte[])info.GetValue("QuoteInfo", typeof(byte[])), 0);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("QuoteInfo", BinaryUtility.GetBytes(this), typeof(byte[]));
        }
    }
}
