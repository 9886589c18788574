namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// K 线请求（11、110）中的K线类型字节：1 为日线收盘价K线（周、月、年线由日线合成）。
    /// </summary>
    public static class KLineRequestType
    {
        public const byte KC_DAY_CLOSE = 1;
    }
}
