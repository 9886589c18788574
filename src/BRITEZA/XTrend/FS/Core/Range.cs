namespace BRITEZA.XTrend.FS.Core
{
	/// <summary>
	/// 范围：IF/WHILE 的分支作用于哪些K线。Globals.RangeStack 的栈顶是当前范围。
	/// </summary>
	public class Range
	{
		private RangeType type;
		private bool[] bars;

		public RangeType Type
		{
			get { return type; }
			set { type = value; }
		}

		/// <summary>
		/// 逐K线是否在范围内（Part 时有效）
		/// </summary>
		public bool[] Bars
		{
			get { return bars; }
			set { bars = value; }
		}
	}
}
