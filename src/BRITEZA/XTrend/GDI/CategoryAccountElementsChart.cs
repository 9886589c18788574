/*
 * A chart of CategoryAccountElements whose XYStatus passes straight through to its Diagram, so it
 * can share the K-line chart's data position.
 */
namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 账户数量图表：与K线图的数据位置对齐画 CategoryAccountElements。
    /// </summary>
    public class CategoryAccountElementsChart : JStyleChart<CategoryAccountElements>
    {
        /// <summary>
        /// 数据位置（取自K线图）。
        /// </summary>
        public XYStatus XYStatus
        {
            get { return Diagram.XYStatus; }
            set { Diagram.XYStatus = value; }
        }
    }
}
