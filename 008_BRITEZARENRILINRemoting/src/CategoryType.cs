namespace BRITEZA.RENRILIN.Remoting
{
    /// <summary>
    /// Stored as a byte, so the order of members fixes their values; All is 0.
    /// </summary>
    public enum CategoryType : byte
    {
        /// <summary>
        /// 所有证券
        /// </summary>
        All,
        /// <summary>
        /// Value 1.
        /// </summary>
        Instrument, //市场（大分类）
        StockGroup, //板块（大类）
        Define, //自定义（区分系统）
        Pick //个性化选股（去掉）
    }
}
