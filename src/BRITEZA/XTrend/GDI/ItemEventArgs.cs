/*
 * Carries the zero-based index of a toolbar item to event handlers; the index is set once, at
 * construction.
 */
using System;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 工具栏项事件参数
    /// </summary>
    public class ItemEventArgs : EventArgs
    {
        private int index;

        public ItemEventArgs(int index)
        {
            this.index = index;
        }

        /// <summary>
        /// 项的下标，从 0 开始
        /// </summary>
        public int Index
        {
            get { return index; }
        }
    }
}
