/*
 * Numbers the bar periods 0 to 8; every other name is an alias of one of those values.
 * KLineData.GetKLineData builds Week, Month, Year and M10 to M60, and returns any other value as a
 * plain copy.
 */
namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// K线周期。日、5分钟为下载的基本周期，周、月、年由日线合成，10/15/30/60分钟由5分钟线合成。
    /// 其余名称为同一周期的别名。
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
        M60 = 8,

        DAY = Day,
        Daily = Day,
        DailyK = Day,
        DayLine = Day,
        Weekly = Week,
        WeekLine = Week,
        Monthly = Month,
        MonthLine = Month,
        Annul = Year,
        Min5 = M5,
        Min15 = M15,
        Min30 = M30,
        Min60 = M60,
        // 行情分析界面用的叫法：日线周期、最短的分钟线周期
        DayPeriod = Day,
        Minute = M5,
        // 透视界面用的叫法
        Day1 = Day,
        Week1 = Week,
        Month1 = Month,
        周线 = Week,
        月线 = Month
    }
}
