/*
 * Holds one security's candle series for every period. The day and 5-minute series are the base;
 * week, month, year and the 10–60 minute series are aggregated from them, and the KLineData
 * property returns the one matching the current Periods. When BonusIndex is anything but -1,
 * ExcuteBonus clones a base into bonusData and rescales its prices and volumes for each ex-date
 * event, backward (Pre) or forward (Next) according to jdata.BonusType; the base getters return
 * that copy and build it on first use. Changing Periods clears bonusData and rebuilds the derived
 * series. BonusItem and NewsMineItem are per-bar marker arrays that are rebuilt whenever their
 * length stops matching the bar count.
 */
using System;
using BRITEZA.XTrend.Common;
namespace BRITEZA.XTrend.Data
{
	/// <summary>
	/// 经过除权除息处理的K线数据
	/// </summary>
	public class KData : IExchange, ISecurity
	{
		/// <summary>
		/// Leaves jdata null. The Periods setter, ExcuteBonus and the adjusted-data getters read
		/// jdata without checking it.
		/// </summary>
		public KData()
		{
		}
		public KData(JData jdata)
        {
            this.jdata = jdata;
        }
		private JData jdata = null;
		/// <summary>
		/// Starts at Day, so assigning Day as the first period changes nothing and builds no
		/// derived series.
		/// </summary>
		private KLineDatePeriods periods = KLineDatePeriods.Day;
		
		/// <summary>
		/// dayData and m5Data are the base series that GetKLineData hands out and RemoveKLineData
		/// clears. The other seven are replaced wholesale by InitPeriodsKLineData rather than
		/// updated in place.
		/// </summary>
		private KLineData dayData = new KLineData();
		private KLineData weekData = new KLineData();
		private KLineData monthData = new KLineData();
		private KLineData yearData = new KLineData();
		
		private KLineData m5Data = new KLineData();
        private KLineData m10Data = new KLineData();
        private KLineData m15Data = new KLineData();
        private KLineData m30Data = new KLineData();
        private KLineData m60Data = new KLineData();
        /// <summary>
        /// Adjusted copy of the base series the current period derives from, built by ExcuteBonus.
        /// Null means it has not yet been built for the current period.
        /// </summary>
        private KLineData bonusData;

		/// <summary>
		/// Reads from dayData but writes to all nine stored period series so they agree. bonusData
		/// is not touched here.
		/// </summary>
		public byte SecurityExchange
		{
			get
			{
				return dayData.SecurityExchange;
			}
			set
			{
				dayData.SecurityExchange  = value;
				weekData.SecurityExchange = value;
				monthData.SecurityExchange = value;
				yearData.SecurityExchange = value;
				m5Data.SecurityExchange = value;
                m10Data.SecurityExchange = value;
                m15Data.SecurityExchange = value;
                m30Data.SecurityExchange = value;
                m60Data.SecurityExchange = value;
			}
		}
		/// <summary>
		/// Same pattern as SecurityExchange: the day series answers reads, and every stored period
		/// series receives the new ID.
		/// </summary>
		public string SecurityID
		{
			get
			{
				return dayData.SecurityID;
			}
			set
			{
				dayData.SecurityID = value;
				weekData.SecurityID = value;
				monthData.SecurityID = value;
				yearData.SecurityID = value;
				m5Data.SecurityID = value;
                m10Data.SecurityID = value;
                m15Data.SecurityID = value;
                m30Data.SecurityID = value;
                m60Data.SecurityID = value;
			}
		}
        //切换周期时就应该重新创建K线周期数据
		public KLineDatePeriods Periods
		{
			get
			{
				return periods;
			}
			set 
			{
                // Only a real change does any work. Assigning the current period again keeps the
                // existing derived series and adjustment.
                if(periods !=value)
                {
                    periods = value;

                    // Cleared before InitPeriodsKLineData so the base getters run ExcuteBonus
                    // again. ExcuteBonus picks its base from the already-updated periods, so the
                    // new period's base is adjusted instead of the old copy being reused.
                    bonusData = null;
                    InitPeriodsKLineData(periods);
                    // When jdata is not pointing at a specific bonus, adjustment is reset to cover
                    // every event. The BonusIndex setter then runs ExcuteBonus again and empties
                    // bonusItem.
                    if (!jdata.IsPointingBonus) BonusIndex = int.MaxValue;
                    // For day-based periods the marker array is emptied even when the BonusIndex
                    // branch above did not run, so BonusItem rebuilds it against the new bar
                    // count.
                    switch(this.KLineType)
                    {
                        case KLineRequestType.KC_DAY_CLOSE:
                            this.bonusItem = new float[0];
                            break;
                    }
                }                
			}
		}
        /// <summary>
        /// Week, month and year are aggregated from the day base, and the 10–60 minute series from
        /// the 5-minute base, each through the base's GetKLineData. Day and M5 fall through
        /// untouched because they are the bases themselves. Derived series reflect BonusIndex only
        /// as it stood when this ran.
        /// </summary>
        public void InitPeriodsKLineData(KLineDatePeriods periods)
        {
            switch (periods)
            {
                case KLineDatePeriods.Week:
                    weekData = GetDayKLineData().GetKLineData(KLineDatePeriods.Week);
                    break;
                case KLineDatePeriods.Month:
                    monthData = GetDayKLineData().GetKLineData(KLineDatePeriods.Month);
                    break;
                case KLineDatePeriods.Year:
                    yearData = GetDayKLineData().GetKLineData(KLineDatePeriods.Year);
                    break;

                case KLineDatePeriods.M10:
                    m10Data = Get5mKlineDate().GetKLineData(KLineDatePeriods.M10);
                    break;
                case KLineDatePeriods.M15:
                    m15Data = Get5mKlineDate().GetKLineData(KLineDatePeriods.M15);
                    break;
                case KLineDatePeriods.M30:
                    m30Data = Get5mKlineDate().GetKLineData(KLineDatePeriods.M30);
                    break;
                case KLineDatePeriods.M60:
                    m60Data = Get5mKlineDate().GetKLineData(KLineDatePeriods.M60);
                    break;
            }
        }


