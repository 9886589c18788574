using System.IO;
using System.Windows.Forms;
using System.Xml;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Common
{
    /// <summary>
    /// 按类型全名创建指标，并套用 GuideParameters.xml 中保存的参数（格式见 Modules.GuideDataConfig.SaveToXML：
    /// Data/GuideName[@GuideName=类型名] 下与类型名同名的元素，属性 params、Parameters{i}、FormulaName{i}、
    /// Color{i}、Remark、Description；有多个时依次套用，最后保存的为准）。
    /// </summary>
    public class xmlGuideLoad
    {
        /// <summary>
        /// 没有这种指标时为 null；没有保存的参数时为指标的默认参数
        /// </summary>
        public Guide LoadFromXML(string typeName)
        {
            Guide g = Guide.Create(typeName);
            string fileName = Path.Combine(Application.StartupPath, "GuideParameters.xml");
            if (g == null || !File.Exists(fileName)) return g;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(fileName);
            XmlNode node = doc.SelectSingleNode(string.Format("Data/GuideName[@GuideName='{0}']", typeName));
            if (node == null) return g;
            foreach (XmlNode saved in node.ChildNodes)
            {
                if (saved.Name != typeName) continue;
                XmlAttribute a = saved.Attributes["params"];
                if (a != null && a.Value != string.Empty) g.LoadParameters(a.Value);
                for (int i = 0; i < g.Items.Count; i++)
                {
                    a = saved.Attributes["Parameters" + i];
                    if (a != null && a.Value != string.Empty) g.Items[i].FormulaData.LoadParameters(a.Value);
                    a = saved.Attributes["FormulaName" + i];
                    if (a != null) g.Items[i].FormulaData.Name = a.Value;
                    a = saved.Attributes["Color" + i];
                    if (a != null) g.Items[i].Color = System.Drawing.Color.FromArgb(int.Parse(a.Value.Trim()));
                }
                a = saved.Attributes["Remark"];
                if (a != null) g.Remark = a.Value;
                a = saved.Attributes["Description"];
                if (a != null) g.Description = a.Value;
            }
            return g;
        }
    }
}
