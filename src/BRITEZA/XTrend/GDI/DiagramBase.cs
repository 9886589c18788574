using System.Drawing.Drawing2D;
namespace BRITEZA.XTrend.GDI
    {
    /// <summary>
    /// 与图形绘制有关的对象。
    /// </summary>
    public abstract class DiagramBase : JObject {
    }
}