        /// <summary>
        /// Per-bar marker aligned with KLineData: 0 where no ex-date lands, 1 or -1 where one does.
        /// </summary>
        private float[] bonusItem = new float[0];//除权除息指标
        
        public float[] BonusItem
        {
            get 
            {
                // Rebuilt only when the length no longer matches the bar count, which includes
                // after the BonusIndex and Periods setters empty it. With jdata null, or with no
                // bonus record for the security, the stored array is returned as is.
                if (jdata != null && bonusItem.Length != KLineData.Items.Count)
                {
                    StockBonus stockBonus = jdata.SED.StockBonusList[jdata.SecurityID];
                    if (stockBonus != null)
                    {
                        bonusItem = new float[this.KLineData.Items.Count];

                        int bonusDate = 0;

                        int tradeDate = 0;

                        int minIndex = 0;

                        foreach (BonusAndDividendItem item in stockBonus.Items)
                        {
                            bonusDate = item.ExDate;//起始日期
                            // minIndex is reset before every event, so each ex-date is searched
                            // for from the first bar.
                            minIndex = 0;
                            for (int i = minIndex; i < KLineData.Count; i++)
                            {
                                tradeDate = KLineData.Items[i].TradeDate;//移动起点
                                if (bonusDate == tradeDate)//指定起始日期和移动起点的值(交易日期)如果相等..
                                {
                                    // A BonusIndex below 0 marks every ex-date bar -1, and
                                    // int.MaxValue marks every one 1. Otherwise Next gives 1 to
                                    // bars at or after BonusIndex, Pre gives 1 to bars at or
                                    // before it, and the rest get -1.
                                    if (BonusIndex < 0)
                                    {
                                        bonusItem[i] = -1;
                                    }
                                    else if (BonusIndex == int.MaxValue)
                                    {
                                        bonusItem[i] = 1;
                                    }
                                    else
                                    {
                                        switch (jdata.BonusType)
                                        {
                                            case BonusType.Next:

                                                bonusItem[i] = (i >= BonusIndex) ? 1 : -1;
                                                break;
                                            case BonusType.Pre:

                                                bonusItem[i] = (i <= BonusIndex) ? 1 : -1;
                                                break;
                                        }
                                    }
                                    minIndex = i;//minIndex = 指定交易日
                                    break;
                                }
                                else if (i > 0 && bonusDate > KLineData.Items[i - 1].TradeDate && bonusDate < KLineData.Items[i].TradeDate)
                                {
                                    bonusDate = KLineData.Items[i].TradeDate;
                                    i--;
                                }
                                else if (i == 0)
                                {
                                    // An ex-date before the first bar is moved onto bar 0 in the
                                    // same way, so every such event marks bar 0. An ex-date after
                                    // the last bar marks nothing.
                                    if (bonusDate < KLineData.Items[i].TradeDate)
                                    {
                                        bonusDate = KLineData.Items[i].TradeDate;
                                        i--;
                                    }
                                }
                            }
                        }
                    }
                }
                return this.bonusItem;
            }
        }

