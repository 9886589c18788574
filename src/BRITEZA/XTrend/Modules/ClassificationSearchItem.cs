/*
 * A period search bar whose choices are set by the caller through the write-only Items property.
 * SelectedPerod reports the chosen index read from the inherited cboPeriod combo box.
 */
using System;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 按统计周期查询的搜索条：周期列表由使用者给出（Items），SelectedPerod 为所选周期的序号。
    /// 控件靠右排列。
    /// </summary>
    public class ClassificationSearchItem : PeriodSearchItem
    {
        /// <summary>
        /// 周期列表；设置后选中第一项
        /// </summary>
        public string[] Items
        {
            set
            {
                // Clear first, so that each assignment replaces the list rather than appending to
                // it. A null array leaves the list empty.
                this.cboPeriod.Items.Clear();
                if (value != null)
                {
                    this.cboPeriod.Items.AddRange(value);
                }
                if (this.cboPeriod.Items.Count > 0)
                {
                    this.cboPeriod.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 所选周期在 Items 中的序号（未选时为 0）
        /// </summary>
        public int SelectedPerod
        {
            // With no selection, SelectedIndex is -1 and is reported as 0, the same as the first
            // item.
            get { return Math.Max(this.cboPeriod.SelectedIndex, 0); }
        }
    }
}
