namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// K 线请求（11）的开始位置计算模式。
    /// </summary>
    public enum DataMode : byte
    {
        /// <summary>按日期区间：从开始日期到结束日期。</summary>
        Realtime = 1,
        /// <summary>按条数：从开始日期起向后 n 条，n 为负时向前 |n| 条。</summary>
        HistoryApplyLoad = 2
    }
}
