/*
 * Holds a list of K-line items plus a highest and lowest price that callers set; nothing here
 * keeps the two prices in step with the list.
 */
using System.Collections.Generic;

namespace BRITEZA.XTrend.GDI
{
	/// <summary>
	/// 四度（点数）图所用的一段K线：各根的高低开收，以及这段的最高价、最低价。
	/// </summary>
	public class SiDuKLineData
	{
		private List<SiDuKLineDataItem> items = new List<SiDuKLineDataItem>();
		private float maxPrice;
		private float minPrice;

		public List<SiDuKLineDataItem> Items
		{
			get { return items; }
		}

		public float MaxPrice
		{
			get { return maxPrice; }
			set { maxPrice = value; }
		}

		public float MinPrice
		{
			get { return minPrice; }
			set { minPrice = value; }
		}

		/// <summary>
		/// 第 index 根；超出范围时为 null。
		/// </summary>
		public SiDuKLineDataItem this[int index]
		{
			// Any out-of-range index, negatives included, gives null instead of throwing.
			get { return index >= 0 && index < items.Count ? items[index] : null; }
		}
	}
}
