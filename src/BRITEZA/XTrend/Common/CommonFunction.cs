using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Common
{
    /// <summary>
    /// 数值、日期转成图表上显示的文字（也可写成 value.ConvertToString(n) 的形式）。
    /// </summary>
    public static class CommonFunction
    {
        /// <summary>
        /// 保留 decimals 位小数。
        /// </summary>
        public static string ConvertToString(this float value, int decimals)
        {
            return value.ToString("F" + decimals);
        }

        /// <summary>
        /// 比例写成百分数，保留 decimals 位小数，如 0.0523 → "5.23%"。
        /// </summary>
        public static string ConvertToPercent(this float value, int decimals)
        {
            return (value * 100).ToString("F" + decimals) + "%";
        }

        /// <summary>
        /// 日期、时间整数按 dType 的格式写出（同 Functions.Convert）。
        /// </summary>
        public static string Convert(this int dateTime, DateTimeType dType)
        {
            return Functions.Convert(dateTime, dType);
        }

        /// <summary>
        /// 日期整数 yyyyMMdd 用 segmentSymbol 分隔写出（同 Functions.Convert）。
        /// </summary>
        public static string Convert(this int date, string segmentSymbol)
        {
            return Functions.Convert(date, segmentSymbol);
        }

        /// <summary>
        /// 日期整数 yyyyMMdd 写成 yyyy-MM-dd。
        /// </summary>
        public static string Convert(this int date)
        {
            return Functions.Convert(date, "-");
        }
    }
}
