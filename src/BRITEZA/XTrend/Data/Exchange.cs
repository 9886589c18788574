namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 交易所代码（与 Const.ExchangeOfSHA、ExchangeOfSZA 相同）；这里的行情没有港股。
    /// </summary>
    public enum Exchange : byte
    {
        SH = Const.ExchangeOfSHA,
        SZ = Const.ExchangeOfSZA,
        HK = 3,
        上交所 = SH,
        深交所 = SZ
    }

    /// <summary>
    /// 盈利预测调整方向（研究机构接口的 adjustmentType）：0 调高，1 调低
    /// </summary>
    public enum ForcastType
    {
        Rise = 0,
        Decline = 1
    }
}
