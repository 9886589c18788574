namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 权重资金流向窗口（命令 QZFunsFlow）：显示 HYZJLX 的权重股资金流向图。
    /// </summary>
    public class ZZJLXView : HYZJLXView
    {
        public ZZJLXView()
        {
            this.Text = "权重资金流向";
        }
    }
}
