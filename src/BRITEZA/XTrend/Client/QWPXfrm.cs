namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 快赢排序（命令 QWSort）：QWSortView 的样式 1，主力资金净流入，可看历史统计。
    /// </summary>
    public class QWPXfrm : QWSortView
    {
    }
}
