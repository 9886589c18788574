namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 大盘资金与机构资金的类别（50019 的请求字节）。以 Type 开头的名称是导航菜单用的同一类别。
    /// </summary>
    public enum IndexFundType : byte
    {
        /// <summary>中小企业指数</summary>
        SMEIndex = 1,
        /// <summary>大盘A指数</summary>
        BigIndex = 2,
        /// <summary>沪市A指数</summary>
        SHAIndex = 3,
        /// <summary>深市A指数</summary>
        SZAIndex = 4,
        /// <summary>信托</summary>
        TRST = 11,
        /// <summary>基金</summary>
        Fund = 12,
        /// <summary>保险</summary>
        Insu = 13,
        /// <summary>QFII</summary>
        QFII = 14,
        /// <summary>社保</summary>
        Ssb = 15,
        /// <summary>券商</summary>
        Srti = 16,

        TypeCorporationIndex = SMEIndex,
        TypePlateAIndex = BigIndex,
        TypeShanghaiAIndex = SHAIndex,
        TypeShenzhenAIndex = SZAIndex,
        TypeTrust = TRST,
        TypeFund = Fund,
        TypeInsurance = Insu,
        TypeQFII = QFII,
        TypeSocialInsurance = Ssb,
        TypeStockjobber = Srti
    }
}
