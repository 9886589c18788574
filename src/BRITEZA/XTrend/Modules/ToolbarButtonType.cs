namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 资金净流入界面工具条按钮的次序：0 行业，1 个股
    /// </summary>
    public enum ToolbarButtonType
    {
        行业 = 0,
        个股 = 1
    }
}
