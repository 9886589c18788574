using System.Xml.Serialization;

namespace BRITEZA.RENRILIN.AddIn.WinForms
{
    /// <summary>
    /// Configuration of one tool strip that AddInController.LoadToolStrip fills with add-in items.
    /// </summary>
    public class ToolStripObject
    {
        /// <summary>
        /// Image name handed to the caller's image getter.
        /// </summary>
        [XmlAttribute]
        public string BackgroundImage { get; set; }

        /// <summary>
        /// KnownColor names.
        /// </summary>
        [XmlAttribute]
        public string BackColor { get; set; }

        [XmlAttribute]
        public string ForeColor { get; set; }

        [XmlElement("Item")]
        public ToolStripObjectItem[] Item { get; set; }
    }

    public class ToolStripObjectItem
    {
        /// <summary>
        /// "file.dll,Namespace.Type Prop=value;Prop=value".
        /// </summary>
        [XmlAttribute]
        public string PersistString { get; set; }

        /// <summary>
        /// The type is an [AddInPart] control hosted on the strip rather than an
        /// [AddInToolStripItem] item.
        /// </summary>
        [XmlAttribute]
        public bool ControlHost { get; set; }

        [XmlAttribute]
        public bool RightAlignment { get; set; }
    }
}
