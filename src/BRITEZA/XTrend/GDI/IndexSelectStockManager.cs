/*
 * Filters the securities in PKeys, keeping those whose indicator gives a buy signal on the last
 * day. For each security it reads daily close K-line data and builds indicator data from a guide
 * definition loaded by name. It then checks the guide's target attribute and the last value of the
 * guide's first item. Progress is raised after every security through an event whose handlers are
 * started asynchronously. PKeys must be set before SelectedPKeys is called; otherwise an empty
 * list is returned.
 */
using System;
using System.Collections.Generic;

using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;
    public class IndexSelectStockManager
    {
        private IList<SecurityData> pKeys = null;
        public IList<SecurityData> PKeys
        {
            get { return pKeys; }
            set { pKeys = value; }
        }

        public event EventHandler<ProgressNumberEventArgs> ProgreeNumberHandler;

        /// <summary>
        /// Returns null when Data.PublicFloatShare is null. Otherwise it first sets the requested
        /// period on the shared K-line entry for this security, then builds the guide data from the
        /// K-line data, the security's public float share and the XML guide definition.
        /// </summary>
        private GuideData Calculate(SecurityData pk, KLineData kLineData, string guideName, KLineDatePeriods period)
        {
            GuideData guideData = null;
            if (null != Data.PublicFloatShare)
            {
                Data[pk.SecurityExchange].KDataList[pk].Periods = period;
                guideData = new GuideData(kLineData, Data.PublicFloatShare[pk.SecurityExchange, pk.SecurityID], new BRITEZA.XTrend.Common.xmlGuideLoad().LoadFromXML(guideName));
            }
            return guideData;
        }

        /// <summary>
        /// 计算获取符号指定的股票代码集合
        /// </summary>
        public IList<SecurityData> SelectedPKeys(string guideName, KLineDatePeriods period)
        {
            int pkIndex = 0;
            IList<SecurityData> list = new List<SecurityData>();
            if (null == PKeys)
            {
                return list;
            }

            foreach (SecurityData pk in PKeys)
            {
                // pkIndex counts from 1, so with three keys the progress indices are 1, 2 and 3.
                pkIndex++;
                KLineData kLineData = KLineDataManager.ReadKLineData(pk, KLineRequestType.KC_DAY_CLOSE);
                if (null != kLineData)
                {
                    GuideData guideData = Calculate(pk, kLineData, guideName, period);
                    Guide guide = null != guideData ? guideData.Guide : null;
                    Type t = null != guide ? guide.GetType() : null;
                    // With no guide this is an empty array, so the check below fails and the
                    // security is skipped; exactly one GuideTargetAttribute is required.
                    object[] attrs = null != t ? t.GetCustomAttributes(typeof(GuideTargetAttribute), true) : new object[0];
                    if (null != guide && attrs.Length == 1)
                    {
                        GuideTargetAttribute attr = attrs[0] as GuideTargetAttribute;

                        #region 添加买卖属性
                        if (attr.SSType == GuideTargetType.Both)                 //既是买又是卖指标
                        {
                            float[] values = guideData[guide.Items[0].FormulaData.Name];    //指标值数组
                            // Only the final value decides: values {0, -1} add the security, while
                            // {-1, 0} do not.
                            if (values.Length > 0 && values[values.Length - 1] == -1)    //最后一天满足买方条件
                            {
                                list.Add(pk);
                            }
                        }
                        #endregion
                    }
                    // Progress is reported for every security, whether or not it matched or its
                    // K-line data could be read.
                    ProgressNumber(list.Count, pkIndex);
                }

                else
                {
                    ProgressNumber(list.Count, pkIndex);
                }
            }

            return list;
        }

        private void ProgressNumber(int number, int index)
        {
            ProgressNumberEventArgs pn = new ProgressNumberEventArgs(number, index);
            if (null != ProgreeNumberHandler)
            {
                // Each subscriber is started separately with BeginInvoke, so the selection loop
                // does not wait for handlers to finish.
                Delegate[] ds = ProgreeNumberHandler.GetInvocationList();
                foreach (Delegate d in ds)
                {
                    EventHandler<ProgressNumberEventArgs> h = d as EventHandler<ProgressNumberEventArgs>;
                    h.BeginInvoke(this, pn, null, null);
                }
            }
        }
    }

    public class ProgressNumberEventArgs : EventArgs
    {
        private int number;
        private int total;

        /// <summary>
        /// Number is the count of matches so far; Total receives the 1-based position of the
        /// security just processed.
        /// </summary>
        public ProgressNumberEventArgs(int number, int total)
        {
            this.number = number;
            this.total = total;
        }

        public int Number
        {
            get { return number; }
        }

        public int Total
        {
            get { return total; }
        }
    }
}
