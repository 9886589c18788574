namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 审盘分析（命令 QWMRSPFX）：QWSortView 的样式 8，个股的当日主力资金统计，只看今日。
    /// </summary>
    public class QWSPFX : QWSortView
    {
        public QWSPFX()
        {
            SetStyle(8);
            SetIsSelHis(false);
        }
    }
}
