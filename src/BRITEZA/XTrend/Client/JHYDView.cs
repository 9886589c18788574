namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 聚合资金异动（命令 JHYDView）：QWSortView 的样式 7，主力净流入居前的个股，只看今日。
    /// </summary>
    public class JHYDView : QWSortView
    {
        public JHYDView()
        {
            SetStyle(7);
            SetIsSelHis(false);
        }
    }
}
