/*
 * Carries a list of SecurityData items to an event's subscribers. The constructor stores the given
 * list reference and PKeys returns that same reference, so a change made by either side is seen by
 * the other.
 */
using System.Collections.Generic;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 全屏选择模式的事件参数
    /// </summary>
    public class SelectionStockArgs : System.EventArgs
    { 
        private IList<SecurityData> pKeys;

        /// <summary>
        /// 初始化一个全屏的参数
        /// </summary>
        /// <param name="pKeys">股票代码集合</param>
        public SelectionStockArgs(IList<SecurityData> pKeys)
        {
            this.pKeys = pKeys;
        }

        /// <summary>
        /// 需要全屏的股票代码集合
        /// </summary>
        public IList<SecurityData> PKeys
        {
            get { return pKeys; }
        }
    }
}
