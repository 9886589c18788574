/*
 * Keeps separate day, week and month line data for one top-view security and uses the current
 * Period to pick which of them SecurityID reads and writes and which GetStockTopViewDataLineData
 * returns. Changing Period switches every accessor to another object without copying anything
 * between them, so an ID set under Day is not seen under Week.
 */
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Data
{
    public class StockTopViewDataData:IExchange,ISecurity,ITopViewPeriod
    {
        private JData jdata = null;
        private TopViewPeriod period = TopViewPeriod.Day;

        /// <summary>
        /// Each period owns its own line-data instance, created up front so the accessors never see
        /// null.
        /// </summary>
        StockTopViewDataLineData dayData = new StockTopViewDataLineData();
        StockTopViewDataLineData weekData = new StockTopViewDataLineData();
        StockTopViewDataLineData monthData = new StockTopViewDataLineData();

        public StockTopViewDataData()
        {
        }

        public StockTopViewDataData(JData jdata,TopViewPeriod period)
        {
            this.jdata = jdata;
            // Both arguments are only stored; the period chosen here decides which line data the
            // accessors use until Period is set again.
            this.period = period;
        }

        #region ISecurity 成员

        public string SecurityID
        {
            get
            {
                switch (period)
                {
                    case TopViewPeriod.Day:
                        return dayData.SecurityID;
                    case TopViewPeriod.Week:
                        return weekData.SecurityID;
                    case TopViewPeriod.Month:
                        return monthData.SecurityID;
                    // Any period value outside Day, Week and Month falls back to the day data,
                    // here as well as in the setter and in GetStockTopViewDataLineData.
                    default:
                        return dayData.SecurityID;
                }                
            }
            set
            {
                switch (period)
                {
                    case TopViewPeriod.Day:
                        dayData.SecurityID = value;
                        break;
                    case TopViewPeriod.Week:
                        weekData.SecurityID = value;
                        break;
                    case TopViewPeriod.Month:
                        monthData.SecurityID = value;
                        break;
                    default:
                        dayData.SecurityID = value;
                        break;
                }                    
            }
        }

        #endregion

        #region IExchange 成员

        public byte SecurityExchange
        {
            // Always reports exchange 1, which equals Const.ExchangeOfSHA, whatever security ID is held.
            get { return Const.ExchangeOfSHA; }
        }

        #endregion

        #region ITopViewPeriod 成员

        public TopViewPeriod Period
        {
            get
            {
                return period;
            }
            set
            {
                if (period != value)
                    period = value;                               
            }
        }

        #endregion

        /// <summary>
        /// Returns the live instance for the current period, not a copy, so changes made through it
        /// are what SecurityID later reads.
        /// </summary>
        public StockTopViewDataLineData GetStockTopViewDataLineData()
        {
            switch (period)
            {
                case TopViewPeriod.Day:
                    return dayData;
                case TopViewPeriod.Week:
                    return weekData;
                case TopViewPeriod.Month:
                    return monthData;
                default:
                    return dayData;
            }
        }
    }
}
