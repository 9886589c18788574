using System.ComponentModel;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;
    #region 事件委托代理
    /// <summary>
    /// 选择改变委托代理
    /// </summary>
    /// <param name="sender">事件发生对象</param>
    /// <param name="item">改变项目名称</param>
    public delegate void GuideItemChanged(object sender, string item);

    /// <summary>
    /// K线半压半涨跌状态
    /// </summary>
    public enum KSplitStatus
    {
        /// <summary>
        /// 不使用
        /// </summary>
        None,
        /// <summary>
        /// 上半部分涨跌
        /// </summary>
        A,
        /// <summary>
        /// 下半部分涨跌
        /// </summary>
        B,
    }
    /// <summary>
    /// K线类型选择
    /// </summary>
    public enum KLineType
    {
        /// <summary>
        /// 蜡烛线
        /// </summary>
        Candletick,
        /// <summary>
        /// 美国线
        /// </summary>
        America,
        /// <summary>
        /// 走势图
        /// </summary>
        Trend,

        // K线界面（KLineCombine、KLineTopViewCombine）用的叫法
        Candlestick = Candletick,
        Post = Candletick,
        US = America,
    }
    /// <summary>
    /// 描点形状
    /// </summary>
    public enum OXStatus
    {
        /// <summary>
        /// 下拉
        /// </summary>
        Down = 0,
        /// <summary>
        /// 上弹
        /// </summary>
        Up = 1,
    }
    /// <summary>
    /// 分析/交易方向
    /// </summary>
    public enum Orientation
    {
        /// <summary>
        /// 走势图
        /// </summary>
        Top = 0,
        /// <summary>
        /// 成交榜
        /// </summary>
        Bottom = 1,
        /// <summary>
        /// 竖排（工具栏靠右）
        /// </summary>
        East = 2,
        /// <summary>
        /// 横排（同 Top）
        /// </summary>
        Horizontal = Top,
    }
    /// <summary>
    /// 类别显示模式
    /// </summary>
    public enum MarqueeMode
    {
        /// <summary>
        /// 系统
        /// </summary>
        SystemInfo,
        /// <summary>
        /// 自选
        /// </summary>
        UserStock,
    }
    /// <summary>
    /// 坐标类型
    /// </summary>
    public enum CoordinateType
    {
        /// <summary>
        /// 通常
        /// </summary>
        Common,
        /// <summary>
        /// 黄金分割
        /// </summary>
        GoldenSection,
        /// <summary>
        /// 百分比
        /// </summary>
        Percent,

        // K线界面（KLineCombine、KLineTopViewCombine）用的叫法
        Normal = Common,
        Generality = Common,
        Gold = GoldenSection,
        P618 = GoldenSection,
    }
    #endregion

    /// <summary>
    /// 功能分类
    /// </summary>
    public enum Category
    {
        /// <summary>
        /// 行情
        /// </summary>
        Market,
        /// <summary>
        /// 财情
        /// </summary>
        Finance,
        /// <summary>
        /// 历史资料
        /// </summary>
        History,
    }
    /// <summary>
    /// 价格细分
    /// </summary>
    public enum Price
    {
        /// <summary>
        /// 股票
        /// </summary>
        股票,
        /// <summary>
        /// 基金
        /// </summary>
        基金,
        /// <summary>
        /// 指数
        /// </summary>
        指数,
    }
}
