/*
 * Holds the lines that one indicator produced from one data set, together with the number of data
 * points used. Each constructor asks the indicator for the overload that matches its inputs. The
 * constructor records the data count and keeps the returned line set, stored as returned rather
 * than copied. Readers call Contains before the indexer, because a missing name throws.
 */
using System.Collections.Generic;
using System.Data;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 一个指标在一组数据上算出的各条线：按线名（FormulaData.Name）取值，每条线与数据一一对应。
    /// </summary>
    public class GuideData
    {
        private Guide guide = null;
        /// <summary>
        /// Taken from the input's count, not from the length of any line.
        /// </summary>
        private int elementCount = 0;
        /// <summary>
        /// Starts empty, so an indicator that returns null still leaves a usable empty set.
        /// </summary>
        private IDictionary<string, float[]> values = new Dictionary<string, float[]>();

        /// <summary>
        /// 在K线上计算指标，publicFloatShare 为该证券的流通股本变动（可为 null）。
        /// </summary>
        public GuideData(KLineData klineData, FloatShareItem publicFloatShare, Guide guide)
        {
            this.guide = guide;
            this.elementCount = klineData.Count;
            // publicFloatShare is passed on unchecked; whether null is allowed is up to the
            // indicator.
            SetValues(guide.GetValues(klineData, publicFloatShare));
        }

        /// <summary>
        /// 快赢指标：取快赢数据，与K线对齐。
        /// </summary>
        public GuideData(QuickWinGuideData quickWinGuideData, KLineData klineData, Guide guide)
        {
            this.guide = guide;
            this.elementCount = klineData.Count;
            SetValues(guide.GetValues(quickWinGuideData, klineData));
        }

        /// <summary>
        /// 分时指标：取快赢数据，与分时数据对齐。
        /// </summary>
        public GuideData(QuickWinGuideData quickWinGuideData, MinuteData minuteData, Guide guide)
        {
            this.guide = guide;
            this.elementCount = minuteData.Count;
            SetValues(guide.GetValues(quickWinGuideData, minuteData));
        }

        /// <summary>
        /// 透视指标：取表中的数据，与K线对齐。
        /// </summary>
        public GuideData(DataTable dt, KLineData klineData, Guide guide)
        {
            this.guide = guide;
            this.elementCount = klineData.Count;
            SetValues(guide.GetValues(dt, klineData));
        }

        private void SetValues(IDictionary<string, float[]> values)
        {
            // A null result keeps the empty starting set instead of storing null.
            if (values != null)
            {
                this.values = values;
            }
        }

        /// <summary>
        /// 指标。
        /// </summary>
        public Guide Guide
        {
            get { return guide; }
        }

        /// <summary>
        /// 计算时数据的个数。
        /// </summary>
        public int ElementCount
        {
            get { return elementCount; }
        }

        /// <summary>
        /// 是否算出了名为 name 的线。
        /// </summary>
        public bool Contains(string name)
        {
            // Checks for null first, because Dictionary.ContainsKey throws on a null key.
            return name != null && values.ContainsKey(name);
        }

        /// <summary>
        /// 名为 name 的线的值。
        /// </summary>
        public float[] this[string name]
        {
            // Throws KeyNotFoundException for a name the indicator did not produce; Contains tells
            // in advance.
            get { return values[name]; }
        }
    }
}
