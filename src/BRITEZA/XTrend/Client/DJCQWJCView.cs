namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 快赢监测（命令 QWJC）：QWSortView 的样式 5，快赢基础数据（10001）的排名，只看今日。
    /// </summary>
    public class DJCQWJCView : QWSortView
    {
        public DJCQWJCView()
        {
            SetStyle(5);
            SetIsSelHis(false);
        }
    }
}
