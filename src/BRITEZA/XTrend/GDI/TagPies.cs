/*
 * Pie chart whose slices are TagPie, so each slice draws a percentage label; Font sets the shared
 * slice's label font.
 */
using System.Drawing     ;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 带有标签的饼图。
    /// </summary>
    public class TagPies<T> : Pies<TagPie,T> where T : PartItem
    {
        /// <summary>
        /// 绘制大小比例的字体。
        /// </summary>
        public Font Font
        {
            set { Pie.Font = value; }
            get { return Pie.Font; }
        }
    }

    public class TagPies : TagPies<PartItem>{
        
    }
}
