namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 涨停力神（命令 QWZTLS）：QWSortView 的样式 6，涨幅居前个股的主力资金，只看今日。
    /// </summary>
    public class ZTLSView : QWSortView
    {
        public ZTLSView()
        {
            SetStyle(6);
            SetIsSelHis(false);
        }
    }
}
