namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 大盘资金与机构资金的类别（50019 的请求字节）。每个类别的本名是导航菜单交给指标的 GuideTypeName
    /// （K线图按名称找回类别，名称以 Index 结尾的为指数资金），另有程序里的简称和以 Type 开头的
    /// 导航菜单用名。名称按值的次序排列：同值的几个名称里，Mono 的 ToString 给出按声明次序二分查找
    /// 该值时先碰到的那个，本名因此放在查找先碰到的位置上；Enum.GetValues 对每个名称各列一次其值，
    /// 列菜单的地方因此去掉重复的值。
    /// </summary>
    public enum IndexFundType : byte
    {
        /// <summary>中小企业指数</summary>
        SMEIndex = 1,
        TypeCorporationIndex = 1,
        MS_CorporationIndex = 1,
        /// <summary>大盘A指数</summary>
        BigIndex = 2,
        PlateAIndex = 2,
        TypePlateAIndex = 2,
        /// <summary>沪市A指数</summary>
        SH_AIndex = 3,
        SHAIndex = 3,
        TypeShanghaiAIndex = 3,
        /// <summary>深市A指数</summary>
        SZ_AIndex = 4,
        SZAIndex = 4,
        TypeShenzhenAIndex = 4,
        /// <summary>信托</summary>
        TRST = 11,
        Affiance = 11,
        TypeTrust = 11,
        /// <summary>基金</summary>
        TypeFund = 12,
        Fund = 12,
        /// <summary>保险</summary>
        Insu = 13,
        Insurance = 13,
        TypeInsurance = 13,
        /// <summary>QFII</summary>
        QFII = 14,
        TypeQFII = 14,
        /// <summary>社保</summary>
        Ssb = 15,
        TypeSocialInsurance = 15,
        SocialInsurance = 15,
        /// <summary>券商</summary>
        Srti = 16,
        Stockjobber = 16,
        TypeStockjobber = 16
    }
}
