using System.Xml.Serialization;

namespace BRITEZA.RENRILIN.AddIn.WinForms
{
    /// <summary>
    /// Configuration of several tool strips: AddInController.CreateToolStrip makes one strip per
    /// item, with the item in its Tag for the caller's load action.
    /// </summary>
    public class ToolStripBox
    {
        [XmlElement("Item")]
        public ToolStripBoxItem[] Item { get; set; }
    }

    /// <summary>
    /// One strip of the box, configured as LoadToolStrip reads it.
    /// </summary>
    public class ToolStripBoxItem : ToolStripObject
    {
    }
}
