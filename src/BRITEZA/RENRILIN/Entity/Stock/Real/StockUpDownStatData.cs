/*
 * A 12-byte packed record of three 32-bit integers pairing a time stamp with counts of rising and
 * falling securities; unlike the neighbouring read-only structs, every field has a public setter,
 * so callers can fill instances directly.
 */
using System.Runtime.InteropServices;

namespace BRITEZA.RENRILIN.Entity.Stock.Real
{
    /// <summary>
    /// 股票涨跌统计信息
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    public struct StockUpDownStatData
    {
        /// <summary>
        /// 时间戳: 8:00, 8:01, ..., 15:00
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        private int timeStamp;
        /// <summary>
        /// 上涨家数
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        private int upCount;
        /// <summary>
        /// 下跌家数
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        private int downCount;

        /// <summary>
        /// 时间戳: 8:00, 8:01, ..., 15:00
        /// </summary>
        public int TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }

        /// <summary>
        /// 上涨家数
        /// </summary>
        public int UpCount
        {
            get { return upCount; }
            set { upCount = value; }
        }

        /// <summary>
        /// 下跌家数
        /// </summary>
        public int DownCount
        {
            get { return downCount; }
            set { downCount = value; }
        }

        /// <summary>
        /// 信息展现
        /// TimeStamp，UpCount，DownCount
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Writes the three raw integers comma-separated with no spaces or labels, so values 1,
            // 2 and 3 give "1,2,3"; the time stamp is printed as stored, not reformatted as a
            // clock time.
            return string.Format("{0},{1},{2}", timeStamp, upCount, downCount);
        }
    }
}
