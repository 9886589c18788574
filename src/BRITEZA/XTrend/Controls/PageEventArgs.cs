/*
 * Carries a page count and the current page, which is 1-based per its comment, for paging events.
 * Both are set once in the constructor and are read-only afterwards. Neither is range-checked, so
 * a current page above the count passes through unchanged.
 */
using System;

namespace BRITEZA.XTrend.Controls
{
    /// <summary>
    /// 翻页事件参数
    /// </summary>
    public class PageEventArgs : EventArgs
    {
        private int pageCount;
        private int pageCurrent;

        public PageEventArgs(int pageCount, int pageCurrent)
        {
            this.pageCount = pageCount;
            this.pageCurrent = pageCurrent;
        }

        /// <summary>
        /// 总页数
        /// </summary>
        public int PageCount
        {
            get { return pageCount; }
        }

        /// <summary>
        /// 当前页，从 1 开始
        /// </summary>
        public int PageCurrent
        {
            get { return pageCurrent; }
        }
    }
}
