using System.Xml.Serialization;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 右键菜单映射（VelneMex.resx 中以视图全名为键的 XML）
    /// </summary>
    [XmlRoot("ContextMenuStripMap")]
    public class ContextMenuStripMap
    {
        /// <summary>
        /// 菜单项
        /// </summary>
        [XmlElement("Mapping")]
        public Mapping[] Mapping;
    }

    /// <summary>
    /// 一个菜单项：文字、命令名（命令全名为 "站点.命令名"），可有子项
    /// </summary>
    public class Mapping
    {
        [XmlAttribute("Label")]
        public string Label;

        [XmlAttribute("CommandName")]
        public string CommandName;

        /// <summary>
        /// 子项所在的站点名
        /// </summary>
        [XmlAttribute("Site")]
        public string Site;

        [XmlElement("Mapping")]
        public Mapping[] Items;
    }
}
