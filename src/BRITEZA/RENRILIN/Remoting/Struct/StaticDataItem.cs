namespace BRITEZA.RENRILIN.Remoting.Struct
{
    /// <summary>
    /// Mutable struct with public fields. Assigning or passing it copies every field, so changes to
    /// a copy never reach the original. Dates such as ExitDate and DueDate are ints. A default
    /// instance has null strings and zero numbers.
    /// </summary>
    public struct StaticDataItem
    {
        /// <summary>
        /// 证券代码
        /// </summary>
        public string StockCode;

        /// <summary>
        /// 助记符
        /// </summary>
        public string Symbol;

        /// <summary>
        /// 证券类别
        /// </summary>
        public byte SecurityType;

        /// <summary>
        /// 昨收盘
        /// </summary>
        public float PreClose;

        /// <summary>
        /// 原用简称
        /// </summary>
        public string OldName;

        /// <summary>
        /// 行业类别
        /// </summary>
        public string IndustryType;

        /// <summary>
        /// 每分钟5日均成交量
        /// </summary>
        public float VolPerMinIn5Days;

        /// <summary>
        /// 退市日期
        /// </summary>
        public int ExitDate;

        /// <summary>
        /// 状态
        /// </summary>
        public int Status;

        /// <summary>
        /// 国际标识码 
        /// </summary>
        public string ISIN;

        /// <summary>
        /// 到期日，用于债券类证券
        /// </summary>
        public int DueDate;

        /// <summary>
        /// 52周最高价
        /// </summary>
        public float HighPx;

        /// <summary>
        /// 52周最低价
        /// </summary>
        public float LowPx;


    }
}
