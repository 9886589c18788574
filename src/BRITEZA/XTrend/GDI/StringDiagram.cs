namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 绘制一个字符串。
    /// </summary>
    public class StringDiagram : StringDiagramBase<string>
    {
    }
}
