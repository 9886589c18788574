namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 监测排序（命令 JCSort）：QWSortView 的样式 4，按资金监测值排名，只看今日。
    /// </summary>
    public class QWJCView : QWSortView
    {
        public QWJCView()
        {
            SetStyle(4);
            SetIsSelHis(false);
        }
    }
}
