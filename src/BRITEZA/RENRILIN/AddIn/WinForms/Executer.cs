using System.Xml.Serialization;

namespace BRITEZA.RENRILIN.AddIn.WinForms
{
    /// <summary>
    /// Configuration of the background executers AddInController.Load starts.
    /// </summary>
    public class Executer
    {
        [XmlElement("Item")]
        public ExecuterItem[] Item { get; set; }
    }

    public class ExecuterItem
    {
        /// <summary>
        /// "file.dll,Namespace.Type" of a class implementing IExecuter.
        /// </summary>
        [XmlAttribute]
        public string PersistString { get; set; }
    }
}
