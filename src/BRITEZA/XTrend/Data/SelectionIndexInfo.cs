using System;
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 自定条件选股指标信息
    /// </summary>
    [Serializable]
    public struct SelectionIndexInfo
    {
        /// <summary>
        /// 指标名称
        /// </summary>
        public string IndexName;
        /// <summary>
        /// 选股日期（指标选股时对应用）
        /// </summary>
        public DateTime SelectionDate;
        /// <summary>
        /// 对比符（指标选股时对应用）
        /// </summary>
        public SelectionOperator Operator;
        /// <summary>
        /// 对比值（指标选股时对应用）
        /// </summary>
        public object Value;
        /// <summary>
        /// 走势类别（板块选股时对应用）
        /// </summary>
        public IList<InstrumentType> SelectionScope;
        /// <summary>
        /// 证券方向（板块选股时对应用）
        /// </summary>
        public byte SelectionExchange;
        /// <summary>
        /// 板块代码（板块选股时对应用）
        /// </summary>
        public InstrumentType InsertPlate;
    }
    /// <summary>
    /// 比较符
    /// </summary>
    public enum SelectionOperator
    {
        /// <summary>
        /// 大于
        /// </summary>
        Greater,
        /// <summary>
        /// 小于
        /// </summary>
        Less,
        /// <summary>
        /// 等于
        /// </summary>
        Equal,
    }
}
