using System;

namespace BRITEZA.RENRILIN.Remoting
{
    /// <summary>
    /// 个股区域大类账户统计
    /// </summary>
    [Serializable]
    public class AreaBigTypeStat
    {
        public int AreaID { get; set; }

        public int ReportDate { get; set; }

        public long HolderNum { get; set; }

        public long StockVolume { get; set; }

        public float StockVolumeRate { get; set; }
    }

    /// <summary>
    /// 指数区域账户分类占比统计
    /// </summary>
    [Serializable]
    public class IndexAreaTypeStat
    {
        public int AreaID { get; set; }

        public int ReportDate { get; set; }

        public float StockMoneyRate { get; set; }
    }

    /// <summary>
    /// 个股持有人类别统计：一类持有人在报告日的持股
    /// </summary>
    [Serializable]
    public class HolderTypeStat
    {
        /// <summary>
        /// 持有人类别
        /// </summary>
        public string HolderType { get; set; }

        public int ReportDate { get; set; }

        /// <summary>
        /// 持股数（股）
        /// </summary>
        public long StockVolume { get; set; }
    }

    /// <summary>
    /// 个股区域账户分类统计
    /// </summary>
    [Serializable]
    public class AreaTypeStat
    {
        public string AreaName { get; set; }

        public int ReportDate { get; set; }

        /// <summary>
        /// 持股数（股）
        /// </summary>
        public long StockVolume { get; set; }
    }

    /// <summary>
    /// 除权：送转股
    /// </summary>
    [Serializable]
    public class ChuQuan
    {
        /// <summary>
        /// 除权日
        /// </summary>
        public int ExDate { get; set; }

        /// <summary>
        /// 每10股送转股数
        /// </summary>
        public float ShareRatio { get; set; }
    }

    /// <summary>
    /// 个股透视数据：一个统计周期里主力（个人以外的账户）资金的净流入
    /// </summary>
    [Serializable]
    public class StockTopViewData
    {
        public int ReportDate { get; set; }

        /// <summary>
        /// 主力净流入（元）
        /// </summary>
        public float NetInflow { get; set; }
    }

    /// <summary>
    /// 指数持有人类别统计：一类持有人的持股市值占比和一个统计周期里的资金净流入
    /// </summary>
    [Serializable]
    public class IndexHolderTypeStat
    {
        public string HolderType { get; set; }

        public int ReportDate { get; set; }

        /// <summary>
        /// 持股市值占流通市值（%）
        /// </summary>
        public float StockMoneyRate { get; set; }

        /// <summary>
        /// 净流入（元）
        /// </summary>
        public float NetInflow { get; set; }
    }

    /// <summary>
    /// 指数透视数据：一个统计周期里全市场主力资金的净流入
    /// </summary>
    [Serializable]
    public class IndexTopViewData
    {
        public int ReportDate { get; set; }

        /// <summary>
        /// 主力净流入（元）
        /// </summary>
        public float NetInflow { get; set; }
    }

    [Serializable]
    public class BoardQuanjiGXDByDay { }
}
