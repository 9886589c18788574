/*
 * Six classes share one pattern. Each keeps three line-data objects, one each for day, week and
 * month, and also keeps a current period. SecurityID and the typed Get…LineData method both use
 * the same switch to pick the object for the current period, and any unnamed period value falls
 * back to the day object. Setting Period only changes which object is addressed: nothing is copied
 * between periods, so each period's SecurityID must be set while that period is current.
 * SecurityExchange is the fixed Const.ExchangeOfSHA for every instance.
 */
using System;
using BRITEZA.RENRILIN.Remoting;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// Routes SecurityID and GetAreaBigTypeStatLineData to the AreaBigTypeStatLineData held for the
    /// current period. It implements IExchange, ISecurity and ITopViewPeriod and has a
    /// parameterless constructor, so it meets the constraints of TopViewDataQueue.
    /// </summary>
    public class AreaBigTypeStatData : global::BRITEZA.XTrend.Common.IExchange, global::BRITEZA.XTrend.Common.ISecurity, global::BRITEZA.XTrend.Common.ITopViewPeriod
    {
        private JData jdata = null;
        /// <summary>
        /// Starts as Day when the parameterless constructor is used; the two-argument constructor
        /// overwrites it.
        /// </summary>
        TopViewPeriod period = TopViewPeriod.Day;
        /// <summary>
        /// All three objects are created when the instance is built, so neither the SecurityID
        /// accessors nor the getter method ever hit an unset field for any period.
        /// </summary>
        AreaBigTypeStatLineData dayData = new AreaBigTypeStatLineData();
        AreaBigTypeStatLineData weekData  = new AreaBigTypeStatLineData();
        AreaBigTypeStatLineData monthData = new AreaBigTypeStatLineData();

        public AreaBigTypeStatData() { }

        /// <summary>
        /// Stores the caller's jdata and period only. The three line-data objects keep their fresh
        /// state, so SecurityID reads the default of AreaBigTypeStatLineData until it is assigned.
        /// </summary>
        public AreaBigTypeStatData(JData jdata, TopViewPeriod period)
        {
            this.jdata = jdata;
            this.period = period;
        }

        /// <summary>
        /// Reads and writes only the object for the current period. For example, set "600000" while
        /// Period is Day, then switch to Week: the getter now returns weekData's SecurityID, not
        /// "600000".
        /// </summary>
        public string SecurityID
        {
            get
            {
                switch (period)
                {
                    case TopViewPeriod.Day: return dayData.SecurityID;
                    case TopViewPeriod.Week: return weekData.SecurityID;
                    case TopViewPeriod.Month: return monthData.SecurityID;
                    // Any period other than Day, Week or Month lands on dayData, the same fallback
                    // the setter and GetAreaBigTypeStatLineData use, so reads and writes stay
                    // paired.
                    default: return dayData.SecurityID;
                }
            }
            set
            {
                switch (period)
                {
                    case TopViewPeriod.Day: dayData.SecurityID = value; break;
                    case TopViewPeriod.Week: weekData.SecurityID = value; break;
                    case TopViewPeriod.Month: monthData.SecurityID = value; break;
                    default: dayData.SecurityID = value; break;
                }
            }
        }

        /// <summary>
        /// This value does not depend on period or SecurityID, so queue and list lookups keyed on
        /// exchange compare the same constant for every instance.
        /// </summary>
        public byte SecurityExchange { get { return Const.ExchangeOfSHA; } }

        public TopViewPeriod Period
        {
            get
            {
                return period;
            }
            set
            {
                // The inequality test only skips a same-value assignment. No event is raised, and
                // no data moves between periods on a change.
                if (!period.Equals(value))
                    period = value;
            }
        }

        /// <summary>
        /// Uses the same switch as SecurityID, so the returned object is always the one whose
        /// SecurityID the property currently reads and writes. Because TopViewDataQueue matches on
        /// SecurityID and Period, changing Period on a queued item changes which lookups find it.
        /// </summary>
        public AreaBigTypeStatLineData GetAreaBigTypeStatLineData()
        {
            switch (period)
            {
                case TopViewPeriod.Day: return dayData;
                case TopViewPeriod.Week: return weekData;
                case TopViewPeriod.Month: return monthData;
                default: return dayData;
            }
        }
    }

    /// <summary>
    /// Same period routing as AreaBigTypeStatData, over AreaTypeStatLineData, with the same Day
    /// fallback for unnamed periods.
    /// </summary>
    public class AreaTypeStatData : global::BRITEZA.XTrend.Common.IExchange, global::BRITEZA.XTrend.Common.ISecurity, global::BRITEZA.XTrend.Common.ITopViewPeriod
    {
        private JData jdata = null;
        TopViewPeriod period = TopViewPeriod.Day;
        AreaTypeStatLineData dayData = new AreaTypeStatLineData();
        AreaTypeStatLineData weekData = new AreaTypeStatLineData();
        AreaTypeStatLineData monthData = new AreaTypeStatLineData();

        public AreaTypeStatData() { }

        public AreaTypeStatData(JData jdata, TopViewPeriod period)
        {
            this.jdata = jdata;
            this.period = period;
        }

        /// <summary>
        /// As in the other classes, the value lives in the per-period object, so three distinct
        /// SecurityIDs can coexist, one per period.
        /// </summary>
        public string SecurityID
        {
            get
            {
                switch (period)
                {
                    case TopViewPeriod.Day: return dayData.SecurityID;
                    case TopViewPeriod.Week: return weekData.SecurityID;
                    case TopViewPeriod.Month: return monthData.SecurityID;
                    default: return dayData.SecurityID;
                }
            }
            set
            {
                switch (period)
                {
                    case TopViewPeriod.Day: dayData.SecurityID = value; break;
                    case TopViewPeriod.Week: weekData.SecurityID = value; break;
                    case TopViewPeriod.Month: monthData.SecurityID = value; break;
                    default: dayData.SecurityID = value; break;
                }
            }
        }

        public byte SecurityExchange { get { return Const.ExchangeOfSHA; } }

        public TopViewPeriod Period
        {
            get
            {
                return period;
            }
            set
            {
                if (!period.Equals(value))
                    period = value;
            }
        }

        /// <summary>
        /// Returns the object for the current period; call after setting Period if another period's
        /// data is wanted.
        /// </summary>
        public AreaTypeStatLineData GetAreaTypeStatLineData()
        {
            switch (period)
            {
                case TopViewPeriod.Day: return dayData;
                case TopViewPeriod.Week: return weekData;
                case TopViewPeriod.Month: return monthData;
                default: return dayData;
            }
        }
    }

    /// <summary>
    /// Same period routing, over HolderTypeStatLineData; SecurityExchange is again the constant
    /// Const.ExchangeOfSHA.
    /// </summary>
    public class HolderTypeStatData : global::BRITEZA.XTrend.Common.IExchange, global::BRITEZA.XTrend.Common.ISecurity, global::BRITEZA.XTrend.Common.ITopViewPeriod
    {
        private JData jdata = null;
        TopViewPeriod period = TopViewPeriod.Day;
        HolderTypeStatLineData dayData = new HolderTypeStatLineData();
        HolderTypeStatLineData weekData = new HolderTypeStatLineData();
        HolderTypeStatLineData monthData = new HolderTypeStatLineData();

        public HolderTypeStatData() { }

        public HolderTypeStatData(JData jdata, TopViewPeriod period)
        {
            this.jdata = jdata;
            this.period = period;
        }

        public string SecurityID
        {
            get
            {
                switch (period)
                {
                    case TopViewPeriod.Day: return dayData.SecurityID;
                    case TopViewPeriod.Week: return weekData.SecurityID;
                    case TopViewPeriod.Month: return monthData.SecurityID;
                    default: return dayData.SecurityID;
                }
            }
            set
            {
                switch (period)
                {
                    case TopViewPeriod.Day: dayData.SecurityID = value; break;
                    case TopViewPeriod.Week: weekData.SecurityID = value; break;
                    case TopViewPeriod.Month: monthData.SecurityID = value; break;
                    default: dayData.SecurityID = value; break;
                }
            }
        }

        public byte SecurityExchange { get { return Const.ExchangeOfSHA; } }

        public TopViewPeriod Period
        {
            get
            {
                return period;
            }
            set
            {
                if (!period.Equals(value))
                    period = value;
            }
        }

        /// <summary>
        /// Follows the same switch as SecurityID, with the Day fallback.
        /// </summary>
        public HolderTypeStatLineData GetHolderTypeStatLineData()
        {
            switch (period)
            {
                case TopViewPeriod.Day: return dayData;
                case TopViewPeriod.Week: return weekData;
                case TopViewPeriod.Month: return monthData;
                default: return dayData;
            }
        }
    }

    /// <summary>
    /// Same period routing, over IndexAreaTypeStatLineData.
    /// </summary>
    public class IndexAreaTypeStatData : global::BRITEZA.XTrend.Common.IExchange, global::BRITEZA.XTrend.Common.ISecurity, global::BRITEZA.XTrend.Common.ITopViewPeriod
    {
        private JData jdata = null;
        TopViewPeriod period = TopViewPeriod.Day;
        IndexAreaTypeStatLineData dayData = new IndexAreaTypeStatLineData();
        IndexAreaTypeStatLineData weekData = new IndexAreaTypeStatLineData();
        IndexAreaTypeStatLineData monthData = new IndexAreaTypeStatLineData();

        public IndexAreaTypeStatData() { }

        public IndexAreaTypeStatData(JData jdata, TopViewPeriod period)
        {
            this.jdata = jdata;
            this.period = period;
        }

        public string SecurityID
        {
            get
            {
                switch (period)
                {
                    case TopViewPeriod.Day: return dayData.SecurityID;
                    case TopViewPeriod.Week: return weekData.SecurityID;
                    case TopViewPeriod.Month: return monthData.SecurityID;
                    default: return dayData.SecurityID;
                }
            }
            set
            {
                switch (period)
                {
                    case TopViewPeriod.Day: dayData.SecurityID = value; break;
                    case TopViewPeriod.Week: weekData.SecurityID = value; break;
                    case TopViewPeriod.Month: monthData.SecurityID = value; break;
                    default: dayData.SecurityID = value; break;
                }
            }
        }

        public byte SecurityExchange { get { return Const.ExchangeOfSHA; } }

        public TopViewPeriod Period
        {
            get
            {
                return period;
            }
            set
            {
                if (!period.Equals(value))
                    period = value;
            }
        }

        /// <summary>
        /// Returns the period-selected object; other periods' objects stay untouched.
        /// </summary>
        public IndexAreaTypeStatLineData GetIndexAreaTypeStatLineData()
        {
            switch (period)
            {
                case TopViewPeriod.Day: return dayData;
                case TopViewPeriod.Week: return weekData;
                case TopViewPeriod.Month: return monthData;
                default: return dayData;
            }
        }
    }

    /// <summary>
    /// Same period routing, over IndexHolderTypeStatLineData.
    /// </summary>
    public class IndexHolderTypeStatData : global::BRITEZA.XTrend.Common.IExchange, global::BRITEZA.XTrend.Common.ISecurity, global::BRITEZA.XTrend.Common.ITopViewPeriod
    {
        private JData jdata = null;
        TopViewPeriod period = TopViewPeriod.Day;
        IndexHolderTypeStatLineData dayData = new IndexHolderTypeStatLineData();
        IndexHolderTypeStatLineData weekData = new IndexHolderTypeStatLineData();
        IndexHolderTypeStatLineData monthData = new IndexHolderTypeStatLineData();

        public IndexHolderTypeStatData() { }

        public IndexHolderTypeStatData(JData jdata, TopViewPeriod period)
        {
            this.jdata = jdata;
            this.period = period;
        }

        public string SecurityID
        {
            get
            {
                switch (period)
                {
                    case TopViewPeriod.Day: return dayData.SecurityID;
                    case TopViewPeriod.Week: return weekData.SecurityID;
                    case TopViewPeriod.Month: return monthData.SecurityID;
                    default: return dayData.SecurityID;
                }
            }
            set
            {
                switch (period)
                {
                    case TopViewPeriod.Day: dayData.SecurityID = value; break;
                    case TopViewPeriod.Week: weekData.SecurityID = value; break;
                    case TopViewPeriod.Month: monthData.SecurityID = value; break;
                    default: dayData.SecurityID = value; break;
                }
            }
        }

        public byte SecurityExchange { get { return Const.ExchangeOfSHA; } }

        public TopViewPeriod Period
        {
            get
            {
                return period;
            }
            set
            {
                if (!period.Equals(value))
                    period = value;
            }
        }

        /// <summary>
        /// Returns the period-selected object, falling back to dayData for unnamed periods.
        /// </summary>
        public IndexHolderTypeStatLineData GetIndexHolderTypeStatLineData()
        {
            switch (period)
            {
                case TopViewPeriod.Day: return dayData;
                case TopViewPeriod.Week: return weekData;
                case TopViewPeriod.Month: return monthData;
                default: return dayData;
            }
        }
    }

    /// <summary>
    /// Same period routing, over IndexTopViewDataLineData. Like the others, it satisfies the
    /// TopViewDataQueue constraints.
    /// </summary>
    public class IndexTopViewDataData : global::BRITEZA.XTrend.Common.IExchange, global::BRITEZA.XTrend.Common.ISecurity, global::BRITEZA.XTrend.Common.ITopViewPeriod
    {
        private JData jdata = null;
        TopViewPeriod period = TopViewPeriod.Day;
        IndexTopViewDataLineData dayData = new IndexTopViewDataLineData();
        IndexTopViewDataLineData weekData  = new IndexTopViewDataLineData();
        IndexTopViewDataLineData monthData = new IndexTopViewDataLineData();

        public IndexTopViewDataData() { }

        public IndexTopViewDataData(JData jdata, TopViewPeriod period)
        {
            this.jdata = jdata;
            this.period = period;
        }

        public string SecurityID
        {
            get
            {
                switch (period)
                {
                    case TopViewPeriod.Day: return dayData.SecurityID;
                    case TopViewPeriod.Week: return weekData.SecurityID;
                    case TopViewPeriod.Month: return monthData.SecurityID;
                    default: return dayData.SecurityID;
                }
            }
            set
            {
                switch (period)
                {
                    case TopViewPeriod.Day: dayData.SecurityID = value; break;
                    case TopViewPeriod.Week: weekData.SecurityID = value; break;
                    case TopViewPeriod.Month: monthData.SecurityID = value; break;
                    default: dayData.SecurityID = value; break;
                }
            }
        }

        public byte SecurityExchange { get { return Const.ExchangeOfSHA; } }

        public TopViewPeriod Period
        {
            get
            {
                return period;
            }
            set
            {
                if (!period.Equals(value))
                    period = value;
            }
        }

        /// <summary>
        /// Selects by the current period with the Day fallback, so SecurityID and this method
        /// address the same object.
        /// </summary>
        public IndexTopViewDataLineData GetIndexTopViewDataLineData()
        {
            switch (period)
            {
                case TopViewPeriod.Day: return dayData;
                case TopViewPeriod.Week: return weekData;
                case TopViewPeriod.Month: return monthData;
                default: return dayData;
            }
        }
    }
}
