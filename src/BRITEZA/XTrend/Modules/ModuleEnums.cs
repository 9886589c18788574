/*
 * Enumerations shared by the module views: backup kinds, K-line download scope, navigation
 * targets, function keys and several drawing directions.
 */
namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 备份文件类型
    /// </summary>
    public enum BackupFileType
    {
        SelectStock = 0,
        DefineFormula = 1,
        Invest = 2,
        Personal = 3,
    }

    /// <summary>
    /// 下载K线类型
    /// </summary>
    public enum DownLoadKlineType
    {
        DayKline = 0,
        MinuteKline = 1,
        All = 2,
    }

    /// <summary>
    /// 页面跳转目标
    /// </summary>
    public enum FN
    {
        /// <summary>
        /// FN values are passed to JumpTo by the view above, for example FN.Real and FN.KLine.
        /// </summary>
        Real = 0,
        KLine = 1,
        QuoteBoard = 2,
        TradeTicker = 3,
        /// <summary>
        /// Guide below reuses KLine's value 1, so a switch cannot have separate cases for both.
        /// </summary>
        XStk = 4,
        /// <summary>
        /// 指标：显示在K线图上。
        /// </summary>
        Guide = KLine,
    }

    /// <summary>
    /// 功能键
    /// </summary>
    public enum Fn
    {
        /// <summary>
        /// Each member's value is its key number minus one; for example, F10 is 9.
        /// </summary>
        F1 = 0,
        F2 = 1,
        F3 = 2,
        F4 = 3,
        F5 = 4,
        F6 = 5,
        F7 = 6,
        F8 = 7,
        F9 = 8,
        F10 = 9,
        F11 = 10,
        F12 = 11,
    }

    /// <summary>
    /// 右键按钮类型
    /// </summary>
    public enum GameRightButtonType
    {
        System = 0,
        Personal = 1,
    }

    /// <summary>
    /// 引导级别
    /// </summary>
    public enum GuidLevel
    {
        /// <summary>
        /// Numbering starts at 1, so default(GuidLevel), which is 0, matches no named member;
        /// LineDirect does the same.
        /// </summary>
        gl_none = 1,
        gl_one = 2,
        gl_two = 3,
        gl_three = 4,
    }

    /// <summary>
    /// 线的方向
    /// </summary>
    public enum LineDirect
    {
        l_top = 1,
        l_bottom = 2,
    }

    /// <summary>
    /// 出点方向
    /// </summary>
    public enum OutPointDirect
    {
        p_left = 0,
        p_top = 1,
        p_right = 2,
        p_bottom = 3,
    }
}
