/*
 * Holds the two mode-byte constants; being const, their values are compiled into every caller.
 */
namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// K 线请求（11）的方向，即模式字节：向前为日期区间，向后为从开始日期往回的条数。
    /// </summary>
    public static class KLineDirectionType
    {
        public const byte BA_FORWARD = 1;
        public const byte BA_BACKWARD = 2;
    }
}
