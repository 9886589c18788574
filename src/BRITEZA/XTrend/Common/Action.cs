namespace BRITEZA.XTrend.Common
{
    /// <summary>
    /// 无参数无返回值的委托（Utility.ExecuteAsync 的后台动作与完成动作）
    /// </summary>
    public delegate void Action();
}
