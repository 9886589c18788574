/*
 * Event data naming a stock group and saying whether the current operation created it; both values
 * are set once in the constructor and exposed only through getters.
 */
using System;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 板块名称的参数类
    /// </summary>
    public class StockGroupNameEventArgs : EventArgs 
    {
        private string groupName = string.Empty;
        private bool isNewCreateFlag = false;

        /// <summary>
        /// 初始化StockGroupNameEventArgs类的实例
        /// </summary>
        public StockGroupNameEventArgs(string groupName, bool isNewCreateFlag)
        {
            this.groupName = groupName;
            this.isNewCreateFlag = isNewCreateFlag;
        }

        /// <summary>
        /// 指定的群组的名称
        /// </summary>
        public string GroupName
        {
            get { return groupName; }
        }

        /// <summary>
        /// 指定群组是否是本次操作中新建的
        /// </summary>
        public bool IsNewCreateFlag
        {
            get { return isNewCreateFlag; }
        }
    }
}
