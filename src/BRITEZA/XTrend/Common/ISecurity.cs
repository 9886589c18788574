namespace BRITEZA.XTrend.Common
{
    /// <summary>
    /// 证券所属交易所（1 上海，2 深圳，见 Const.ExchangeOfSHA/ExchangeOfSZA）
    /// </summary>
    public interface IExchange
    {
        byte SecurityExchange { get; }
    }

    /// <summary>
    /// 证券代码
    /// </summary>
    public interface ISecurity
    {
        string SecurityID { get; }
    }

    /// <summary>
    /// 透视数据的统计周期（日、周、月）
    /// </summary>
    public interface ITopViewPeriod
    {
        global::BRITEZA.RENRILIN.Remoting.TopViewPeriod Period { get; set; }
    }
}
