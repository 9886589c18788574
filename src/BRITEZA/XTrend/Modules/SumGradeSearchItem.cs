/*
 * Fills the inherited period combo box from a code-to-name SortedList and maps the chosen index
 * back to a code. SortedList keeps its keys sorted, and the combo is filled from Values in that
 * same order, so combo index i names the entry whose code is Keys[i]. For example, codes "B" and
 * "A" become the rows A then B.
 */
using System.Collections.Generic;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 综合评级的搜索条：评级周期列表（键为周期代码，值为显示的名称），SelectedPeriod 为所选周期的
    /// 代码。控件靠右排列。
    /// </summary>
    public class SumGradeSearchItem : PeriodSearchItem
    {
        public SumGradeSearchItem()
        {
            this.lblPeriod.Text = "评级周期：";
        }

        private SortedList<string, string> items = new SortedList<string, string>();

        /// <summary>
        /// 评级周期（代码 -> 名称）；设置后选中第一项
        /// </summary>
        public SortedList<string, string> Items
        {
            set
            {
                // A null value is stored as an empty list, so SelectedPeriod can index items
                // without a null check.
                this.items = value ?? new SortedList<string, string>();
                this.cboPeriod.Items.Clear();
                foreach (string name in this.items.Values)
                {
                    this.cboPeriod.Items.Add(name);
                }
                if (this.cboPeriod.Items.Count > 0)
                {
                    this.cboPeriod.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 所选评级周期的代码（没有周期时为空串）
        /// </summary>
        public string SelectedPeriod
        {
            get
            {
                int index = this.cboPeriod.SelectedIndex;
                // The range check turns both -1 (no selection) and an index outside items into an
                // empty string.
                return index >= 0 && index < this.items.Count ? this.items.Keys[index] : string.Empty;
            }
        }
    }
}
