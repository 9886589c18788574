namespace BRITEZA.XTrend.FS.DataInterface
{
    /// <summary>
    /// 公式引擎取数的K线周期（数值见 SLN 解析器 PERIOD 声明的注释）
    /// </summary>
    public enum KLineDatePeriods
    {
        Day = 0,
        Week = 1,
        Month = 2,
        Year = 3,
        M5 = 4,
        M10 = 5,
        M15 = 6,
        M30 = 7,
        M60 = 8
    }
}
