namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 主力单排序（命令 ZLDSort）：QWSortView 的样式 2，主力单占比，可看历史统计。
    /// </summary>
    public class QWZLDPXfrm : QWSortView
    {
    }
}
