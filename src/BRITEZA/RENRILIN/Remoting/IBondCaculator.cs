using System;
using System.Collections.Generic;
using System.Data;

namespace BRITEZA.RENRILIN.Remoting
{
    /// <summary>
    /// 逻辑类 中有关交易计算、计算各种比率的方法
    /// </summary>
    public interface IBondCaculator
    {
        /// <summary>
        /// 下一个交易缴款日
        /// </summary>
        DateTime? GetNextExchangeDate(DateTime endDate);

        /// <summary>
        /// 债券类别(组合)
        /// </summary>
        DataTable GetBondTypeForCaculating(string bondID);

        /// <summary>
        /// Answers whether the bond trades on the interbank market; the other type tests here take
        /// a date because their answer depends on the pay period that date falls in.
        /// </summary>
        bool IsBankMarketBond(string bondID);

        /// <summary>
        /// 债券是否处于最后付息期
        /// </summary>
        bool IsLastPeriodFixedBond(string bondID, DateTime date);
         
        /// <summary>
        /// 最后付息期一年零息固定利息债券
        /// </summary>
        bool IsInOneYearZeroInterestBond(string bondID, DateTime date);

        /// <summary>
        /// 最后付息期大于一年的零息债券
        /// </summary>
        bool IsOutOneYearZeroInterestBond(string bondID, DateTime date);

        /// <summary>
        /// 不是最后付息期固定利息
        /// </summary>
        bool IsNotLastPeriodFixedBond(string bondID, DateTime date);

        /// <summary>
        /// 最后付息期浮动利息
        /// </summary>
        bool IsLastPeriodDriftBond(string bondID, DateTime date);

        /// <summary>
        /// Floating-rate counterpart of IsNotLastPeriodFixedBond: true when the date is not in the
        /// bond's last pay period and the coupon floats. The fixed and floating tests for a given
        /// date are meant to pick one pricing branch.
        /// </summary>
        bool IsNotLastPeriodDriftBond(string bondID, DateTime date);
        

        /// <summary>
        /// 票面利率
        /// </summary>
        double GetFaceRate(string bondID, DateTime tradeDate);


        /// <summary>
        /// 获取票面利率情况
        /// </summary>
        string GetRateSimple(string bondID);


        /// <summary>
        /// 获取债券查询的债券基本信息
        /// </summary>
        DataTable GetBondInformation(string bondID);

        /// <summary>
        /// 债券摘要
        /// </summary>
        string GetContent(string bondID);

        /// <summary>
        /// 净价
        /// </summary>
        double GetNetPrice(string bondID, DateTime tradeDate);

        /// <summary>
        /// 债券的支付日期和回收金额
        /// </summary>
        DataTable GetBondDetails(string bondID);

        /// <summary>
        /// 全价-净价
        /// </summary>
        double GetDiff(string bondID);

        /// <summary>
        /// 交易日相对应的偿还日
        /// </summary>
        string GetLastPayDate(string bondID, DateTime payDate);

        /// <summary>
        /// 当期应付利息 currentRate
        /// </summary>
        double GetCurrentRate(string bondID, DateTime payDate);

        /// <summary>
        /// 债券类型 bond_type
        /// </summary>
        int? GetBondType(string bondID);

        /// <summary>
        /// 最后一期浮动利息对应的票面利率
        /// </summary>
        double GetLastRateValue(string bondID,int number,DateTime payDate);

        /// <summary>
        /// 债券全价
        /// </summary>
        double GetFullValue(string bondID);

        /// <summary>
        /// 剩余本金 bookValue
        /// </summary>
        double GetBookValue(string bondID);

        /// <summary>
        /// 偿还日期
        /// </summary>
        DateTime GetExerDate(string bondID);

        /// <summary>
        /// 计息天数
        /// </summary>
        int GetTotalNumber(string bondID, DateTime startTime, DateTime endTime);

        /// <summary>
        /// 获得现金流
        /// </summary>
        List<double> GetCashFlow(string bondID, DateTime tradeDate);

        /// <summary>
        /// 获取债券的赎回价
        /// </summary>
        double? GetRedeemValue(string bondID);


        /// <summary>
        /// 获取债券的回售价
        /// </summary>
        double? GetSellBackValue(string bondID);

        /// <summary>
        /// 支付的利息金额
        /// </summary>
        DataTable GetPayInterest(string bondID, DateTime buyDate, DateTime sellDate);

        /// <summary>
        /// 获取应付利息
        /// </summary>
        double GetInterest(string bondID, DateTime tradeDate);

        /// <summary>
        /// 距离交易日最近的支付日
        /// </summary>
        int? GetLatestPayDate(string bondID, DateTime tradeDate);

    }
}
