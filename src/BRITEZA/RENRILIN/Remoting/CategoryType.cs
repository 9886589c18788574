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
        Pick, //个性化选股（去掉）
        Classified, //分类账户
        A, //A股
        B, //B股
        CategoryInfo, //分类
        SelfType, //自选
        Market, //市场
        SecurityList, //证券列表
        Fund, //基金
        SecurityType, //证券类别
        CustomSecurity, //自定义证券
        Industry, //行业
        Customize, //自定义
        Board //板块
    }
}
