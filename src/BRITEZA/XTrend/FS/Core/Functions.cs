/*
 * Gathers the static functions that formula code works with: price, volume and amount series and
 * many per-stock financial figures read through Globals.ifscript for the stock in Globals.StockId,
 * plus math and windowed series functions over double[] and bool[] bars, and two private helpers
 * that copy Expression trees while adding time offsets. The data getters keep no state, and each
 * call reads afresh from ifscript; the series getters also pass Globals.kdp along. The math
 * functions accept a double[] or a boxed double and return null for any other argument kind, and
 * many of them, along with REF, REVERSE, FILTER, FILTERX and EMA, write into the array they are
 * given. Windowed functions treat n equal to 0 as Globals.TotalDay; some leave 0 or false on bars
 * without a full window, while others such as SUM, HHV and COUNT use the bars available so far.
 * SLOPE, INTERCEPT, MA and LINEVALUE build on one another, so changing the 1-based bar positions
 * or the window rule in one of them changes the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRITEZA.RENRILIN;

namespace BRITEZA.XTrend.FS.Core
{
    public class Functions
    {
        #region  行情数据函数

        /// <summary>
        /// 最高价
        /// </summary>
        /// <returns></returns>
        public static double[] HIGH()
        {
            // ifscript fills the list for the stock in Globals.StockId, with Globals.kdp passed
            // along unchanged; ToArray then makes a new array, so functions further down that
            // overwrite their input (SIN, REF, REVERSE and others) can change the result without
            // touching the list.
            List<double> result = new List<double>();
            Globals.ifscript.GetHigh(Globals.StockId, Globals.kdp, ref  result);

            return result.ToArray();
        }

        /// <summary>
        /// 成交额
        /// </summary>
        /// <returns></returns>
        public static double[] AMOUNT()
        {
            // Same fetch-and-copy pattern as HIGH, as are LOW, OPEN, CLOSE and VOL; only the
            // ifscript method differs. The array length is whatever ifscript put in the list, and
            // nothing here pads or trims it to Globals.TotalDay.
            List<double> result = new List<double>();
            Globals.ifscript.GetAmount(Globals.StockId, Globals.kdp, ref  result);

            return result.ToArray();
        }

        /// <summary>
        /// 最低价
        /// </summary>
        /// <returns></returns>
        public static double[] LOW()
        {
            List<double> result = new List<double>();
            Globals.ifscript.GetLow(Globals.StockId, Globals.kdp, ref  result);

            return result.ToArray();
        }

        /// <summary>
        /// 今开
        /// </summary>
        /// <returns></returns>
        public static double[] OPEN()
        {
            List<double> result = new List<double>();
            Globals.ifscript.GetOpen(Globals.StockId, Globals.kdp, ref  result);

            return result.ToArray();
        }

        /// <summary>
        /// 收盘
        /// </summary>
        /// <returns></returns>
        public static double[]  CLOSE()
        {
            List<double> result = new List<double>();
            Globals.ifscript.GetClose(Globals.StockId, Globals.kdp, ref  result);

            return result.ToArray();
        }

        /// <summary>
        /// 成交量
        /// </summary>
        /// <returns></returns>
        public static double[] VOL()
        {
            List<double> result = new List<double>();
            Globals.ifscript.GetVol(Globals.StockId, Globals.kdp, ref  result);

            return result.ToArray();
        }

        /// <summary>
        /// K线序号
        /// </summary>
        /// <returns></returns>
        public static double[] KLINEINDEX()
        {
            // Builds 1-based bar numbers sized by Globals.TotalDay rather than by any fetched
            // series: with TotalDay 4 the result is [1, 2, 3, 4], and a TotalDay of 0 gives an
            // empty array.
            double[] result = new double[Globals.TotalDay];
            for (int i = 0; i < Globals.TotalDay; i++)
            {
                result[i] = i + 1;
            }
            return result;
        }

        /// <summary>
        /// 机构关注
        /// </summary>
        /// <param name="period"></param>
        /// <param name="num"></param>
        /// <returns>机构关注方向（大于0：关注，其余：不关注）</returns>
        public static bool INVESTRATE(int period, int num)
        {
            // Only a strictly positive code from GetInvestRate counts as attention; zero and
            // negative codes both give false. period and num are forwarded without checks.
            int result = Globals.ifscript.GetInvestRate(Globals.StockId, period, num);
            return result > 0;
        }

        /// <summary>
        /// 机构关注变动
        /// </summary>
        /// <returns>给出机构关注变动数据</returns>
        public static double INVESTRATECHG()
        {
            // The value is returned exactly as ifscript gives it, with no scaling or rounding
            // here.
            double result = Globals.ifscript.GetInvestRateCHG(Globals.StockId);
            return result;
        }

        /// <summary>
        /// 长期投资
        /// </summary>
        /// <param name="type"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double LONGTERMINVESTMENT(int type, int order)
        {
            // The financial getters from here on pass Globals.StockId together with the caller's
            // type and order straight to ifscript and return its scalar unchanged; none of them
            // validates its arguments.
            double dSum = Globals.ifscript.GetLongtermInvestment(Globals.StockId, type, order);

            return dSum;
        }
        /// <summary>
        /// 资产总额
        /// </summary>
        /// <param name="type"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double TOTALASSETS(int type, int order)
        {
            double dSum = Globals.ifscript.GetTotalAssets(Globals.StockId, type, order);

            return dSum;
        }
        /// <summary>
        /// 股东权益合计
        /// </summary>
        /// <param name="type"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double TOTALCAPITAL(int type, int order)
        {
            // Unlike LONGTERMINVESTMENT and TOTALASSETS, this call passes type before
            // Globals.StockId; SHARECAPITAL and FLSHARES use the same order, so keep each call's
            // argument order when editing these getters.
            double dSum = Globals.ifscript.GetTotalCapital(type, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 补贴收入
        /// </summary>
        /// <param name="type"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double SUBSIDYINCOME(int type, int order)
        {
            double dSum = Globals.ifscript.GetSubsidyIncome(Globals.StockId, type, order);

            return dSum;
        }
        /// <summary>
        /// 股本
        /// </summary>
        /// <param name="type"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double SHARECAPITAL(int type, int order)
        {
            // Argument order here is type, stock id, order, matching TOTALCAPITAL rather than the
            // stock-id-first getters around it.
            double dSum = Globals.ifscript.GetShareCapital(type, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 营业收入
        /// </summary>
        /// <param name="type"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double REVENUES(int type, int order)
        {
            double dSum = Globals.ifscript.GetRevenues(Globals.StockId, type, order);

            return dSum;
        }
        /// <summary>
        /// 营业外收入
        /// </summary>
        /// <param name="type"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double OTHERINCOME(int type, int order)
        {
            double dSum = Globals.ifscript.GetOtherIncome(Globals.StockId, type, order);

            return dSum;
        }
        /// <summary>
        /// 上市日期
        /// </summary>
        /// <returns></returns>
        public static double OFFERINGDATE()
        {
            // Only the date part of the returned DateTime is used; any time of day is dropped.
            DateTime dtime = Globals.ifscript.GetOfferingDate(Globals.StockId);

            // Packs the date as a yyyymmdd number: month 3 and day 5 contribute 305, and because
            // month*100 + day stays below 10000, a later date always gives a larger number, so
            // dates compare as plain numbers.
            double iValue = dtime.Year * 10000 + dtime.Month * 100 + dtime.Day;

            return iValue;
        }

        /// <summary>
        /// 总市值
        /// </summary>
        /// <param name="type"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double MARKETCAP(int type, int order)
        {
            double dSum = Globals.ifscript.GetMarketCap(Globals.StockId, type, order);

            return dSum;
        }
        /// <summary>
        /// 无形资产
        /// </summary>
        /// <param name="type"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double INTANGIBLEASSETS(int type, int order)
        {
            double dSum = Globals.ifscript.GetIntangibleAssets(Globals.StockId, type, order);

            return dSum;
        }
        /// <summary>
        /// 主营业务收入
        /// </summary>
        /// <param name="type"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double INCOMEFROMOPERATIONS(int type, int order)
        {
            double dSum = Globals.ifscript.GetIncomeFromOperations(Globals.StockId, type, order);

            return dSum;
        }
        /// <summary>
        /// 毛利润
        /// </summary>
        /// <param name="type"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double GROSSPROFIT(int type, int order)
        {
            double dSum = Globals.ifscript.GetGrossProfit(Globals.StockId, type, order);

            return dSum;
        }
        /// <summary>
        /// 固定资产合计
        /// </summary>
        /// <param name="type"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double FIXEDASSETS(int type, int order)
        {
            double dSum = Globals.ifscript.GetFixedAssets(Globals.StockId, type, order);

            return dSum;
        }
        /// <summary>
        /// 流通A股
        /// </summary>
        /// <param name="type"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double FLSHARES(int type, int order)
        {
            // Passes type first, like TOTALCAPITAL and SHARECAPITAL.
            double dSum = Globals.ifscript.GetFLShares(type, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 主营业务成本
        /// </summary>
        /// <param name="type"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double EXPENSES(int type, int order)
        {
            double dSum = Globals.ifscript.GetExpenses(Globals.StockId, type, order);

            return dSum;
        }
        /// <summary>
        /// 流通股
        /// </summary>
        /// <param name="type"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double CIRCULATION(int type, int order)
        {
            double dSum = Globals.ifscript.GetCirculation(Globals.StockId, type, order);

            return dSum;
        }
        /// <summary>
        /// 对联营企业投资
        /// </summary>
        /// <param name="type"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double AFFILIATE(int type, int order)
        {
            double dSum = Globals.ifscript.GetAffiliate(Globals.StockId, type, order);

            return dSum;
        }
        /// <summary>
        /// 国家持股
        /// </summary>
        /// <returns></returns>
        public static double NEWSTATELEGSHR()
        {
            // NEWSTATELEGSHR, NEWFLSHR and NEWTOTAL take only the stock id; there is no period or
            // order argument to forward.
            double dSum = Globals.ifscript.GetNewSTATELEGSHR(Globals.StockId);
            return dSum;
        }
        /// <summary>
        /// 个人持股
        /// </summary>
        /// <returns></returns>
        public static double NEWFLSHR()
        {
            double dSum = Globals.ifscript.GetNewFLSHR(Globals.StockId);
            return dSum;
        }
        /// <summary>
        /// 个人+国家股持股总和
        /// </summary>
        /// <returns></returns>
        public static double NEWTOTAL()
        {
            // The total comes from ifscript as one value; it is not computed here from
            // NEWSTATELEGSHR and NEWFLSHR.
            double dSum = Globals.ifscript.GetNewTotal(Globals.StockId);
            return dSum;
        }
        /// <summary>
        /// 每股收益（全面摊薄）
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double EPSP(int rt, int order)
        {
            // From EPSP onward the getters take rt, then Globals.StockId, then order, forwarding
            // them in that order; rt and order are not checked here.
            double dSum = Globals.ifscript.GetEPSP(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 每股收益（加权平均）
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double EPSFD(int rt, int order)
        {
            double dSum = Globals.ifscript.GetEPSFD(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 每股收益（期末股本）
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double EPSEED(int rt, int order)
        {
            double dSum = Globals.ifscript.GetEPSEED(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 每股收益（扣除后全面摊薄）
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double EPSNED(int rt, int order)
        {
            double dSum = Globals.ifscript.GetEPSNED(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 每股收益（扣除后摊薄）
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double EPSPDED(int rt, int order)
        {
            double dSum = Globals.ifscript.GetEPSPDED(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 每股收益（扣除后加权平均）
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double EPSFDDED(int rt, int order)
        {
            double dSum = Globals.ifscript.GetEPSFDDED(rt, Globals.StockId, order);

            return dSum;
        }

        /// <summary>
        /// 每股收益（扣除后期末股本）
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double EPSEEDDED(int rt, int order)
        {
            double dSum = Globals.ifscript.GetEPSEEDDED(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 每股净资产
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double BPS(int rt, int order)
        {
            double dSum = Globals.ifscript.GetBPS(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 每股净资产（调整后）
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double BPSNED(int rt, int order)
        {
            double dSum = Globals.ifscript.GetBPSNED(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 每股净资产
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double PSNETVAL(int rt, int order)
        {
            // Shares its summary text with BPS but reads a separate ifscript method, GetPSNETVAL,
            // so the two may return different values.
            double dSum = Globals.ifscript.GetPSNETVAL(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 每股营业总收入
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double PSOTR(int rt, int order)
        {
            double dSum = Globals.ifscript.GetPSOTR(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 每股营业收入
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double PSOR(int rt, int order)
        {
            double dSum = Globals.ifscript.GetPSOR(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 每股资本公积金
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double PSCR(int rt, int order)
        {
            double dSum = Globals.ifscript.GetPSCR(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 每股留存收益
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double PSLR(int rt, int order)
        {
            double dSum = Globals.ifscript.GetPSLR(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 每股未分配利润
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double PSUP(int rt, int order)
        {
            double dSum = Globals.ifscript.GetPSUP(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 每股盈余公积金金
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double PSRE(int rt, int order)
        {
            double dSum = Globals.ifscript.GetPSRE(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 每股资本净额
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double PSCN(int rt, int order)
        {
            double dSum = Globals.ifscript.GetPSCN(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 每股EBIT
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double PSEBIT(int rt, int order)
        {
            double dSum = Globals.ifscript.GetPSEBIT(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 每股经营现金流
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double PSCOMCF(int rt, int order)
        {
            double dSum = Globals.ifscript.GetPSCOMCF(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 每股企业自由现金流
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double PSSHCF(int rt, int order)
        {
            double dSum = Globals.ifscript.GetPSSHCF(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 净资产收益率（加权）（年化）
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double ROEA(int rt, int order)
        {
            double dSum = Globals.ifscript.GetROEA(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 净资产收益率（加权）
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double ROER(int rt, int order)
        {
            double dSum = Globals.ifscript.GetROER(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 净资产收益率（摊薄）
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double ROED(int rt, int order)
        {
            double dSum = Globals.ifscript.GetROED(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 净资产收益率（扣除/加权/年化）
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double ROEADED(int rt, int order)
        {
            double dSum = Globals.ifscript.GetROEADED(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 净资产收益率（扣除/加权）
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double ROERDED(int rt, int order)
        {
            double dSum = Globals.ifscript.GetROERDED(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 净资产收益率（扣除/摊薄）
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double ROEDDED(int rt, int order)
        {
            double dSum = Globals.ifscript.GetROEDDED(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 平均净资产收益率（增发条件）
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double ROEAIC(int rt, int order)
        {
            double dSum = Globals.ifscript.GetROEAIC(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 总资产报酬率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double ROA(int rt, int order)
        {
            double dSum = Globals.ifscript.GetROA(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 总资产净利润
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double ROANP(int rt, int order)
        {
            double dSum = Globals.ifscript.GetROANP(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 投入资本回报率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double ROIC(int rt, int order)
        {
            double dSum = Globals.ifscript.GetROIC(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 净资产收益率（年化）
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double ROEYEAR(int rt, int order)
        {
            double dSum = Globals.ifscript.GetROEYEAR(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 总资产收益率（年化）
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double ROAYEAR(int rt, int order)
        {
            double dSum = Globals.ifscript.GetROAYEAR(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 总资产收益率（年化）
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double ROANYEAR(int rt, int order)
        {
            // Same summary as ROAYEAR, yet it reads GetROANYEAR; the two are separate ifscript
            // values.
            double dSum = Globals.ifscript.GetROANYEAR(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 销售净利率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double SELNINT(int rt, int order)
        {
            double dSum = Globals.ifscript.GetSELNINT(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 销售毛利率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double SELRINT(int rt, int order)
        {
            double dSum = Globals.ifscript.GetSELRINT(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 销售成本率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double SELCOST(int rt, int order)
        {
            double dSum = Globals.ifscript.GetSELCOST(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 销售期间费率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double SELFEE(int rt, int order)
        {
            double dSum = Globals.ifscript.GetSELFEE(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 总资本净利润
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double TRNP(int rt, int order)
        {
            double dSum = Globals.ifscript.GetTRNP(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 成本费用利润率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double TRTP(int rt, int order)
        {
            double dSum = Globals.ifscript.GetTRTP(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 总资产息税前利润
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double TREBIT(int rt, int order)
        {
            double dSum = Globals.ifscript.GetTREBIT(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 成本费用率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double TRTC(int rt, int order)
        {
            double dSum = Globals.ifscript.GetTRTC(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 营业费用占主营业务收入比重
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double TROF(int rt, int order)
        {
            double dSum = Globals.ifscript.GetTROF(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 管理费用占主营业务收入比重
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double TRMF(int rt, int order)
        {
            double dSum = Globals.ifscript.GetTRMF(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 财务费用占主营业务收入比
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double TRFF(int rt, int order)
        {
            double dSum = Globals.ifscript.GetTRFF(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 三项费用率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double TRAE(int rt, int order)
        {
            double dSum = Globals.ifscript.GetTRAE(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 主营业务利润率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double TPONI(int rt, int order)
        {
            double dSum = Globals.ifscript.GetTPONI(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 有效净利息比率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double TPVNI(int rt, int order)
        {
            double dSum = Globals.ifscript.GetTPVNI(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 营业外收支比重
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double TPOON(int rt, int order)
        {
            double dSum = Globals.ifscript.GetTPOON(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 税金比率（与总负债）
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double TPTAX(int rt, int order)
        {
            double dSum = Globals.ifscript.GetTPTAX(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 股息保障比
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double TPDNP(int rt, int order)
        {
            double dSum = Globals.ifscript.GetTPDNP(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 营业收入占资产比重
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double ORSEL(int rt, int order)
        {
            double dSum = Globals.ifscript.GetORSEL(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 营业费用占资产比重
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double OROC(int rt, int order)
        {
            double dSum = Globals.ifscript.GetOROC(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 营业费用占营业收入比重
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double OROCN(int rt, int order)
        {
            double dSum = Globals.ifscript.GetOROCN(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 现金比率（2）
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double ORCO(int rt, int order)
        {
            double dSum = Globals.ifscript.GetORCO(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 资本积累率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double CAPLAB(int rt, int order)
        {
            double dSum = Globals.ifscript.GetCAPLAB(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 资本保值增值率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double CAPRIG(int rt, int order)
        {
            double dSum = Globals.ifscript.GetCAPRIG(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 固定资产增长率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double CAPFLO(int rt, int order)
        {
            double dSum = Globals.ifscript.GetCAPFLO(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 净资产增长率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double CAPNFL(int rt, int order)
        {
            double dSum = Globals.ifscript.GetCAPNFL(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 总资产增长率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double CAPSA(int rt, int order)
        {
            double dSum = Globals.ifscript.GetCAPSA(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 主营业务利润增长率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double CAPMSH(int rt, int order)
        {
            double dSum = Globals.ifscript.GetCAPMSH(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 营业收入增长率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double CAPILAB(int rt, int order)
        {
            double dSum = Globals.ifscript.GetCAPILAB(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 固定资产增长率（均值）
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double CAPFLOF(int rt, int order)
        {
            double dSum = Globals.ifscript.GetCAPFLOF(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 净资产增长率（年化）
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double CAPFLON(int rt, int order)
        {
            double dSum = Globals.ifscript.GetCAPFLON(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 流动比率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double LABFLO(int rt, int order)
        {
            double dSum = Globals.ifscript.GetLABFLO(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 速动比率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double LABSLO(int rt, int order)
        {
            double dSum = Globals.ifscript.GetLABSLO(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 超速动比率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double LABNSO(int rt, int order)
        {
            double dSum = Globals.ifscript.GetLABNSO(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 现金比率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double LABPR(int rt, int order)
        {
            double dSum = Globals.ifscript.GetLABPR(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 营运资本比率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double LABOPR(int rt, int order)
        {
            double dSum = Globals.ifscript.GetLABOPR(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 经营性现金净流量与流动负债比率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double LABAPR(int rt, int order)
        {
            double dSum = Globals.ifscript.GetLABAPR(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 产权比率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double LABTAN(int rt, int order)
        {
            double dSum = Globals.ifscript.GetLABTAN(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 有形资产债务率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double LABITAN(int rt, int order)
        {
            double dSum = Globals.ifscript.GetLABITAN(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 无形资产比率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double LABNIAN(int rt, int order)
        {
            double dSum = Globals.ifscript.GetLABNIAN(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 息税前利润与总负债比率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double LABEBIT(int rt, int order)
        {
            double dSum = Globals.ifscript.GetLABEBIT(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 经营性负债
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double LABOC(int rt, int order)
        {
            double dSum = Globals.ifscript.GetLABOC(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 短期付息债务/全部投入资本
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double LABIOC(int rt, int order)
        {
            double dSum = Globals.ifscript.GetLABIOC(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 长期付息债务率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double LABFOC(int rt, int order)
        {
            double dSum = Globals.ifscript.GetLABFOC(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 其他长期负债率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double LABLOC(int rt, int order)
        {
            double dSum = Globals.ifscript.GetLABLOC(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 息税折旧摊销前利润/债务总额
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double LABIEBIT(int rt, int order)
        {
            double dSum = Globals.ifscript.GetLABIEBIT(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 付息债务比率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double LABLO(int rt, int order)
        {
            double dSum = Globals.ifscript.GetLABLO(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 经营活动产生现金比率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double LABSRV(int rt, int order)
        {
            double dSum = Globals.ifscript.GetLABSRV(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 投资活动产生现金比率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double LABISRV(int rt, int order)
        {
            double dSum = Globals.ifscript.GetLABISRV(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 经营性净现金流量
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double OPEPER(int rt, int order)
        {
            double dSum = Globals.ifscript.GetOPEPER(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 存货周转天数
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double OPESTC(int rt, int order)
        {
            double dSum = Globals.ifscript.GetOPESTC(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 应收账款周转天数
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double OPEARC(int rt, int order)
        {
            double dSum = Globals.ifscript.GetOPEARC(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 存货周转次数
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double OPESTCI(int rt, int order)
        {
            double dSum = Globals.ifscript.GetOPESTCI(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 应收账款周转次数
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double OPEACI(int rt, int order)
        {
            double dSum = Globals.ifscript.GetOPEACI(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 固定资产周转率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double OPEFAI(int rt, int order)
        {
            double dSum = Globals.ifscript.GetOPEFAI(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 流动资产周转率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double OPEFCI(int rt, int order)
        {
            double dSum = Globals.ifscript.GetOPEFCI(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 总资产周转率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double OPETAI(int rt, int order)
        {
            double dSum = Globals.ifscript.GetOPETAI(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// EPS(增减额)
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double RISEPS(int rt, int order)
        {
            double dSum = Globals.ifscript.GetRISEPS(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// EPS(扣除非经常性损益)
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double RISEPSD(int rt, int order)
        {
            double dSum = Globals.ifscript.GetRISEPSD(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 每股净资产
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double RISBPF(int rt, int order)
        {
            // Summary matches BPS and PSNETVAL, but this reads GetRISBPF, again a separate
            // ifscript method.
            double dSum = Globals.ifscript.GetRISBPF(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 周转率 次
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double RISTR(int rt, int order)
        {
            double dSum = Globals.ifscript.GetRISTR(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 总资产周转率 次
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double RISOR(int rt, int order)
        {
            double dSum = Globals.ifscript.GetRISOR(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 主营业务收入增长率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double RISOP(int rt, int order)
        {
            double dSum = Globals.ifscript.GetRISOP(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 利润总额增长率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double RISTP(int rt, int order)
        {
            double dSum = Globals.ifscript.GetRISTP(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 净利润增长率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double RISMNP(int rt, int order)
        {
            double dSum = Globals.ifscript.GetRISMNP(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 净利润增长率（扣除非经常性损益）
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double RISMNPC(int rt, int order)
        {
            double dSum = Globals.ifscript.GetRISMNPC(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 总资本增长率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double RISNC(int rt, int order)
        {
            double dSum = Globals.ifscript.GetRISNC(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 净资产增长率
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double RISROE(int rt, int order)
        {
            double dSum = Globals.ifscript.GetRISROE(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 固定资产比重
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double RISNA(int rt, int order)
        {
            double dSum = Globals.ifscript.GetRISNA(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 流动资产比例
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double RISTA(int rt, int order)
        {
            double dSum = Globals.ifscript.GetRISTA(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 投资收益
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double RISMSHR(int rt, int order)
        {
            double dSum = Globals.ifscript.GetRISMSHR(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 主营业务收入增长
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double DUROE(int rt, int order)
        {
            double dSum = Globals.ifscript.GetDUROE(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 营业收入同比
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double DURS(int rt, int order)
        {
            double dSum = Globals.ifscript.GetDURS(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 税后利润同比
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double DUTAC(int rt, int order)
        {
            double dSum = Globals.ifscript.GetDUTAC(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 净利润同比
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double DUMNP(int rt, int order)
        {
            double dSum = Globals.ifscript.GetDUMNP(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 主营业务收入环比
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double DUTRNP(int rt, int order)
        {
            double dSum = Globals.ifscript.GetDUTRNP(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 利润总额环比
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double DUNPTP(int rt, int order)
        {
            double dSum = Globals.ifscript.GetDUNPTP(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 经营活动与投资活动产生的现金流量净额比
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double DUTPEBIT(int rt, int order)
        {
            double dSum = Globals.ifscript.GetDUTPEBIT(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 经营活动现金流/流动负债
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double DUEBITOR(int rt, int order)
        {
            double dSum = Globals.ifscript.GetDUEBITOR(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 销售商品提供劳务收到的现金
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double INCA(int rt, int order)
        {
            double dSum = Globals.ifscript.GetINCA(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 经营活动现金流出小计
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double INCB(int rt, int order)
        {
            double dSum = Globals.ifscript.GetINCB(rt, Globals.StockId, order);

            return dSum;
        }
        /// <summary>
        /// 经营活动产生的现金流量净额
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double INCC(int rt, int order)
        {
            double dSum = Globals.ifscript.GetINCC(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 收回投资所收到的现金
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double INCD(int rt, int order)
        {
            double dSum = Globals.ifscript.GetINCD(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 投资活动现金流出小计
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double INCE(int rt, int order)
        {
            double dSum = Globals.ifscript.GetINCE(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 投资活动产生的现金流量净额
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double INCF(int rt, int order)
        {
            double dSum = Globals.ifscript.GetINCF(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 汇率变动对现金的影响
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double INCG(int rt, int order)
        {
            double dSum = Globals.ifscript.GetINCG(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 应收账款
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double BALA(int rt, int order)
        {
            double dSum = Globals.ifscript.GetBALA(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 存货
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double BALB(int rt, int order)
        {
            double dSum = Globals.ifscript.GetBALB(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 固定资产
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double BALC(int rt, int order)
        {
            double dSum = Globals.ifscript.GetBALC(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 少数股东权益
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double BALD(int rt, int order)
        {
            double dSum = Globals.ifscript.GetBALD(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 无形资产
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double BALE(int rt, int order)
        {
            double dSum = Globals.ifscript.GetBALE(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 长期投资
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double BALF(int rt, int order)
        {
            double dSum = Globals.ifscript.GetBALF(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 流动负债
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double BALG(int rt, int order)
        {
            double dSum = Globals.ifscript.GetBALG(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 流动资产
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double BALH(int rt, int order)
        {
            double dSum = Globals.ifscript.GetBALH(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 总负债
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double BALI(int rt, int order)
        {
            double dSum = Globals.ifscript.GetBALI(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 总资产
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double BALJ(int rt, int order)
        {
            double dSum = Globals.ifscript.GetBALJ(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 股东权益
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double BALK(int rt, int order)
        {
            double dSum = Globals.ifscript.GetBALK(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 长期负债
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double BALL(int rt, int order)
        {
            double dSum = Globals.ifscript.GetBALL(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 应交税金
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double INCH(int rt, int order)
        {
            double dSum = Globals.ifscript.GetINCH(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 固定资产原值
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double INCI(int rt, int order)
        {
            double dSum = Globals.ifscript.GetINCI(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 筹资活动现金流出小计
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double BALM(int rt, int order)
        {
            double dSum = Globals.ifscript.GetBALM(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 筹资活动产生的现金流量净额
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double BALN(int rt, int order)
        {
            double dSum = Globals.ifscript.GetBALN(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 现金净增加额
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double BALO(int rt, int order)
        {
            double dSum = Globals.ifscript.GetBALO(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 期末现金及现金等价物余额
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double BALP(int rt, int order)
        {
            double dSum = Globals.ifscript.GetBALP(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 净利润现金含量
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double ORONF(int rt, int order)
        {
            double dSum = Globals.ifscript.GetORONF(rt, Globals.StockId, order);

        return dSum;
        }
        /// <summary>
        /// 支付给职工以及为职工支付的现金
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static double INCJ(int rt, int order)
        {
            // Last of the data getters; everything below computes only on the arrays and values
            // passed in and never calls ifscript.
            double dSum = Globals.ifscript.GetINCJ(rt, Globals.StockId, order);

            return dSum;
        }

        //计算函数
        /// <summary>
        /// 正弦函数
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static object SIN(object x)
        {
            // A double[] argument is overwritten in place and the same array is returned, so the
            // caller's series changes too; a boxed double gives a new boxed double, and any other
            // kind, a boxed int or null included, gives null. Angles are in radians.
            if (x is double[])
            {
                double[] data = x as double[];
                for (int i = 0; i < data.Length; i++)
                    data[i] = Math.Sin(data[i]);
                return data;
            }
            else if (x is double)
            {
                double data = (double)x;
                return Math.Sin(data);
            }
            else
                return null;
        }

        /// <summary>
        /// 正切函数
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static object TAN(object x)
        {
            // Same dispatch and in-place update as SIN; near odd multiples of π/2 Math.Tan returns
            // very large values instead of failing.
            if (x is double[])
            {
                double[] data = x as double[];
                for (int i = 0; i < data.Length; i++)
                    data[i] = Math.Tan(data[i]);
                return data;
            }
            else if (x is double)
            {
                double data = (double)x;
                return Math.Tan(data);
            }
            else
                return null;
        }

        /// <summary>
        /// 余弦函数
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static object COS(object x)
        {
            // Same pattern as SIN, with radians: COS of π gives -1.
            if (x is double[])
            {
                double[] data = x as double[];
                for (int i = 0; i < data.Length; i++)
                    data[i] = Math.Cos(data[i]);
                return data;
            }
            else if (x is double)
            {
                double data = (double)x;
                return Math.Cos(data);
            }
            else
                return null;
        }

        /// <summary>
        /// 反正弦
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static object ASIN(object x)
        {
            if (x is double[])
            {
                double[] data = x as double[];
                for (int i = 0; i < data.Length; i++)
                {
                    // Values are clamped to [-1, 1] before Asin, so the result always lies in
                    // [-π/2, π/2].
                    double temp = data[i];
                    if (temp < -1)
                        temp = -1;
                    else if (temp > (double)1) temp = 1;
                    data[i] = Math.Asin(temp);
                }
                return data;
            }
            else if (x is double)
            {
                // The scalar path uses the same [-1, 1] clamp as the series path.
                double data = (double)x;
                if (data < -1)
                    data = -1;
                else if (data > (double)1) data = 1;
                return Math.Asin(data);
            }
            else
                return null;
        }

        /// <summary>
        /// 反正切
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static object ATAN(object x)
        {
            // Results lie strictly between -π/2 and π/2 radians; a series is updated in place as
            // in SIN.
            if (x is double[])
            {
                double[] data = x as double[];
                for (int i = 0; i < data.Length; i++)
                    data[i] = Math.Atan(data[i]);
                return data;
            }
            else if (x is double)
            {
                double data = (double)x;
                return Math.Atan(data);
            }
            else
                return null;
        }

        /// <summary>
        /// 反余弦
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static object ACOS(object x)
        {
            // Unlike ASIN there is no clamp here, so a value such as 1.5 becomes NaN from
            // Math.Acos; a series is still updated in place.
            if (x is double[])
            {
                double[] data = x as double[];
                for (int i = 0; i < data.Length; i++)
                    data[i] = Math.Acos(data[i]);
                return data;
            }
            else if (x is double)
            {
                double data = (double)x;
                return Math.Acos(data);
            }
            else
                return null;
        }

        /// <summary>
        /// 绝对值
        /// </summary>
        /// <param name="x">序列 或 数值</param>
        /// <returns></returns>
        public static object ABS(object x)
        {
            // Same in-place rule as SIN: a series comes back as the same array with every sign
            // removed.
            if (x is double[])
            {
                double[] data = x as double[];
                for (int i = 0; i < data.Length; i++)
                    data[i] = Math.Abs(data[i]);
                return data;
            }
            else if (x is double)
            {
                double data = (double)x;
                return Math.Abs(data);
            }
            else
                return null;
        }

        /// <summary>
        /// 差分
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static double[] DERIV(double[] t)
        {
            // Keeps t[0] as it is and then stores each bar's change from the bar before: [5, 7, 4]
            // gives [5, 2, -3]. The result is a new array and t is not changed; t must hold at
            // least one element, because t[0] is read first.
            List<double> listD = new List<double>();
            listD.Add(t[0]);
            for (int i = 1; i < t.Length; i++)
            {
                listD.Add(t[i] - t[i - 1]);
            }
            return listD.ToArray();
        }

        /// <summary>
        /// 指数函数
        /// </summary>
        /// <param name="x">序列 或 数值</param>
        /// <returns></returns>
        public static object EXP(object x)
        {
            // Same in-place rule as SIN; Math.Exp overflows to positive infinity for inputs above
            // about 709.78.
            if (x is double[])
            {
                double[] data = x as double[];
                for (int i = 0; i < data.Length; i++)
                    data[i] = Math.Exp(data[i]);
                return data;
            }
            else if (x is double)
            {
                double data = (double)x;
                return Math.Exp(data);
            }
            else
                return null;
        }

        /// <summary>
        /// 取整函数
        /// </summary>
        /// <param name="x">序列 或 数值</param>
        /// <returns></returns>
        public static object INTEGER(object x)
        {
            // Math.Floor rounds toward negative infinity, so -2.5 becomes -3 and 2.5 becomes 2,
            // rather than dropping the fraction toward zero.
            if (x is double[])
            {
                double[] data = x as double[];
                for (int i = 0; i < data.Length; i++)
                    data[i] = Math.Floor(data[i]);
                return data;
            }
            else if (x is double)
            {
                double data = (double)x;
                return Math.Floor(data);
            }
            else
                return null;
        }

        /// <summary>
        /// 自然对数
        /// </summary>
        /// <param name="x">序列 或 数值</param>
        /// <returns></returns>
        public static object LN(object x)
        {
            // Math.Log gives NaN for negative values and negative infinity for 0; a series is
            // overwritten in place.
            if (x is double[])
            {
                double[] data = x as double[];
                for (int i = 0; i < data.Length; i++)
                    data[i] = Math.Log(data[i]);
                return data;
            }
            else if (x is double)
            {
                double data = (double)x;
                return Math.Log(data);
            }
            else
                return null;
        }
        /// <summary>
        /// 常用对数
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static object LOG(object x)
        {
            // Base-10 version of LN with the same NaN and infinity cases: LOG of 1000.0 is 3.
            if (x is double[])
            {
                double[] data = x as double[];
                for (int i = 0; i < data.Length; i++)
                    data[i] = Math.Log10(data[i]);
                return data;
            }
            else if (x is double)
            {
                double data = (double)x;
                return Math.Log10(data);
            }
            else
                return null;
        }

        /// <summary>
        /// 取大函数
        /// </summary>
        /// <param name="x">序列 或 数值</param>
        /// <param name="y">序列 或 数值</param>
        /// <returns></returns>
        public static object MAX(object x, object y)
        {
                // Two series are combined bar by bar into a new array as long as the longer one;
                // past the shorter one's end the longer one's values are copied as they are, so
                // [1, 5, 3] and [4, 2] give [4, 5, 3].
                if (x is double[] && y is double[])
                {
                    double[] data1 = x as double[];
                    double[] data2 = y as double[];
                    List<double> list = new List<double>();
                    int n = data1.Length > data2.Length ? data1.Length : data2.Length;
                    for (int i = 0; i < n; i++)
                    {
                        if (data1.Length > i && data2.Length > i)
                        {
                            list.Add(Math.Max(data1[i], data2[i]));
                        }
                        else if (data2.Length <= i)
                        {
                            list.Add(data1[i]);
                        }
                        else if (data1.Length <= i)
                        {
                            list.Add(data2[i]);
                        }
                    }
                    return list.ToArray();
                }
                else if (x is double[] && y is double)
                {
                    // A series with a scalar compares each bar with the constant and builds a new
                    // array, so unlike SIN the input series is left untouched.
                    double[] data1 = x as double[];
                    double data2 = (double)y;
                    List<double> list = new List<double>();
                    int n = data1.Length;
                    for (int i = 0; i < n; i++)
                    {
                        if (data1.Length > i)
                        {
                            list.Add(Math.Max(data1[i], data2));
                        }
                    }
                    return list.ToArray();
                }
                else if (x is double && y is double[])
                {
                    double data1 = (double)x;
                    double[] data2 = y as double[];
                    List<double> list = new List<double>();
                    int n = data2.Length;
                    for (int i = 0; i < n; i++)
                    {
                        if (data2.Length > i)
                        {
                            list.Add(Math.Max(data1, data2[i]));
                        }
                    }
                    return list.ToArray();
                }
                else if (x is double && y is double)
                {
                    double data1 = (double)x;
                    double data2 = (double)y;
                    // Two boxed doubles give a boxed double; any other pairing, a boxed int
                    // included, gives null.
                    return Math.Max(data1, data2);
                }
                else
                    return null;

        }

        /// <summary>
        /// 取小函数
        /// </summary>
        /// <param name="x">序列 或 数值</param>
        /// <param name="y">序列 或 数值</param>
        /// <returns></returns>
        public static object MIN(object x, object y)
        {

                // Same length rule as MAX: [1, 5, 3] and [4, 2] give [1, 2, 3], the tail of the
                // longer series copied as it is. Inputs are not modified.
                if (x is double[] && y is double[])
                {
                    double[] data1 = x as double[];
                    double[] data2 = y as double[];
                    List<double> list = new List<double>();
                    int n = data1.Length > data2.Length ? data1.Length : data2.Length;
                    for (int i = 0; i < n; i++)
                    {
                        if (data1.Length > i && data2.Length > i)
                        {
                            list.Add(Math.Min(data1[i], data2[i]));
                        }
                        else if (data2.Length <= i)
                        {
                            list.Add(data1[i]);
                        }
                        else if (data1.Length <= i)
                        {
                            list.Add(data2[i]);
                        }
                    }
                    return list.ToArray();
                }
                else if (x is double[] && y is double)
                {
                    double[] data1 = x as double[];
                    double data2 = (double)y;
                    List<double> list = new List<double>();
                    int n = data1.Length;
                    for (int i = 0; i < n; i++)
                    {
                        if (data1.Length > i)
                        {
                            list.Add(Math.Min(data1[i], data2));
                        }
                    }
                    return list.ToArray();
                }
                else if (x is double && y is double[])
                {
                    double data1 = (double)x;
                    double[] data2 = y as double[];
                    List<double> list = new List<double>();
                    int n = data2.Length;
                    for (int i = 0; i < n; i++)
                    {
                        if (data2.Length > i)
                        {
                            list.Add(Math.Min(data1, data2[i]));
                        }
                    }
                    return list.ToArray();
                }
                else if (x is double && y is double)
                {
                    double data1 = (double)x;
                    double data2 = (double)y;
                    return Math.Min(data1, data2);
                }
                else
                    return null;

        }

        /// <summary>
        /// M^N幂函数
        /// </summary>
        /// <param name="x">序列 或 数值</param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static object POWER(object x, double n)
        {
            // A series is raised to n in place; Math.Pow yields NaN for a negative base with a
            // non-integer exponent, for example -8 raised to 1/3.
            if (x is double[])
            {
                double[] data = x as double[];
                for (int i = 0; i < data.Length; i++)
                    data[i] = Math.Pow(data[i], n);
                return data;
            }
            else if (x is double)
            {
                double data = (double)x;
                return Math.Pow(data, n);
            }
            else
                return null;
        }

        /// <summary>
        /// 符号函数
        /// </summary>
        /// <param name="x">序列 或 数值</param>
        /// <returns></returns>
        public static object SGN(object x)
        {
            // Math.Sign returns -1, 0 or 1 as an int, widened to double in the series branch.
            // Math.Sign throws ArithmeticException for NaN, in either branch.
            if (x is double[])
            {
                double[] data = x as double[];
                for (int i = 0; i < data.Length; i++)
                    data[i] = Math.Sign(data[i]);
                return data;
            }
            else if (x is double)
            {
                double data = (double)x;
                // The scalar branch returns the int from Math.Sign boxed as it is, not a boxed
                // double.
                return Math.Sign(data);
            }
            else
                return null;
        }

        /// <summary>
        /// 开平方
        /// </summary>
        /// <param name="x">序列 或 数值</param>
        /// <returns></returns>
        public static object SQRT(object x)
        {
            // Negative inputs are clamped to 0 before the root, so -4 gives 0 rather than NaN; a
            // series is updated in place as in SIN.
            if (x is double[])
            {
                double[] data = x as double[];
                for (int i = 0; i < data.Length; i++)
                    data[i] = Math.Sqrt(data[i] < 0 ? 0 : data[i]);
                return data;
            }
            else if (x is double)
            {
                double data = (double)x;
                return Math.Sqrt(data < 0 ? 0 : data);
            }
            else
                return null;
        }

        /// <summary>
        /// %函数
        /// </summary>
        /// <param name="x">序列 或 数值</param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static object MOD(object x, double n)
        {
            // The % operator on doubles keeps the dividend's sign: -7 % 3 is -1 and 7 % -3 is 1; n
            // equal to 0 gives NaN. A series is changed in place.
            if (x is double[])
            {
                double[] data = x as double[];
                for (int i = 0; i < data.Length; i++)
                    data[i] %= n;
                return data;
            }
            else if (x is double)
            {
                double data = (double)x;
                return data % n;
            }
            else
                return null;
        }

        /// <summary>
        /// MA
        /// </summary>
        /// <param name="x"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static double[] MA(double[] x, int n)
        {
            // Simple moving average of the last n bars ending at each bar. The output is a new
            // array as long as x; bars 0 to n-2 keep the default 0, so x = [2, 4, 6, 8] with n = 3
            // gives [0, 0, 4, 6].
            double[] listR = new double[x.Length];
            // n of 0 means the whole history, Globals.TotalDay bars; if that exceeds x.Length the
            // loop below never runs and every value stays 0.
            if (n == 0)
                n = Globals.TotalDay;
            // Walking from the last bar down to n-1 keeps i - j between 0 and i for each j below
            // n; each window is summed from scratch, so the cost is about x.Length times n.
            for (int i = x.Length - 1; i >= n - 1; i--)
            {
                double dSum = 0;
                for (int j = 0; j < n; j++)
                {
                    dSum += x[i - j];
                }
                listR[i] = dSum / n;
            }
            return listR;
        }

        /// <summary>
        /// lineearreg
        /// </summary>
        /// <param name="x"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static double[] LFCAST(double[] x, int n)
        {
            // Projects the rolling regression line one bar ahead of each bar.
            double[] listFcast = new double[x.Length];
            if (n == 0)
                n = Globals.TotalDay;
            // SLOPE and INTERCEPT fit the same windows with bar positions counted from 1, so bar i
            // sits at position i + 1.
            double[] listSlope = SLOPE(x, n), listIntercept = INTERCEPT(x, n);
            for (int i = 0; i < x.Length; i++)
            {
                // Position i + 2 is the bar after i, so the value is the fitted line extended one
                // step: for x = [1, 2, 3], n = 3, bar 2 has intercept 0 and slope 1, giving 4.
                // Early bars use the partial-window fits from SLOPE and INTERCEPT.
                listFcast[i] = listIntercept[i] + (i + 2) * listSlope[i];
            }
            return listFcast;
        }

        /// <summary>
        /// 判断某一时间区域是否存在
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y">下边界值</param>
        /// <param name="z">上边界值</param>
        /// <returns></returns>
        public static bool[] RANGE(double[] x, double[] y, double[] z)
        {
            // The output length comes from Globals.TotalDay, not from the inputs; bars beyond any
            // input's length are false.
            int length = Globals.TotalDay;
            
            bool[] listP = new bool[length];
            for (int i = 0; i < length; i++)
            {
                if (i < x.Length && i < y.Length && i < z.Length)
                {
                    // Both bounds are exclusive: x = 5 with lower bound 5 gives false, while 5.1
                    // between 5 and 6 gives true.
                    if (x[i] > y[i] && x[i] < z[i])
                    {
                        listP[i] = true;
                    }
                    else
                        listP[i] = false;
                }
                else
                {
                    listP[i] = false;
                }
            }
            // Assigning null only clears the local parameter copies; the caller's arrays are
            // untouched.
            x = null;
            y = null;
            z = null;
            return listP;
        }

        /// <summary>
        /// 符号反转
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double[] REVERSE(double[] x)
        {
            // Negates in place and returns the same array, so the caller's series changes as well.
            for (int i = 0; i < x.Length; i++)
            {
                    x[i] = -x[i];
            }
            return x;
        }

        /// <summary>
        /// WMA
        /// </summary>
        /// <param name="x"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static double[] WMA(double[] x, int n)
        {
            // n below 1 returns x itself, not a copy.
            if (n < 1) return x;
            else
            {
                double[] listR = new double[x.Length];
                double ii = 0;
                // ii is the sum of the weights 1 through n, which equals n(n+1)/2; for n = 3 it is
                // 6.
                for (int l = 0; l < n; l++) ii += l + 1;
                for (int i = 0; i < x.Length; i++)
                {
                    // Bars before the first full window get 0.
                    if (i < n - 1)
                    {
                        listR[i] = 0;
                    }
                    else
                    {

                        double dSum = 0, counter = 1;
                        // The oldest bar in the window gets weight 1 and bar i gets weight n: for
                        // x = [2, 4, 6] and n = 3, bar 2 is (2*1 + 4*2 + 6*3) / 6 = 28 / 6, about
                        // 4.667.
                        for (int j = i - n + 1; j <= i; j++)
                        {
                            dSum += x[j] * counter;
                            counter++;
                        }
                        listR[i] = dSum / ii;
                    }
                }
                return listR;
            }
        }

        /// <summary>
        /// FILTERX
        /// </summary>
        /// <param name="x"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static bool[] FILTERX(bool[] x, int n)
        {
            // Works in place and scans from the newest bar back: each true bar clears the n-1 bars
            // before it. A cleared bar is then seen as false and clears nothing itself, so [T, T,
            // T, T] with n = 2 becomes [F, T, F, T].
            for (int i = x.Length - 1; i >= 0; i--)
            {
                if (x[i])
                {
                    // The break stops at the start of the array; for n of 1 or less nothing is
                    // cleared.
                    for (int j = 1; j < n; j++)
                    {
                        if (i - j >= 0)
                            x[i - j] = false;
                        else
                            break;
                    }
                }
            }
            return x;
        }

        /// <summary>
        /// Forward mirror of FILTERX, also in place: each true bar that survives clears the next
        /// n-1 bars, so [T, T, T, T] with n = 2 becomes [T, F, T, F]; signals are kept from the
        /// oldest end rather than the newest.
        /// </summary>
        public static bool[] FILTER(bool[] x, int n)
        {
            for (int i = 0; i < x.Length; i++)
            {
                if (x[i])
                {
                    for (int j = 1; j < n; j++)
                    {
                        if (i + j < x.Length)
                            x[i + j] = false;
                        else
                            break;
                    }
                }
            }

            return x;
        }

        /// <summary>
        /// Builds a new array in which each bar is true when every bar in the window of n bars
        /// ending at it is true. At the start the window is cut at bar 0, so with n = 3 bar 1
        /// depends only on bars 0 and 1.
        /// </summary>
        public static bool[] ALL(bool[] x, int n)
        {
            bool[] listR = new bool[x.Length];
            for (int i = x.Length - 1; i >= 0; i--)
            {
                bool xi = true;
                // For n of 0 or below the inner loop never runs and every bar is true; the first
                // false found ends the scan.
                for (int j = i; j > i - n; j--)
                {
                    if (j >= 0)
                    {
                        if (!x[j])
                        {
                            xi = false;
                            break;
                        }
                    }
                }
                listR[i] = xi;
            }
            return listR;
        }

        /// <summary>
        /// Same window as ALL, but true as soon as any true bar is found, and false everywhere for
        /// n of 0 or below. Example: [F, T, F, F] with n = 2 gives [F, T, T, F].
        /// </summary>
        public static bool[] ANY(bool[] x, int n)
        {
            bool[] listR = new bool[x.Length];
            for (int i = x.Length - 1; i >= 0; i--)
            {
                bool xi = false;
                for (int j = i; j > i - n; j--)
                {
                    if (j >= 0)
                    {
                        if (x[j])
                        {
                            xi = true;
                            break;
                        }
                    }
                }
                listR[i] = xi;
            }
            return listR;
        }

        /// <summary>
        /// intercept
        /// </summary>
        /// <param name="x"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static double[] INTERCEPT(double[] x, int n)
        {
            // Intercept of the least-squares line over the windows SLOPE uses, with bars at
            // positions 1, 2, 3 and so on: the mean value minus the mean position times the slope.
            List<double> listIntercep = new List<double>();
            if (n == 0)
                n = Globals.TotalDay;
            double[] listY = MA(x, n), listB = SLOPE(x, n);
            for (int i = 0; i < x.Length; i++)
            {
                double ii = 0;
                // Until a full window exists the fit uses bars 0..i, whose mean position is (1 +
                // ... + (i+1)) / (i+1). For x = [1, 2, 3] and n = 3, bar 2 has mean position 2,
                // mean value 2 and slope 1, so the intercept is 0.
                if (i < n)
                {
                    double sy = 0;
                    for (int l = 0; l <= i; l++) { ii += l + 1; sy += x[l]; }
                    double aveX = ii / (i + 1), r;
                    r = sy / (i + 1) - aveX * listB[i];
                    listIntercep.Add(r);
                }
                else
                {
                    // Full windows sum positions i-n+2 through i+1; the mean value comes from MA,
                    // which is filled for every bar from n-1 on.
                    for (int j = i - n + 1; j <= i; j++) ii += j + 1;
                    double aveX = ii / n, r;
                    r = listY[i] - aveX * listB[i];
                    listIntercep.Add(r);
                }
            }
            return listIntercep.ToArray();
        }

        /// <summary>
        /// LineValue
        /// </summary>
        /// <param name="x"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static double[] LINEVALUE(double[] x, int n)
        {
            // Windows of 1 or 2 bars leave n - 2 degrees of freedom at or below 0, so those
            // lengths return null; 0 then means Globals.TotalDay.
            if (n < 3 && n > 0) return null;
            if (n == 0) n = Globals.TotalDay;
            double[] listR = new double[x.Length];
            double[] listB = SLOPE(x, n), listA = INTERCEPT(x, n);
            double[] listSR = new double[x.Length];
            for (int i = 0; i < x.Length; i++)
            {
                double ii = 0;
                double sqrtx = 0;
                if (i < n - 1)
                {
                    // Bars without a full window are 0.
                    listR[i] = 0;
                }
                else
                {
                    // For each full window this sums the positions, their squares and the squared
                    // gaps between each value and the line fitted at bar i; listSR starts at 0
                    // because the array is new.
                    for (int j = i - n + 1; j <= i; j++)
                    {
                        ii += j + 1;
                        sqrtx += Math.Pow(j + 1, 2);
                        listSR[i] += Math.Pow(x[j] - (listB[i] * (j + 1) + listA[i]), 2);
                    }
                    // Residual standard error with n - 2 degrees of freedom.
                    listSR[i] /= (n - 2);
                    listSR[i] = Math.Sqrt(listSR[i]);
                    // Σx² - n·x̄² is the spread of the positions, Sxx; for any n consecutive
                    // positions it equals n(n²-1)/12, so 10 for n = 5.
                    sqrtx = sqrtx - n * Math.Pow((ii / n), 2);
                    sqrtx = Math.Sqrt(sqrtx);
                    double tValue = 0;
                    // A perfect fit, with zero residual error, is given 1 directly, avoiding the
                    // division by zero below.
                    if (listSR[i] == 0) listR[i] = 1;
                    else
                    {
                        // The slope's t statistic, slope·√Sxx divided by the residual error, goes
                        // to TDist.getT with n - 2 degrees of freedom, and what it returns becomes
                        // the bar's value.
                        TDist.getT(listB[i] * sqrtx / listSR[i], n - 2, out tValue);
                        listR[i] = tValue;
                    }

                }
            }
            return listR;
        }

        /// <summary>
        /// Parallel
        /// </summary>
        /// <param name="n"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool[] PARALLEL(int n, double[] x, double[] y)
        {
            // Same window-length rules as LINEVALUE: 1 or 2 bars return null and 0 means
            // Globals.TotalDay.
            if (n < 3 && n > 0) return null;
            if (n == 0) n = Globals.TotalDay;
            // y needs at least x.Length values, since its series are read at every index of x.
            // LINEVALUE refits SLOPE and INTERCEPT internally, so each series is fitted more than
            // once here.
            double[] listSlopeX = SLOPE(x, n), listSlopeY = SLOPE(y, n), listLinevalueX = LINEVALUE(x, n), listLinevalueY = LINEVALUE(y, n);
            bool[] listR = new bool[x.Length];
            for (int i = 0; i < x.Length; i++)
            {
                if (i < n - 1)
                {
                    // Bars before the first full window are false.
                    listR[i] = false;
                }
                else
                {
                    bool booTrue = true;
                    // Arctangents turn the slopes into line angles: slopes 1 and 1.05 give about
                    // 0.7854 and 0.8098 radians, a gap of about 1.4 degrees, under the 3-degree
                    // limit of about 0.0524 radians.
                    double atan = Math.Atan(listSlopeX[i]), btan = Math.Atan(listSlopeY[i]), abc = Math.Abs(atan - btan);
                    // Both lines must fit well (LINEVALUE >= 0.95) and their slope angles must
                    // differ by no more than 3 degrees (the angles are in radians).
                    if (abc > 3 * Math.PI / 180 || listLinevalueX[i] < 0.95 || listLinevalueY[i] < 0.95)
                    {
                        booTrue = false;
                    }
                    listR[i] = booTrue;
                }
            }
            return listR;
        }

        /// <summary>
        /// slope
        /// </summary>
        /// <param name="x"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static double[] SLOPE(double[] x, int n)
        {
            // Least-squares slope of x against bar position (bar j at position j + 1), computed
            // for every bar over the last n bars, or over bars 0..i while fewer than n bars exist.
            List<double> listSlope = new List<double>();
            if (n == 0)
                n = Globals.TotalDay;
            double[] listList = MA(x, n);
            for (int i = 0; i < x.Length; i++)
            {
                double a = 0, c = 0, sum1 = 0, sy = 0;
                // Partial-window branch: a collects Σxy, c collects Σx, sum1 collects Σx² and sy
                // collects Σy over bars 0..i.
                if (i < n)
                {
                    for (int j = 0; j <= i; j++)
                    {
                        a += (j + 1) * x[j];
                        c += j + 1;
                        sum1 += Math.Pow(j + 1, 2);
                        sy += x[j];
                    }
                    // Turns the raw sums into Sxy = Σxy - Σx·Σy/m and Sxx = Σx² - m·x̄², with m =
                    // i + 1 bars. For x = [1, 2, 3]: Sxy = 14 - 6·6/3 = 2 and Sxx = 14 - 3·4 = 2,
                    // so the slope is 1.
                    a -= c * sy / (i + 1);
                    sum1 -= (i + 1) * Math.Pow(c / (i + 1), 2);
                    double r = a / sum1;
                    // At i = 0 there is one point and Sxx is 0; the division has already produced
                    // NaN, so it is replaced by 0 here.
                    if (sum1 == 0) r = 0;
                    listSlope.Add(r);
                }
                else
                {
                    for (int j = i - n + 1; j <= i; j++)
                    {
                        a += (j + 1) * x[j];
                        c += j + 1;
                        sum1 += Math.Pow(j + 1, 2);
                    }
                    // Full windows take the mean value from MA instead of summing y again, so Sxy
                    // = Σxy - Σx·ȳ. Sxx is never 0 for n of 2 or more, and for n = 1 the guard
                    // below gives 0.
                    a -= c * listList[i];
                    sum1 -= n * Math.Pow(c / n, 2);
                    double r = 0;
                    if (sum1 == 0) r = 0;
                    else r = a / sum1;
                    listSlope.Add(r);
                }
            }
            return listSlope.ToArray();
        }

        /// <summary>
        /// BLAST
        /// </summary>
        /// <param name="x"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static double[] BLAST(bool[] x, int n)
        {
            // Counts bars since the last true value, with -1 meaning none in range: 0 on a true
            // bar, then 1, 2 and so on until the count would pass n - 1, when it turns to -1 and
            // stays there until the next true. Leading false bars are -1.
            List<double> listP = new List<double>();
            if (n == 0)
                n = Globals.TotalDay;
            for (int i = 0; i < x.Length; i++)
            {
                if (x[i])
                    listP.Add(0);
                else
                {
                    if (listP.Count == 0)
                    {
                        listP.Add(-1);
                    }
                    else
                    {
                        double yVal = listP[listP.Count - 1];
                        // Example with n = 3 and x = [T, F, F, F, F]: 0, 1, 2, then -1 because 2
                        // equals n - 1, then -1 again. With n = 1 true bars are 0 and every false
                        // bar is -1.
                        if (yVal == -1)
                            listP.Add(-1);
                        else if (yVal == n - 1)
                            listP.Add(-1);
                        else
                            listP.Add(yVal + 1.0);
                    }
                }
            }
            return listP.ToArray();
        }

        /// <summary>
        /// CHOOSE
        /// </summary>
        /// <param name="x"></param>
        /// <param name="m"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static object CHOOSE(bool[] x, object m, object n)
        {
            // x selects per bar: true takes m, false takes n. Every returned array has x.Length
            // elements; array branches fill 0 (or false) wherever the chosen array is shorter than
            // x, and the inputs are not modified.
            if (m is double[] && n is double[])
            {
                double[] m1 = m as double[], n1 = n as double[];
                double[] listR = new double[x.Length];
                for (int i = 0; i < x.Length; i++)
                {
                    if (x[i])
                    {
                        if (i < m1.Length)
                        {
                            listR[i] = m1[i];
                        }
                        else
                        {
                            listR[i] = 0;
                        }
                    }
                    else
                    {
                        if (i < n1.Length)
                        {
                            listR[i] = n1[i];
                        }
                        else
                        {
                            listR[i] = 0;
                        }
                    }
                }
                return listR;
            }
            else if (m is double[] && n is double)
            {
                // Scalars arrive boxed: a boxed double matches here, while a boxed int or a mix of
                // number and bool kinds, such as double[] with bool, falls through to null.
                double[] m1 = m as double[];
                double n1 = (double)n;
                double[] listR = new double[x.Length];
                for (int i = 0; i < x.Length; i++)
                {
                    if (x[i])
                    {
                        if (i < m1.Length)
                        {
                            listR[i] = m1[i];
                        }
                        else
                        {
                            listR[i] = 0;
                        }
                    }
                    else
                    {
                        listR[i] = n1;
                    }
                }
                return listR;
            }
            else if (m is double && n is double[])
            {
                double m1 = (double)m;
                double[] n1 = n as double[];
                double[] listR = new double[x.Length];
                for (int i = 0; i < x.Length; i++)
                {
                    if (x[i])
                    {
                        listR[i] = m1;
                    }
                    else
                    {
                        if (i < n1.Length)
                        {
                            listR[i] = n1[i];
                        }
                        else
                        {
                            listR[i] = 0;
                        }
                    }
                }
                return listR;
            }
            else if (m is double && n is double)
            {
                double m1 = (double)m;
                double n1 = (double)n;
                double[] listR = new double[x.Length];
                for (int i = 0; i < x.Length; i++)
                {
                    if (x[i])
                    {
                        listR[i] = m1;
                    }
                    else
                    {
                        listR[i] = n1;
                    }
                }
                return listR;
            }
            else if (m is bool[] && n is bool[])
            {
                // Boolean branches mirror the numeric ones, with false in place of 0 for missing
                // values.
                bool[] m1 = m as bool[], n1 = n as bool[];
                bool[] listR = new bool[x.Length];
                for (int i = 0; i < x.Length; i++)
                {
                    if (x[i])
                    {
                        if (i < m1.Length)
                        {
                            listR[i] = m1[i];
                        }
                        else
                        {
                            listR[i] = false;
                        }
                    }
                    else
                    {
                        if (i < n1.Length)
                        {
                            listR[i] = n1[i];
                        }
                        else
                        {
                            listR[i] = false;
                        }
                    }
                }
                return listR;
            }
            else if (m is bool[] && n is bool)
            {
                bool[] m1 = m as bool[];
                bool n1 = (bool)n;
                bool[] listR = new bool[x.Length];
                for (int i = 0; i < x.Length; i++)
                {
                    if (x[i])
                    {
                        if (i < m1.Length)
                        {
                            listR[i] = m1[i];
                        }
                        else
                        {
                            listR[i] = false;
                        }
                    }
                    else
                    {
                        listR[i] = n1;
                    }
                }
                return listR;
            }
            else if (m is bool && n is bool[])
            {
                bool m1 = (bool)m;
                bool[] n1 = n as bool[];
                bool[] listR = new bool[x.Length];
                for (int i = 0; i < x.Length; i++)
                {
                    if (x[i])
                    {
                        listR[i] = m1;
                    }
                    else
                    {
                        if (i < n1.Length)
                        {
                            listR[i] = n1[i];
                        }
                        else
                        {
                            listR[i] = false;
                        }
                    }
                }
                return listR;
            }
            else if (m is bool && n is bool)
            {
                bool m1 = (bool)m;
                bool n1 = (bool)n;
                bool[] listR = new bool[x.Length];
                for (int i = 0; i < x.Length; i++)
                {
                    if (x[i])
                    {
                        listR[i] = m1;
                    }
                    else
                    {
                        listR[i] = n1;
                    }
                }
                return listR;
            }
            else
                return null;
        }

        /// <summary>
        /// count
        /// </summary>
        /// <param name="x"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static double[] COUNT(bool[] x, int n)
        {
            // Rolling count of true bars among the last n, updated from the previous bar's count:
            // add 1 when the new bar is true, subtract 1 when the bar leaving the window, i - n,
            // was true.
            List<double> listC = new List<double>();
            if (n == 0)
                n = Globals.TotalDay;
            for (int i = 0; i < x.Length; i++)
            {
                if (x[i])
                {
                    if (listC.Count == 0)
                        listC.Add(1);
                    else
                    {
                        double yVal = listC[listC.Count - 1];
                        // Before n bars exist nothing leaves the window, so this is a running
                        // count.
                        if (i < n)
                        {
                            listC.Add(yVal + 1);
                            continue;
                        }
                        // A true bar entering while a true bar leaves keeps the count the same.
                        bool x2 = x[i - n];
                        if (x2)
                        {
                            listC.Add(yVal);
                            continue;
                        }
                        else
                            listC.Add(yVal + 1);
                    }
                }
                else
                {
                    if (listC.Count == 0)
                        listC.Add(0);
                    else
                    {
                        double yVal = listC[listC.Count - 1];
                        if (i < n)
                        {
                            listC.Add(yVal);
                            continue;
                        }
                        bool x2 = x[i - n];
                        if (x2)
                        {
                            // A true bar leaving with nothing entering lowers the count by one,
                            // held at 0 or above. Example: n = 2 and x = [T, T, F, T] give 1, 2,
                            // 1, 1.
                            listC.Add(yVal - 1 > 0 ? yVal - 1 : 0);
                            continue;
                        }
                        else
                            listC.Add(yVal);
                    }
                }
            }
            return listC.ToArray();
        }

        /// <summary>
        /// DMA
        /// </summary>
        /// <param name="x"></param>
        /// <param name="a"></param>
        /// <returns></returns>
        public static double[] DMA(double[] x, double a)
        {
            // Recursive average y[i] = A·x[i] + (1 - A)·y[i-1]; A must lie strictly between 0 and
            // 1, otherwise the result is null.
            double A = a;
            if (A >= 1 || A <= 0)
            {
                return null;
            }
            else
            {
                double B = (1 - A);
                double[] yma = new double[x.Length];
                double lastY = 0;
                if (x != null && x.Length > 0)
                {
                    for (int i = 0; i < x.Length; i++)
                    {
                        // The average starts from 0 before bar 0, so the first value is A·x[0]
                        // rather than x[0]: A = 0.5 and x = [4, 8] give [2, 5].
                        lastY = B * lastY + x[i] * A;
                        yma[i] = lastY;
                    }
                }
                return yma;
            }
        }

        /// <summary>
        /// EMA
        /// </summary>
        /// <param name="x"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static double[] EMA(double[] x, int n)
        {
            // n = 1 returns x itself, not a copy.
            if (n == 1)
                return x;
            else if (n == 0)
            {
                // n = 0 zeroes the caller's array in place and returns it.
                Array.Clear(x, 0, x.Length);
                return x;
            }
            else
            {
                double dTemp = 0;
                // Weight 2/(n+1): n = 3 gives 0.5 and n = 19 gives 0.1. For n of 2 or more it lies
                // in (0, 2/3]; every negative n gives a weight outside (0, 1), which DMA answers
                // with null.
                dTemp = 2.0 / (n + 1.0);
                return DMA(x, dTemp);
            }
        }

        /// <summary>
        /// SMA
        /// </summary>
        /// <param name="x"></param>
        /// <param name="n"></param>
        /// <param name="m"></param>
        /// <returns></returns>
        public static double[] SMA(double[] x, double n, double m)
        {
            // Invalid n or m, including m equal to n, return x itself unchanged; otherwise the
            // weight is m/n, so n = 3 and m = 1 give 1/3.
            if (n <= 0 || m <= 0 || m >= n)
                return x;
            else
            {
                double dTemp = m / n;
                return DMA(x, dTemp);
            }
        }

        /// <summary>
        /// HHV
        /// </summary>
        /// <param name="x"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static double[] HHV(double[] x, int n)
        {
            // Rolling highest value over the last n bars. The previous result is reused, and the
            // window is rescanned only when the bar leaving it equals the current high.
            List<double> listZ = new List<double>();
            if (n == 0)
                n = Globals.TotalDay;
            for (int i = 0; i < x.Length; i++)
            {
                if (listZ.Count == 0)
                {
                    listZ.Add(x[i]);
                }
                else
                {
                    double yVal = listZ[listZ.Count - 1];
                    // Before n bars exist this is a running maximum.
                    if (i < n)
                    {
                        if (x[i] >= yVal)
                        {
                            listZ.Add(x[i]);
                            continue;
                        }
                        else
                            listZ.Add(yVal);
                    }
                    else
                    {
                        // A new value at or above the current high becomes the high at once, with
                        // no scan.
                        if (x[i] >= yVal)
                        {
                            listZ.Add(x[i]);
                            continue;
                        }
                        double xVal = x[i - n];
                        double xiVal = x[i];
                        // The leaving bar x[i - n] equals the high, so it may have been the high:
                        // rescan bars i-n+1..i. Example with n = 2 and x = [5, 3, 4]: bar 1 keeps
                        // 5, and at bar 2 the 5 leaves and the rescan gives 4. Otherwise the old
                        // high is still inside the window.
                        if (xVal == yVal)
                        {
                            for (int j = i; j > i - n; j--)
                            {
                                if (x[j] > xiVal)
                                    xiVal = x[j];
                            }
                            listZ.Add(xiVal);
                        }
                        else
                        {
                            listZ.Add(yVal);
                        }
                    }
                }
            }
            return listZ.ToArray();
        }

        /// <summary>
        /// LLV
        /// </summary>
        /// <param name="x"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static double[] LLV(double[] x, int n)
        {
            // Mirror of HHV for the lowest value: a new value at or below the low replaces it, and
            // a rescan happens only when the leaving bar equals the current low. Example: n = 2
            // and x = [1, 3, 2] give [1, 1, 2].
            List<double> listZ = new List<double>();
            if (n == 0)
                n = Globals.TotalDay;
            for (int i = 0; i < x.Length; i++)
            {
                if (listZ.Count == 0)
                {
                    listZ.Add(x[i]);
                }
                else
                {
                    double yVal = listZ[listZ.Count - 1];
                    if (i < n)
                    {
                        if (x[i] <= yVal)
                        {
                            listZ.Add(x[i]);
                            continue;
                        }
                        else
                            listZ.Add(yVal);
                    }
                    else
                    {
                        if (x[i] <= yVal)
                        {
                            listZ.Add(x[i]);
                            continue;
                        }
                        double xVal = x[i - n];
                        double xiVal = x[i];
                        if (xVal == yVal)
                        {
                            for (int j = i; j > i - n; j--)
                            {
                                if (x[j] < xiVal)
                                    xiVal = x[j];
                            }
                            listZ.Add(xiVal);
                        }
                        else
                        {
                            listZ.Add(yVal);
                        }
                    }
                }
            }
            return listZ.ToArray();
        }

        /// <summary>
        /// HHVBARS
        /// </summary>
        /// <param name="x"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static double[] HHVB(double[] x, int n)
        {
            // Bars since the highest value within the last n bars, 0 when the current bar holds
            // the high.
            List<double> listZ = new List<double>();
            if (n == 0)
                n = Globals.TotalDay;
            for (int i = 0; i < x.Length; i++)
            {
                if (listZ.Count == 0)
                {
                    listZ.Add(0);
                }
                else
                {
                    double yVal = listZ[listZ.Count - 1];
                    // listZ.Count equals i here, so this index is i - 1 - yVal, the bar holding
                    // the high found for the previous bar.
                    double xVal1 = x[listZ.Count - (int)yVal - 1];
                    if (i < n)
                    {

                        // Ties count as new highs, so a repeated high gives 0 at the later bar.
                        if (x[i] >= xVal1)
                        {
                            listZ.Add(0);
                        }
                        else
                            listZ.Add(yVal + 1);
                        continue;
                    }
                    else
                    {
                        if (x[i] >= xVal1)
                        {
                            listZ.Add(0);
                        }
                        else
                        {
                            double xVal = x[i - n];
                            double xiVal = x[i];
                            int k = 0;
                            // Values are compared to five decimal places, so tiny floating-point
                            // differences still trigger the rescan. The rescan starts at bar i
                            // with distance 0 and moves back, taking only strictly higher values,
                            // so among equal highs the most recent wins. Example with n = 3 and x
                            // = [5, 3, 4, 2]: 0, 1, 2, then the 5 leaves and the rescan finds 4
                            // one bar back, giving 1.
                            if (Math.Round(xVal, 5) == Math.Round(xVal1, 5))
                            {
                                for (int j = i; j > i - n; j--)
                                {
                                    if (x[j] > xiVal)
                                    {
                                        xiVal = x[j];
                                        k = i - j;
                                    }
                                }
                                listZ.Add((double)k);
                            }
                            else
                            {
                                listZ.Add(yVal + 1);
                            }
                        }
                    }
                }
            }
            return listZ.ToArray();
        }

        /// <summary>
        /// LLVBARS
        /// </summary>
        /// <param name="x"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static double[] LLVB(double[] x, int n)
        {
            // Mirror of HHVB for the lowest value: ties count as new lows and the rescan keeps the
            // most recent of equal lows. Example with n = 2 and x = [1, 3, 2]: 0, 1, then the 1
            // leaves and the rescan finds 2 at bar 2 itself, giving 0.
            List<double> listZ = new List<double>();
            if (n == 0)
                n = Globals.TotalDay;
            for (int i = 0; i < x.Length; i++)
            {
                if (listZ.Count == 0)
                {
                    listZ.Add(0);
                }
                else
                {
                    double yVal = listZ[listZ.Count - 1];
                    double xVal1 = x[listZ.Count - (int)yVal - 1];
                    if (i < n)
                    {

                        if (x[i] <= xVal1)
                        {
                            listZ.Add(0);
                        }
                        else
                            listZ.Add(yVal + 1);
                        continue;
                    }
                    else
                    {
                        if (x[i] <= xVal1)
                        {
                            listZ.Add(0);
                        }
                        else
                        {
                            double xVal = x[i - n];
                            double xiVal = x[i];
                            int k = 0;
                            if (Math.Round(xVal, 5) == Math.Round(xVal1, 5))
                            {
                                for (int j = i; j > i - n; j--)
                                {
                                    if (x[j] < xiVal)
                                    {
                                        xiVal = x[j];
                                        k = i - j;
                                    }
                                }
                                listZ.Add((double)k);
                            }
                            else
                            {
                                listZ.Add(yVal + 1);
                            }
                        }
                    }
                }
            }
            return listZ.ToArray();
        }

        /// <summary>
        /// REF
        /// </summary>
        /// <param name="x"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static object REF(object x, int n)
        {            
            // n = 0 returns x itself; negative n returns null.
            if (n == 0) return x;
            else if (n < 0) return null;
            else
            {
                if (x is double[])
                {
                    double[] listZ = x as double[];
                    // Shifts the caller's array in place by n bars toward the end; running from
                    // the last index down reads each source before it is overwritten. [1, 2, 3]
                    // with n = 1 becomes [0, 1, 2].
                    for (int i = listZ.Length - 1; i >= 0; i--)
                    {
                        if (i - n >= 0)
                            listZ[i] = listZ[i - n];
                        else
                            listZ[i] = 0;
                    }
                    return listZ;
                }
                else if (x is bool[])
                {
                    // The bool version works the same way and fills the first n bars with false.
                    bool[] listZ = x as bool[];

                    for (int i = listZ.Length - 1; i >= 0; i--)
                    {
                        if (i - n >= 0)
                            listZ[i] = listZ[i - n];
                        else
                            listZ[i] = false;
                    }
                    return listZ;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// SUM
        /// </summary>
        /// <param name="x"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static double[] SUM(double[] x, int n)
        {
            // Rolling sum kept in one accumulator: add the new bar and drop the one n bars back.
            // Before n bars it is a cumulative sum, so n = 2 on [1, 2, 3] gives [1, 3, 5].
            List<double> listR = new List<double>();
            double dSum = 0.00;
            if (n == 0)
                n = Globals.TotalDay;
            for (int i = 0; i < x.Length; i++)
            {
                if (i < n)
                {
                    dSum = dSum + x[i];
                    listR.Add(dSum);
                }
                else
                {
                    dSum = dSum - x[i - n] + x[i];
                    listR.Add(dSum);
                }
            }
            return listR.ToArray();
        }

        /// <summary>
        /// SUMD
        /// </summary>
        /// <param name="x"></param>
        /// <param name="n"></param>
        /// <param name="d"></param>
        /// <returns></returns>
        public static double[] SUMD(double[] x, int n, double d)
        {
            // Weighted sum over the last n bars in which the bar i steps back gets weight 1 -
            // i·d/n: d = 0 gives a plain sum, and n = 2 with d = 1 gives weights 1 and 0.5, so x =
            // [2, 4] yields [2, 5].
            if (n == 0)
                n = Globals.TotalDay;
            // Null or empty input returns null; the check runs after n is defaulted but before any
            // element is read.
            if (x == null || x.Length == 0) return null;
            double[] listR = new double[x.Length];
            for (int j = x.Length - 1; j >= 0; j--)
            {
                for (int i = 0; i < n; i++)
                {
                    // Near the start the window is cut at bar 0 rather than skipped, so early bars
                    // hold partial sums.
                    if (j - i >= 0)
                        listR[j] += x[j - i] * (1 - i * d / n);
                    else
                        break;
                }
            }
            return listR;
        }

        /// <summary>
        /// AVEDEV
        /// </summary>
        /// <param name="x"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static double[] AVEDEV(double[] x, int n)
        {
            // Mean absolute deviation from the window mean. sumTemp is a rolling window sum seeded
            // with x[0], so x must hold at least one element.
            List<double> listR = new List<double>();
            double sumTemp = x[0];
            if (n == 0)
                n = Globals.TotalDay;
            for (int i = 0; i < x.Length; i++)
            {
                if (listR.Count == 0)
                {
                    // Bar 0 is 0; its value is already in the seed sum, which is why the partial
                    // branch starts adding at bar 1.
                    listR.Add(0.0);
                }
                else
                {
                    double aveTemp;
                    double sum;
                    if (i < n)
                    {
                        // Partial windows use every bar from 0 to i: [1, 3] with n = 2 has mean 2
                        // and deviations 1 and 1, giving 1 at bar 1.
                        sumTemp += x[i];
                        aveTemp = sumTemp / (i + 1);
                        sum = 0.0;
                        for (int j = 0; j <= i; j++)
                        {
                            sum += Math.Abs(x[j] - aveTemp);
                        }
                        listR.Add((sum / (i + 1)));
                    }
                    else
                    {
                        // Full windows slide the sum, but the deviations are still summed over all
                        // n bars, so each bar costs n steps.
                        sumTemp = sumTemp - x[i - n] + x[i];
                        aveTemp = sumTemp / n;
                        sum = 0.0;
                        for (int j = i - n + 1; j <= i; j++)
                        {
                            sum += Math.Abs(x[j] - aveTemp);
                        }
                        listR.Add((sum / n));
                    }
                }
            }
            return listR.ToArray();
        }

        /// <summary>
        /// DEVSQ
        /// </summary>
        /// <param name="x"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static double[] DEVSQ(double[] x, int n)
        {
            // Sum of squared deviations from the window mean over the last n bars; the first n - 1
            // bars are 0.
            if (n == 0)
                n = Globals.TotalDay;
            // n = 1 returns x itself rather than zeros.
            if (n == 1)
                return x;
            if (x.Length == 0)
            {
                return null;
            }
            double[] listZ = new double[x.Length];
            double[] listXTemp = MA(x, n);
            // i counts down from x.Length to n and writes slot i - 1, the bar whose window is
            // x[i-n] through x[i-1]; if n exceeds x.Length no slot is written. For [1, 2, 3] with
            // n = 3 the mean is 2 and slot 2 gets 1 + 0 + 1 = 2.
            for (int i = x.Length; i >= n; i--)
            {
                listZ[i - 1] = 0.0;
                double dSum = 0.0;
                for (int j = 1; j <= n; j++)
                {
                    dSum += Math.Pow((x[i - j] - listXTemp[i - 1]), 2);
                }
                // Convert.ToSingle rounds to float precision before the value is widened back to
                // double, so results keep only about 7 significant digits.
                listZ[i - 1] = Convert.ToSingle(dSum);
            }
            return listZ;
        }

        /// <summary>
        /// STD
        /// </summary>
        /// <param name="x"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static double[] STD(double[] x, int n)
        {
            // Square root of VARI. When VARI hands back x itself (n = 1), the roots are written
            // into the caller's array.
            double[] listZ = VARI(x, n);
            for (int i = 0; i < listZ.Length; i++)
            {
                listZ[i] = Math.Sqrt(listZ[i]);
            }
            return listZ;
        }

        /// <summary>
        /// STDP
        /// </summary>
        /// <param name="x"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static double[] STDP(double[] x, int n)
        {
            // Square root of VARP, with the same n = 1 behaviour as STD.
            double[] listZ = VARP(x, n);
            for (int i = 0; i < listZ.Length; i++)
            {
                listZ[i] = Math.Sqrt(listZ[i]);
            }
            return listZ;
        }

        /// <summary>
        /// VARI
        /// </summary>
        /// <param name="x"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static double[] VARI(double[] x, int n)
        {
            // Sample variance: the DEVSQ sum divided by n - 1. It shares DEVSQ's early-bar zeros,
            // its n = 1 pass-through of x and its float rounding.
            if (n == 0)
                n = Globals.TotalDay;
            if (n == 1)
                return x;
            if (x.Length == 0)
            {
                return null;
            }
            double[] listZ = new double[x.Length];
            double[] listXTemp = MA(x, n);
            for (int i = x.Length; i >= n; i--)
            {
                listZ[i - 1] = 0.0;
                double dSum = 0.0;
                for (int j = 1; j <= n; j++)
                {
                    dSum += Math.Pow((x[i - j] - listXTemp[i - 1]), 2);
                }
                // [1, 2, 3] with n = 3 gives 2 / 2 = 1.
                dSum /= (n - 1);
                listZ[i - 1] = Convert.ToSingle(dSum);
            }
            return listZ;
        }

        /// <summary>
        /// VARP
        /// </summary>
        /// <param name="x"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static double[] VARP(double[] x, int n)
        {
            // Population variance: the same sum divided by n rather than n - 1.
            if (n == 0)
                n = Globals.TotalDay;
            if (n == 1)
                return x;
            if (x.Length == 0)
            {
                return null;
            }
            double[] listZ = new double[x.Length];
            double[] listXTemp = MA(x, n);
            for (int i = x.Length; i >= n; i--)
            {
                listZ[i - 1] = 0.0;
                double dSum = 0.0;
                for (int j = 1; j <= n; j++)
                {
                    dSum += Math.Pow((x[i - j] - listXTemp[i - 1]), 2);
                }
                // [1, 2, 3] with n = 3 gives 2 / 3, stored as about 0.6666667 after the float
                // rounding.
                dSum /= n;
                listZ[i - 1] = Convert.ToSingle(dSum);
            }
            return listZ;
        }

        /// <summary>
        /// Cross-up test: bar i is true when m moves from below n to above it between bars i-1 and
        /// i, or from below at i-2 through an exact tie at i-1 to above at i. Other argument kinds,
        /// a boxed int included, return null.
        /// </summary>
        public static object CROSS(object m,object n)
        {
            if (m is double[] && n is double[])
            {
                double[] listX = m as double[], listY = n as double[];
                int totalDay = listX.Length > listY.Length ? listX.Length : listY.Length;
                bool[] listR = new bool[totalDay];
                for (int i = 0; i < totalDay; i++)
                {
                    // Bar 0 has no previous bar, and bars past the shorter array are false.
                    // Example with m = [1, 2, 3] and n = [2, 2, 2]: bar 1 only reaches a tie and
                    // bar 2 counts through the tie rule, so the result is [F, F, T].
                    if (i == 0 || i >= listX.Length || i >= listY.Length) listR[i] = false;
                    else if (i == 1) listR[i] = listX[i - 1] < listY[i - 1] && listX[i] > listY[i];
                    else listR[i] = (listX[i - 1] < listY[i - 1] && listX[i] > listY[i]) || (listX[i - 2] < listY[i - 2] && listX[i - 1] == listY[i - 1] && listX[i] > listY[i]);
                }
                return listR;
            }
            else if (m is double[] && n is double)
            {
                double[] listX = m as double[];
                double listY = (double)n;
                int totalDay = listX.Length;
                bool[] listR = new bool[totalDay];
                for (int i = 0; i < totalDay; i++)
                {
                    // With a scalar n the output is as long as m, and the same two rules apply
                    // against the constant.
                    if (i == 0) listR[i] = false;
                    else if (i == 1) listR[i] = listX[i - 1] < listY && listX[i] > listY;
                    else listR[i] = (listX[i - 1] < listY && listX[i] > listY) || (listX[i - 2] < listY && listX[i - 1] == listY && listX[i] > listY);
                }
                return listR;
            }
            else if (m is double && n is double[])
            {
                double listX = (double)m;
                double[] listY = n as double[];
                int totalDay = listY.Length;
                bool[] listR = new bool[totalDay];
                for (int i = 0; i < totalDay; i++)
                {
                    // With a scalar m the test asks whether the constant ends up above the series,
                    // so it fires when the series falls through the constant from above.
                    if (i == 0) listR[i] = false;
                    else if (i == 1) listR[i] = listX < listY[i - 1] && listX > listY[i];
                    else listR[i] = (listX < listY[i - 1] && listX > listY[i]) || (listX < listY[i - 2] && listX == listY[i - 1] && listX > listY[i]);
                }
                return listR;
            }
            else
                return null;
        }

        public static bool[] DEFLATE(double[] x, double[] y)
        {
            // The output is as long as the longer input. A bar is true when x was below y on the
            // previous bar and is above it now, with the gap x - y smaller in size than the
            // previous bar's gap.
            int n = x.Length > y.Length ? x.Length : y.Length;
            bool[] list = new bool[n];
            for (int i = 0; i < n; i++)
            {
                // Example: x = [1, 3] and y = [2, 2.5]: x moves above y while the gap shrinks from
                // 1 to 0.5, so bar 1 is true.
                if (i == 0 || i >= x.Length || i >= y.Length) list[i] = false;
                else
                    list[i] = x[i] > y[i] && x[i - 1] < y[i - 1] && Math.Abs(x[i] - y[i]) < Math.Abs(x[i - 1] - y[i - 1]);
            }
            return list;
        }

        public static bool[] DISPERSE(double[] x, double[] y)
        {
            // The output is as long as the longer input. A bar is true when x was below y on the
            // previous bar and is above it now, with the gap x - y larger in size than the
            // previous bar's gap.
            int n = x.Length > y.Length ? x.Length : y.Length;
            bool[] list = new bool[n];
            for (int i = 0; i < n; i++)
            {
                // Example: x = [1.5, 3] and y = [2, 2]: x moves above y while the gap grows from
                // 0.5 to 1, so bar 1 is true.
                if (i == 0 || i >= x.Length || i >= y.Length) list[i] = false;
                else
                    list[i] = x[i] > y[i] && x[i - 1] < y[i - 1] && Math.Abs(x[i] - y[i]) > Math.Abs(x[i - 1] - y[i - 1]);
            }
            return list;
        }

        /// <summary>
        /// Marks bars where each of the last n bars is strictly below the bar before it. x needs at
        /// least one element because bar 0 is set to true unconditionally.
        /// </summary>
        public static bool[] FALLDOWN(int n, double[] x)
        {
            bool[] list = new bool[x.Length];
            list[0] = true;
            for (int i = 1; i < x.Length; i++)
            {
                if (i < n)
                {
                    if (x[i] < x[i - 1])
                        list[i] = true;
                    else
                        list[i] = false;

                    // Before n bars exist the result chains with the previous bar, so it stays
                    // true only while every bar since bar 0 has fallen.
                    list[i] &= list[i - 1];
                }
                else
                {
                    // Full windows compare bars i-n+1 through i each with its predecessor; j - 1
                    // never drops below 0 because i is at least n. Example: n = 2 and x = [5, 4,
                    // 3, 4] give [T, T, T, F].
                    list[i] = true;
                    for (int j = i; j > i - n; j--)
                        list[i] &= x[j] < x[j - 1];

                }
            }
            return list;
        }

        /// <summary>
        /// Mirror of FALLDOWN for strict rises; bar 0 is also true, and n = 2 on [1, 2, 3, 2] gives
        /// [T, T, T, F].
        /// </summary>
        public static bool[] RAISEUP(int n, double[] x)
        {
            bool[] list = new bool[x.Length];
            list[0] = true;
            for (int i = 1; i < x.Length; i++)
            {
                if (i < n)
                {
                    if (x[i] > x[i - 1])
                        list[i] = true;
                    else
                        list[i] = false;

                    list[i] &= list[i - 1];
                }
                else
                {
                    list[i] = true;
                    for (int j = i; j > i - n; j--)
                        list[i] &= x[j] > x[j - 1];

                }
            }
            return list;
        }

        //other Expression
        private static Expression GenerateOpExpression(Expression x, double x1, 
            Expression y, double y1,  TokenType type)
        {
            // Builds a new binary node of the given token type whose sides are copies of x and y
            // shifted by x1 and y1 bars; the operator nodes of the originals are not modified.
            Expression x2 = addTimeOffsetInExpression(x, x1);
            Expression y2 = addTimeOffsetInExpression(y, y1);
            OpExpression exp = new OpExpression();
            exp.Op = new Token(type);
            exp.Left = x2;
            exp.Right = y2;
            return exp;
        }
        /// <summary>
        /// Copies an expression tree recursively, adding d bars of time offset to each indicator
        /// reference and function call reached through operator nodes; operator nodes are rebuilt,
        /// so the original tree's operators keep their children.
        /// </summary>
        private static Expression addTimeOffsetInExpression(Expression e, double d)
        {
            // Indicator reference: the new node's offset becomes (old offset, itself rewritten) +
            // d.
            if (e is IDXExpression)
            {
                IDXExpression e1 = (IDXExpression)e;
                IDXExpression temp = new IDXExpression();
                temp.TimeOffset = new OpExpression();
                // ParamList and NameSpace are shared with the original node, not copied, so later
                // edits to them show in both trees.
                temp.ParamList = e1.ParamList;
                temp.NameSpace = e1.NameSpace;
                temp.IDX = new Token(TokenType.ID, 0, 0, e1.IDX.val);
                OpExpression exp = (OpExpression)temp.TimeOffset;
                exp.Op = new Token(TokenType.PLUS);
                // The inner offset is rewritten with d plus Globals.CurrentDateOffset, while the
                // constant added on the right is d alone; an offset that is a constant or other
                // leaf comes back unchanged from the last branch.
                exp.Left = addTimeOffsetInExpression(e1.TimeOffset, d + Globals.CurrentDateOffset);
                ConstExpression c = new ConstExpression();
                c.Const = new Token(TokenType.NUM, 0, 0, d.ToString(),d);
                exp.Right = c;
                return temp;
            }
            else if (e is OpExpression)
            {
                // Operators are rebuilt with the same kind and both operands shifted by the same
                // d.
                OpExpression e1 = (OpExpression)e;
                OpExpression exp = new OpExpression();
                exp.Op = new Token(e1.Op.kind);
                exp.Left = addTimeOffsetInExpression(e1.Left, d);
                exp.Right = addTimeOffsetInExpression(e1.Right, d);
                return exp;
            }
            else if (e is FunExpression)
            {
                FunExpression e1 = (FunExpression)e;
                FunExpression temp = new FunExpression();
                // Function calls carry their shift in FunOffset; the int cast truncates toward
                // zero, so d = 1.7 adds 1 and d = -1.7 adds -1. ParamList is shared, not
                // rewritten.
                temp.FunOffset = e1.FunOffset + (int)d;
                temp.FUN = e1.FUN;
                temp.ParamList = e1.ParamList;
                return temp;
            }
            else
            {
                // Any other node, constants included, is returned as the same instance and so is
                // shared by the old and new trees.
                return e;
            }
        }
        #endregion
    }
}
