using System;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 表格基本单元格类型
    /// </summary>
    public enum JDataGridColumnDataType
    {
        /// <summary>
        /// 字符串
        /// </summary>
        String = 0,
        /// <summary>
        /// 整数
        /// </summary>
        Int = 1,
        /// <summary>
        /// 单精度
        /// </summary>
        Decimal = 2
    };

    /// <summary>
    /// 表格内容涨跌着色细分类型
    /// </summary>
    public enum JDataGridColumnTextColorType
    {
        /// <summary>
        /// 默认显示，比如正常的白色
        /// </summary>
        Default,
        /// <summary>
        /// 增长
        /// </summary>
        Up,
        /// <summary>
        /// 下跌
        /// </summary>
        Down,
        /// <summary>
        /// 涨跌监视
        /// </summary>
        Dynamic,
        /// <summary>
        /// 其他类型
        /// </summary>
        Other,
        /// <summary>
        /// 普通颜色
        /// </summary>
        Normal,
    };
}
