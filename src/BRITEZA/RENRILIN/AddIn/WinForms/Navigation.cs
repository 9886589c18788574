using System.Xml.Serialization;

namespace BRITEZA.RENRILIN.AddIn.WinForms
{
    /// <summary>
    /// Configuration of the main menu that AddInController.CreateMenu builds.
    /// </summary>
    public class Navigation
    {
        [XmlAttribute]
        public string BackgroundImage { get; set; }

        [XmlAttribute]
        public string BackColor { get; set; }

        [XmlAttribute]
        public string ForeColor { get; set; }

        [XmlElement("Item")]
        public NavigationItem[] Item { get; set; }
    }

    public class NavigationItem
    {
        /// <summary>
        /// Menu text; "-" makes a separator.
        /// </summary>
        [XmlAttribute]
        public string Label { get; set; }

        /// <summary>
        /// 1: a WorkItem command; 2 and 4: the shared click handler with the name (4: "name$label")
        /// in Tag; 3: an item made by the caller from CommandName.
        /// </summary>
        [XmlAttribute]
        public int CommandType { get; set; }

        [XmlAttribute]
        public string CommandName { get; set; }

        /// <summary>
        /// Keys names joined by '+', for example "Control+Shift+S".
        /// </summary>
        [XmlAttribute]
        public string ShortcutKeys { get; set; }

        /// <summary>
        /// The submenu.
        /// </summary>
        [XmlElement("Item")]
        public NavigationItem[] Item { get; set; }
    }
}
