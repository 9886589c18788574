using System;

namespace BRITEZA.RENRILIN.Remoting
{
    /// <summary>
    /// 债券期限结构
    /// </summary>
    public interface IBondTermStructure
    {
        /// <summary>
        /// 权限控制的债券树形结构
        /// </summary>
        System.Data.DataTable GetTreeList();


        /// <summary>
        /// 获取即期收益率
        /// </summary>
        System.Data.DataTable GetSpotMaturityAndYield(string blockCode, DateTime tradeDate);

        /// <summary>
        /// 银行间全国性质国债回购利率
        /// </summary>
        System.Data.DataTable GetInterBankNationalDebtREPOYield(DateTime tradeDate);
        /// <summary>
        /// 银行间全国性质国债买断式回购利率
        /// </summary>
        System.Data.DataTable GetInterBankNationalDebtBuyOutREPOYield(DateTime tradeDate);

        /// <summary>
        /// 上海银行间质押式回购利率
        /// </summary>
        System.Data.DataTable GetSHANGHAIREPOYield(DateTime tradeDate);

        /// <summary>
        /// 上海银行间债质押式回购利率
        /// </summary>
        System.Data.DataTable GetSHANGHAIBussinessDebtREPOYield(DateTime tradeDate);

        /// <summary>
        /// 深圳银行间国债买断式回购利率
        /// </summary>
        System.Data.DataTable GetSHENZHENNationalDebtBuyOutREPOYield(DateTime tradeDate);

        /// <summary>
        /// 深圳银行间债买断式回购利率
        /// </summary>
        System.Data.DataTable GetSHENZHENBussinessDebtBuyOutREPOYield(DateTime tradeDate);

        /// <summary>
        /// 上海银行间SHIBOR利率
        /// </summary>
        System.Data.DataTable GetSHIBORYield(DateTime tradeDate);

        /// <summary>
        /// 上海银行间CHIBOR利率
        /// </summary>
        System.Data.DataTable GetCHIBORYield(DateTime tradeDate);

        /// <summary>
        /// 香港HIBOR利率
        /// </summary>
        System.Data.DataTable GetHIBORYield(DateTime tradeDate);

        /// <summary>
        /// 英镑LIBOR利率
        /// </summary>
        System.Data.DataTable GetLIBORPoundYield(DateTime tradeDate);

        /// <summary>
        /// 美元LIBOR利率
        /// </summary>
        System.Data.DataTable GetLIBORDollarYield(DateTime tradeDate);

        /// <summary>
        /// 欧元LIBOR利率
        /// </summary>
        System.Data.DataTable GetLIBOREuroYield(DateTime tradeDate);

        /// <summary>
        /// 日元LIBOR利率
        /// </summary>
        System.Data.DataTable GetLIBORJPYYield(DateTime tradeDate);

        /// <summary>
        /// 瑞士法郎LIBOR利率
        /// </summary>
        System.Data.DataTable GetLIBORSwissFrancYield(DateTime tradeDate);

        /// <summary>
        /// 加元LIBOR利率
        /// </summary>
        System.Data.DataTable GetLIBORCanadianDollarYield(DateTime tradeDate);

        /// <summary>
        /// 澳元LIBOR利率
        /// </summary>
        System.Data.DataTable GetLIBORAustralianDollarYield(DateTime tradeDate);

        /// <summary>
        /// 新加坡元SIBOR利率
        /// </summary>
        System.Data.DataTable GetSIBORSingaporeDollarYield(DateTime tradeDate);

        /// <summary>
        /// 亚洲美元SIBOR利率
        /// </summary>
        System.Data.DataTable GetSIBORDollarYield(DateTime tradeDate);

    }
}
