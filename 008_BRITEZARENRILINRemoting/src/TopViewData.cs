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

    [Serializable]
    public class HolderTypeStat { }

    [Serializable]
    public class AreaTypeStat { }

    [Serializable]
    public class ChuQuan { }

    [Serializable]
    public class StockTopViewData { }

    [Serializable]
    public class IndexHolderTypeStat { }

    [Serializable]
    public class IndexTopViewData { }

    [Serializable]
    public class BoardQuanjiGXDByDay { }
}