        /// <summary>
        /// -1 means no adjustment and int.MaxValue means all events. Any other value is a bar index
        /// into jdata.SED.CurrentKData.KLineData, whose trade date selects the pivot event.
        /// </summary>
        int bonusIndex = -1;

        public int BonusIndex
        {
            get { return bonusIndex; }
            set
            {
                // Any value but -1 rebuilds bonusData at once, and bonusItem is always emptied so
                // the markers are recomputed. Setting -1 leaves bonusData in place, but the base
                // getters stop returning it.
                bonusIndex = value;
                if (bonusIndex != -1)
                {
                    ExcuteBonus();
                }
                bonusItem = new float[0];
            }
        }

        /// <summary>
        /// Starts from a fresh clone of the base series: dayData for day-based and unknown periods,
        /// m5Data for every minute period. Because of this, repeated calls do not compound
        /// adjustments. Events are walked in list order while minindex only moves forward, so the
        /// code expects both the events and the bars to be in date order. Nothing happens when the
        /// security has no bonus record.
        /// </summary>
        public void ExcuteBonus()
        {
            StockBonus dsdata = jdata.SED.StockBonusList[SecurityID];
            if (dsdata != null)
            {
                int tmpindex = 0;
                int minindex = -1;

                float ConvertRatio = 0.0f;
                float MixCost = 0.0f;
                float Multiple = 0.0f;
                float divisor = 0.0f;

                int i = 0, t = 0;
                int reverseIndex = 0;

                KLineDataItem item;

                switch (jdata.BonusType)
                {
                    case BonusType.Pre:
                        bonusData = new KLineData();
                        switch (periods)
                        {
                            case KLineDatePeriods.Day:
                                bonusData = dayData.Clone();
                                break;
                            case KLineDatePeriods.M5:
                                bonusData = m5Data.Clone();
                                break;
                            case KLineDatePeriods.M10:
                                bonusData = m5Data.Clone();
                                break;
                            case KLineDatePeriods.M15:
                                bonusData = m5Data.Clone();
                                break;
                            case KLineDatePeriods.M30:
                                bonusData = m5Data.Clone();
                                break;
                            case KLineDatePeriods.M60:
                                bonusData = m5Data.Clone();
                                break;
                            default:
                                bonusData = dayData.Clone();
                                break;
                        }

                        minindex = -1;
                        // Pre applies events 0 through tmpindex: none for -1, every event for
                        // int.MaxValue, otherwise up to the event found at the selected bar's
                        // trade date.
                        switch (bonusIndex)
                        {
                            case -1:
                                tmpindex = -1;
                                break;
                            case int.MaxValue:
                                tmpindex = dsdata.Count - 1;
                                break;
                            default:
                                tmpindex = dsdata.FindIndex(jdata.SED.CurrentKData.KLineData[bonusIndex].TradeDate);
                                break;
                        }

                        for (i = 0; i <= tmpindex; i++)
                        {
                            // Each ratio is divided by 10. ConvertRatio 3 plus HandselRatio 2
                            // gives 0.5 and Multiple 1.5; MixRatio 3 at MixPrice 5 gives MixCost
                            // 1.5 and divisor 1.3.
                            ConvertRatio = (dsdata.Items[i].ConvertRatio / 10) + (dsdata.Items[i].HandselRatio / 10);
                            MixCost = (dsdata.Items[i].MixPrice * dsdata.Items[i].MixRatio) / 10;
                            divisor = 1 + dsdata.Items[i].MixRatio / 10;
                            Multiple = 1 + ConvertRatio;
                            // Finds the first bar dated on or after the ex-date, starting just
                            // past the previous event's bar. If no bar qualifies, minindex keeps
                            // its previous value.
                            for (t = minindex + 1; t < bonusData.Count; t++)
                            {
                                if (t > 0)
                                {
                                    if (bonusData[t].TradeDate == dsdata.Items[i].ExDate)
                                    {
                                        minindex = t;
                                        break;
                                    }
                                    else if (dsdata.Items[i].ExDate < bonusData[t].TradeDate && dsdata.Items[i].ExDate > bonusData[t - 1].TradeDate)
                                    {
                                        minindex = t;
                                        break;
                                    }
                                }
                                else
                                {
                                    if (bonusData[t].TradeDate == dsdata.Items[i].ExDate)
                                    {
                                        minindex = t;
                                        break;
                                    }
                                    else if (dsdata.Items[i].ExDate < bonusData[t].TradeDate)
                                    {
                                        minindex = t;
                                        break;
                                    }
                                }
                            }
                            // minindex 0 means the event lands on or before the first bar, so
                            // there are no earlier bars to adjust.
                            if (minindex != 0)
                            {
                                // Every bar before the ex-date is brought to the post-event basis
                                // in three steps: cash Bonus is subtracted, then MixCost is added
                                // and the result divided by divisor, then it is divided by
                                // Multiple. Volume is multiplied by the same factors. A close of
                                // 15.0 with only Multiple 1.5 becomes 10.0; 11.5 with MixCost 1.5
                                // and divisor 1.3 also becomes 10.0.
                                for (reverseIndex = minindex - 1; reverseIndex >= 0; reverseIndex--)
                                {
                                    item = bonusData[reverseIndex];

                                    if (dsdata.Items[i].Bonus != 0)
                                    {
                                        item.OpenPx = item.OpenPx - dsdata.Items[i].Bonus;
                                        item.HighPx = item.HighPx - dsdata.Items[i].Bonus;
                                        item.LowPx = item.LowPx - dsdata.Items[i].Bonus;
                                        item.LastPx = item.LastPx - dsdata.Items[i].Bonus;
                                    }

                                    if (dsdata.Items[i].MixRatio != 0 && dsdata.Items[i].MixPrice != 0)
                                    {
                                        item.OpenPx = (item.OpenPx + MixCost) / divisor;
                                        item.HighPx = (item.HighPx + MixCost) / divisor;
                                        item.LowPx = (item.LowPx + MixCost) / divisor;
                                        item.LastPx = (item.LastPx + MixCost) / divisor;
                                        item.TradeQty = item.TradeQty * divisor;
                                    }

                                    if (ConvertRatio != 0)
                                    {
                                        item.OpenPx = item.OpenPx / Multiple;
                                        item.HighPx = item.HighPx / Multiple;
                                        item.LastPx = item.LastPx / Multiple;
                                        item.LowPx = item.LowPx / Multiple;
                                        item.TradeQty = item.TradeQty * Multiple;
                                    }

                                    // The edited item is written back through the indexer.
                                    bonusData[reverseIndex] = item;
                                }
                            }
                        }
                        break;

                    case BonusType.Next:
                        bonusData = new KLineData();
                        switch (periods)
                        {
                            case KLineDatePeriods.Day:
                                bonusData = dayData.Clone();
                                break;
                            case KLineDatePeriods.M5:
                                bonusData = m5Data.Clone();
                                break;
                            case KLineDatePeriods.M10:
                                bonusData = m5Data.Clone();
                                break;
                            case KLineDatePeriods.M15:
                                bonusData = m5Data.Clone();
                                break;
                            case KLineDatePeriods.M30:
                                bonusData = m5Data.Clone();
                                break;
                            case KLineDatePeriods.M60:
                                bonusData = m5Data.Clone();
                                break;
                            default:
                                bonusData = dayData.Clone();
                                break;
                        }
                        minindex = -1;
                        switch (bonusIndex)
                        {
                            case -1:
                                tmpindex = -1;
                                break;
                            case int.MaxValue:
                                // For int.MaxValue, Next starts at the first event, so every event
                                // is applied.
                                tmpindex = 0;
                                break;
                            default:
                                tmpindex = dsdata.FindIndex(jdata.SED.CurrentKData.KLineData[bonusIndex].TradeDate);
                                break;
                        }
                        for (i = tmpindex; i < dsdata.Count; i++)
                        {
                            ConvertRatio = (dsdata.Items[i].ConvertRatio / 10) + (dsdata.Items[i].HandselRatio / 10);
                            MixCost = (dsdata.Items[i].MixPrice * dsdata.Items[i].MixRatio) / 10;
                            divisor = 1 + dsdata.Items[i].MixRatio / 10;
                            Multiple = 1 + ConvertRatio;
                            for (t = minindex + 1; t < bonusData.Count; t++)
                            {
                                if (t > 0)
                                {
                                    if (bonusData[t].TradeDate == dsdata.Items[i].ExDate)
                                    {
                                        minindex = t;
                                        break;
                                    }
                                    else if (dsdata.Items[i].ExDate < bonusData[t].TradeDate && dsdata.Items[i].ExDate > bonusData[t - 1].TradeDate)
                                    {
                                        minindex = t;
                                        break;
                                    }
                                }
                                else
                                {
                                    if (bonusData[t].TradeDate == dsdata.Items[i].ExDate)
                                    {
                                        minindex = t;
                                        break;
                                    }
                                    else if (dsdata.Items[i].ExDate < bonusData[t].TradeDate)
                                    {
                                        minindex = t;
                                        break;
                                    }
                                }
                            }
                            if (minindex != 0)
                            {
                                // Bars on and after the ex-date are moved up to the pre-event
                                // basis by undoing Pre's steps in reverse order: multiply by
                                // Multiple, multiply by divisor and subtract MixCost, then add
                                // Bonus. With Multiple 1.5, 10.0 returns to 15.0, and volume is
                                // divided accordingly.
                                for (reverseIndex = minindex; reverseIndex < bonusData.Count; reverseIndex++)
                                {
                                    item = bonusData[reverseIndex];

                                    if (ConvertRatio != 0)
                                    {
                                        item.OpenPx = item.OpenPx * Multiple;
                                        item.HighPx = item.HighPx * Multiple;
                                        item.LastPx = item.LastPx * Multiple;
                                        item.LowPx = item.LowPx * Multiple;
                                        item.TradeQty = item.TradeQty / Multiple;
                                    }

                                    if (dsdata.Items[i].MixRatio != 0 && dsdata.Items[i].MixPrice != 0)
                                    {
                                        item.OpenPx = item.OpenPx * divisor - MixCost;
                                        item.HighPx = item.HighPx * divisor - MixCost;
                                        item.LowPx = item.LowPx * divisor - MixCost;
                                        item.LastPx = item.LastPx * divisor - MixCost;
                                        item.TradeQty = item.TradeQty / divisor;
                                    }

                                    if (dsdata.Items[i].Bonus != 0)
                                    {
                                        item.OpenPx = item.OpenPx + dsdata.Items[i].Bonus;
                                        item.HighPx = item.HighPx + dsdata.Items[i].Bonus;
                                        item.LowPx = item.LowPx + dsdata.Items[i].Bonus;
                                        item.LastPx = item.LastPx + dsdata.Items[i].Bonus;
                                    }
                                    bonusData[reverseIndex] = item;
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 按分红配股数据向前调整K线数据
        /// </summary>
        /// <param name="kLineData">K线数据</param>
        /// <param name="stockBonusList">分红配股数据</param>
        public static void ExcutePreBonus(ref KLineData kLineData, StockBonusList stockBonusList)
        {
            // Applies the same backward adjustment as the Pre branch of ExcuteBonus, but for every
            // event and in place on the caller's series rather than on a clone. The series is left
            // unchanged when the security has no bonus record.
            StockBonus dsdata = stockBonusList[kLineData.SecurityID];
            if (dsdata != null)
            {
                int minindex = -1;
                float ConvertRatio = 0;
                float MixCost = 0;
                float Multiple = 0;
                float divisor = 0;
                int i = 0, t = 0;
                int reverseIndex = 0;
                KLineDataItem item;
                for (i = 0; i <= dsdata.Count - 1; i++)
                {
                    ConvertRatio = (dsdata.Items[i].ConvertRatio / 10) + (dsdata.Items[i].HandselRatio / 10);
                    MixCost = (dsdata.Items[i].MixPrice * dsdata.Items[i].MixRatio) / 10;
                    divisor = 1 + dsdata.Items[i].MixRatio / 10;
                    Multiple = 1 + ConvertRatio;
                    for (t = minindex + 1; t < kLineData.Count; t++)
                    {
                        if (t > 0)
                        {
                            if (kLineData[t].TradeDate == dsdata.Items[i].ExDate)
                            {
                                minindex = t;
                                break;
                            }
                            else if (dsdata.Items[i].ExDate < kLineData[t].TradeDate && dsdata.Items[i].ExDate > kLineData[t - 1].TradeDate)
                            {
                                minindex = t;
                                break;
                            }
                        }
                        else
                        {
                            if (kLineData[t].TradeDate == dsdata.Items[i].ExDate)
                            {
                                minindex = t;
                                break;
                            }
                            else if (dsdata.Items[i].ExDate < kLineData[t].TradeDate)
                            {
                                minindex = t;
                                break;
                            }
                        }
                    }
                    if (minindex != 0)
                    {
                        for (reverseIndex = minindex - 1; reverseIndex >= 0; reverseIndex--)
                        {
                            item = kLineData[reverseIndex];

                            if (dsdata.Items[i].Bonus != 0)
                            {
                                item.OpenPx = item.OpenPx - dsdata.Items[i].Bonus;
                                item.HighPx = item.HighPx - dsdata.Items[i].Bonus;
                                item.LowPx = item.LowPx - dsdata.Items[i].Bonus;
                                item.LastPx = item.LastPx - dsdata.Items[i].Bonus;

                            }

                            if (dsdata.Items[i].MixRatio != 0 && dsdata.Items[i].MixPrice != 0)
                            {
                                item.OpenPx = (item.OpenPx + MixCost) / divisor;
                                item.HighPx = (item.HighPx + MixCost) / divisor;
                                item.LowPx = (item.LowPx + MixCost) / divisor;
                                item.LastPx = (item.LastPx + MixCost) / divisor;
                                item.TradeQty = item.TradeQty * divisor;

                            }

                            if (ConvertRatio != 0)
                            {
                                item.OpenPx = item.OpenPx / Multiple;
                                item.HighPx = item.HighPx / Multiple;
                                item.LastPx = item.LastPx / Multiple;
                                item.LowPx = item.LowPx / Multiple;
                                item.TradeQty = item.TradeQty * Multiple;
                            }

                            kLineData[reverseIndex] = item;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 利好
        /// </summary>
        private float[] newsMineItem = new float[0];

        /// <summary>
        /// 正反新闻标记的数量
        /// </summary>
        private int newsMineItemCount = 0;

        /// <summary>
        /// Both the NewsMineItem rebuild and its setter keep this equal to the array length, but
        /// this setter can overwrite it on its own.
        /// </summary>
        public int NewsMineItemCount
        {
            set { this.newsMineItemCount = value; }
            get { return this.newsMineItemCount; }
        }

        /// <summary>
        /// 目前只能在UpdateData事件中设置CanSetNewsMineItem为ture;同时必需线程安全;
        /// </summary>
        private bool canSetNewsMineItem = true;

        public bool CanSetNewsMineItem
        {
            get { return this.canSetNewsMineItem; }
            set { this.canSetNewsMineItem = value; }
        }

        /// <summary>
        /// 新闻矿
        /// </summary>
        public float[] NewsMineItem
        {
            get
            {
                // Held false while the array is rebuilt and set true again before returning.
                this.canSetNewsMineItem = false;
                BRITEZA.XTrend.Data.NewsMineConfig newsMineConfig = new NewsMineConfig();
                // Rebuilt only when jdata is set and the length differs from the current bar
                // count. Otherwise the previous array, including one assigned through the setter,
                // is returned.
                if (jdata != null && this.newsMineItem.Length != this.KLineData.Items.Count)
                {

                    this.newsMineItem = new float[this.KLineData.Items.Count];
                    this.newsMineItem = Array.ConvertAll<float, float>(this.newsMineItem, delegate(float d)
                        {
                            return 0;
                        });

                    this.newsMineItemCount = this.newsMineItem.Length;

                    NewsMine current = jdata.LoadedNewsMineK.GetNewsMineBySecurityID(this.SecurityID, jdata.SED.CurrentStaticInfo.IsIndex);

                    if (current != null && this.newsMineItem.Length != 0)
                    {
                        foreach (NewsMineInfo item in current.newsMineInfoList)
                        {
                            int i = this.KLineData.FindIndex(item.Date, 0);

                            //没有找到数据或该类别设为不显示则跳过...
                            if (i < 0 || !newsMineConfig.KNewsMineSet.Shows(item.NType))
                                continue;

                            // Each bar moves from 0 to -1 on its first shown news item and to 1 on
                            // a second. Later items leave it at 1.
                            if (this.newsMineItem[i] == 0)
                            {
                                this.newsMineItem[i] = -1;
                            }
                            //增加利好时置1
                            else if (this.newsMineItem[i] == -1)
                            {
                                this.newsMineItem[i] = 1;
                            }
                        }
                    }

                }

                this.canSetNewsMineItem = true;

                return this.newsMineItem;

            }
            set
            {
                // Replacing the array also resets the count. A null value throws here because its
                // Length is read.
                this.newsMineItem = value;

                this.newsMineItemCount = this.newsMineItem.Length;
            }
        }

        //新闻矿结束
        private KLineData GetDayKLineData()
        {
            // With no adjustment selected, the raw day series is returned. Otherwise the adjusted
            // copy is built on first request and reused until Periods or BonusIndex replaces it. A
            // security without bonus records falls back to the raw series.
            if (bonusIndex == -1)
            {
                return dayData;
            }
            else
            {
                StockBonus dsdata = jdata.SED.StockBonusList[SecurityID];
                if (dsdata != null)
                {
                    if (bonusData == null)
                    {
                        ExcuteBonus();
                    }
                    return bonusData;
                }
                else
                {
                    return dayData;
                }
            }
        }

        /// <summary>
        /// This follows the same rule as GetDayKLineData for the 5-minute base. It returns the
        /// shared bonusData, which a period switch clears so that it is rebuilt for the new period.
        /// </summary>
        private KLineData Get5mKlineDate()
        {
            if (bonusIndex == -1)
            {
                return m5Data;
            }
            else
            {
                StockBonus dsdata = jdata.SED.StockBonusList[SecurityID];
                if (dsdata!=null)
                {
                    if (bonusData==null)
                    {
                        ExcuteBonus();
                    }
                    return bonusData;
                }
                else
                {
                    return m5Data;
                }
            }
        }

        /// <summary>
        /// 根据当前周期获取K线数据
        /// </summary>
		public KLineData KLineData
		{
			get
			{
                // Only Day goes through the adjustment getter when read. Week, month, year and the
                // 10–60 minute series were built at the last period switch, and M5 is always the
                // raw 5-minute series.
                switch (Periods)
                {
                    case KLineDatePeriods.Day:
                        return GetDayKLineData();
                    case KLineDatePeriods.Week:
                        return this.weekData;
                    case KLineDatePeriods.Month:
                        return this.monthData;
                    case KLineDatePeriods.Year:
                        return this.yearData;
                    case KLineDatePeriods.M5:
                        return m5Data;
                    case KLineDatePeriods.M10:
                        return m10Data;
                    case KLineDatePeriods.M15:
                        return m15Data;
                    case KLineDatePeriods.M30:
                        return m30Data;
                    case KLineDatePeriods.M60:
                        return m60Data;
                    default:
                        return this.dayData;
                }
			}
		}
        /// <summary>
        /// 根据K线周期获取K线数据
        /// </summary>
        /// <param name="kLineType"></param>
        /// <returns></returns>
        public KLineData GetKLineData(byte kLineType)
        {
            // Returns a raw base series whatever BonusIndex is. KC_DAY_CLOSE and any unknown type
            // give dayData, and type 2 gives m5Data, matching the values KLineType produces.
            switch (kLineType)
            {
                case KLineRequestType.KC_DAY_CLOSE:
                    return this.dayData;
                case 2:
                    return m5Data;
                default:
                    return this.dayData;

            }
        }
        /// <summary>
        /// 删除某种类型的K线数据
        /// </summary>
        /// <param name="kLineType"></param>
        public void RemoveKLineData(byte kLineType)
        {
            // Clears the same base series GetKLineData would return for this type. Only that base
            // series is cleared here.
            switch (kLineType)
            {
                case KLineRequestType.KC_DAY_CLOSE:
                    this.dayData.Clear();
                    break;
                case 2:
                    this.m5Data.Clear();
                    break;
                default:
                    this.dayData.Clear();
                    break;

            }
        }
        /// <summary>
        /// 根据周期获取当前周期类型
        /// </summary>
        public byte KLineType
        {
            get
            {
                // Day, week, month and year share the day request type. Every minute period maps
                // to 2, the type paired with m5Data in GetKLineData and RemoveKLineData.
                switch (periods)
                {
                    case KLineDatePeriods.Day:
                    case KLineDatePeriods.Week:
                    case KLineDatePeriods.Month:
                    case KLineDatePeriods.Year:
                        return KLineRequestType.KC_DAY_CLOSE;
                    default:
                        return 2;
                }
            }
        }
		
        /// <summary>
        /// Result of the last CalBeginDateByPeriod call. It is replaced only when a start bar is
        /// found.
        /// </summary>
        KLineDataItem beginKlineDataItemByPeriod;
        /// <summary>
        /// 不同周期起始K线数据(主要用于方便K线指标计算)
        /// </summary>
        public KLineDataItem BeginKlineDataItemByPeriod
        {
            get { return beginKlineDataItemByPeriod; }
        }

        /// <summary>
        /// Scans the raw day series from the newest bar backward for the first bar of the week,
        /// month or year that contains tradedate. It takes the bar dated exactly on the period's
        /// first day, or else the bar just after the last one dated before that day.
        /// </summary>
        public KLineDataItem CalBeginDateByPeriod(int tradedate)
        {
            bool find = false;
            switch (periods)
            {
                case KLineDatePeriods.Week:
                    DateTime dt = DateTime.Parse(Functions.Convert(tradedate, "-"));
                    // AddDays(1 - DayOfWeek) moves to that week's Monday: a Wednesday (DayOfWeek
                    // 3) goes back 2 days. Sunday counts as 0, so it moves forward 1.
                    int weekBegin = Functions.ConvertDateToInt(dt.AddDays(1 - (int)dt.DayOfWeek));
                    for (int i = dayData.Count - 1; i >= 0; i--)
                    {
                        if (dayData.Items[i].TradeDate == weekBegin)
                        {
                            beginKlineDataItemByPeriod = dayData.Items[i];
                            find = true;
                            break;
                        }
                        else if (dayData.Items[i].TradeDate < weekBegin)
                        {
                            // When even the newest bar is before the period start there is no bar
                            // i+1, and the cached value is kept.
                            if (i + 1 < dayData.Count)
                                beginKlineDataItemByPeriod = dayData.Items[i + 1];
                            find = true;
                            break;
                        }
                    }
                    break;
                case KLineDatePeriods.Month:
                    // Integer division drops the day digits and +1 sets day 01 of the same month
                    // in yyyymmdd form.
                    int monthBegin = tradedate / 100 * 100 + 1;
                    for (int i = dayData.Items.Count - 1; i >= 0; i--)
                    {
                        if (dayData.Items[i].TradeDate < monthBegin)
                        {
                            if (i + 1 < dayData.Count)
                                beginKlineDataItemByPeriod = dayData.Items[i + 1];
                            find = true;
                            break;
                        }
                        else if (dayData.Items[i].TradeDate == monthBegin)
                        {
                            beginKlineDataItemByPeriod = dayData.Items[i];
                            find = true;
                            break;
                        }
                    }
                    break;
                case KLineDatePeriods.Year:
                    // Keeps the four year digits and appends 01 for both month and day.
                    int yearBegin = ((tradedate / 10000 * 100) + 1) * 100 + 1;
                    for (int i = dayData.Count - 1; i >= 0; i--)
                    {
                        if (dayData.Items[i].TradeDate == yearBegin)
                        {                            
                            beginKlineDataItemByPeriod = dayData.Items[i];
                            find = true;
                            break;
                        }
                        else if (dayData.Items[i].TradeDate < yearBegin)
                        {
                            if (i + 1 < dayData.Count)
                                beginKlineDataItemByPeriod = dayData.Items[i + 1];
                            find = true;
                            break;
                        }
                    }
                    break;
                default:
                    // Other periods look for the bar dated exactly tradedate. The loop does not
                    // stop at a match, so with duplicate dates the lowest index wins, and with no
                    // match the cached value stays.
                    find = true;
                    for (int i = dayData.Count - 1; i >= 0; i--)
                    {
                        if (dayData.Items[i].TradeDate == tradedate)
                        {
                            beginKlineDataItemByPeriod = dayData.Items[i];
                        }
                    }
                    break;
            }
            if (!find)
            {
                // Reached only when every day bar is dated after the period start, which makes bar
                // 0 the period's first bar.
                beginKlineDataItemByPeriod = dayData.Items[0];
            }
            return beginKlineDataItemByPeriod;
        }
	}
}
