namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 行业资金流向窗口（命令 MarketFunsFlow）：显示 HYZJLX 的行业资金流向图。
    /// </summary>
    public class ZJLXView : HYZJLXView
    {
        public ZJLXView()
        {
            this.Text = "行业资金流向";
        }
    }
}
