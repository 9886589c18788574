namespace BRITEZA.XTrend.Common
{
    /// <summary>
    /// 图形分析界面当前的图形类型。分时图有 MinuteLine 与 Real 两个名称，未知有 Unknown 与
    /// UnKnown 两个名称，各为同一个值。
    /// </summary>
    public enum AnalysisGraphicsType
    {
        Unknown = 0,
        UnKnown = Unknown,
        MinuteLine = 1,
        Real = MinuteLine,
        KLine = 2,
        Qmtt = 3,
        TradeTip = 4,
        Dividend = 5,
        Compared = 6,
    }
}
