/*
 * GuideItem holds the settings of one guide line: its formula data, line type, color, visibility,
 * a flag and a begin index. SaveToXML turns the formula name, parameters, color and line type into
 * a single element named after the class, and LoadFromXML reads that element back into the same
 * instance. Flag, ItemVisible and BeginIndex are not saved, so a round trip keeps their current
 * values. Equals compares every property except BeginIndex.
 */
using System;

namespace BRITEZA.XTrend.Data
{
    public class GuideItem
    {
        public GuideLineType LineType
        {
            get
            {
                return this.lineType;
            }
            set
            {
                this.lineType = value;
            }
        }
        /// <summary>
        /// Empty is written by SaveToXML as ARGB 0, and loading that gives FromArgb(0), not Empty.
        /// </summary>
        private System.Drawing.Color color = System.Drawing.Color.Empty;//缺省
        public System.Drawing.Color Color
        {
            get
            {
                return this.color;
            }
            set
            {
                this.color = value;
            }
        }

        /// <summary>
        /// This default stays in place when loaded XML has no LineType attribute.
        /// </summary>
        private GuideLineType lineType = GuideLineType.FlexLine;//缺省
        /// <summary>
        /// The instance is created once and the property has no setter, so callers and LoadFromXML
        /// change this object in place.
        /// </summary>
        private FormulaData formulaData = new FormulaData();
        public FormulaData FormulaData
        {
            get
            {
                return this.formulaData;
            }
        }
        private bool flag = false;
        public bool Flag
        {
            get
            {
                return this.flag;
            }
            set
            {
                this.flag = value;
            }
        }

        /// <summary>
        /// BeginIndex is neither saved to XML nor compared in Equals.
        /// </summary>
        private GuideBeginIndex beginIndex;
        public GuideBeginIndex BeginIndex
        {
            get
            {
                return beginIndex;
            }
            set
            {
                beginIndex = value;
            }
        }

        private bool itemVisible = true;
        public bool ItemVisible
        {
            get
            {
                return this.itemVisible;
            }
            set
            {
                this.itemVisible = value;
            }
        }

        /// <summary>
        /// This writes one element with Name, FormulaName, Parameters, Color as an ARGB integer,
        /// and LineType as its enum name. LoadFromXML reads the same attribute names.
        /// </summary>
        public string SaveToXML()
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            Type t = typeof(GuideItem);
            // The element name comes from the class name, which is the same lookup that
            // LoadFromXML uses, so both sides must agree on it.
            System.Xml.XmlNode rootNode = doc.CreateNode(System.Xml.XmlNodeType.Element, t.Name, null);
            System.Xml.XmlAttribute attr = doc.CreateAttribute("Name");
            attr.Value = this.FormulaData.Name;
            rootNode.Attributes.Append(attr);
            attr = doc.CreateAttribute("FormulaName");
            attr.Value = this.FormulaData.FormulaName;
            rootNode.Attributes.Append(attr);
            attr = doc.CreateAttribute("Parameters");
            attr.Value = this.FormulaData.ParametersToString();
            rootNode.Attributes.Append(attr);
            attr = doc.CreateAttribute("Color");
            // ToArgb packs alpha, red, green and blue into one signed int; for example, opaque red
            // is written as -65536.
            attr.Value = string.Format("{0}", Color.ToArgb());
            rootNode.Attributes.Append(attr);
            attr = doc.CreateAttribute("LineType");
            // Formatting the enum gives its member name, for example FlexLine.
            attr.Value = string.Format("{0}", LineType);
            rootNode.Attributes.Append(attr);
            // The node is never appended to the document, so the result is just the element text
            // with no XML declaration.
            return rootNode.OuterXml;
        }
        public void LoadFromXML(string xml)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // With no resolver, external entities and DTDs referenced by the stored XML are not
            // fetched while loading.
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            Type t = typeof(GuideItem);
            // Only a root element with this exact name matches, and XML with another root loads
            // nothing and raises no error.
            System.Xml.XmlNode itemNode = doc.SelectSingleNode(t.Name);
            if (itemNode != null)
            {
                // Each attribute is optional, and a missing one keeps the current value. A
                // malformed Color or an unknown LineType throws instead.
                System.Xml.XmlAttribute attr = itemNode.Attributes["Name"];
                if (attr != null)
                {
                    this.FormulaData.Name = attr.Value;
                }
                attr = itemNode.Attributes["FormulaName"];
                if (attr != null)
                {
                    this.FormulaData.FormulaName = attr.Value;
                }
                attr = itemNode.Attributes["Parameters"];
                if (attr != null)
                {
                    this.FormulaData.LoadParameters(attr.Value);
                }
                attr = itemNode.Attributes["Color"];
                if (attr != null)
                {
                    // Trim lets whitespace around the stored number pass.
                    this.Color = System.Drawing.Color.FromArgb(int.Parse(attr.Value.Trim()));
                }
                attr = itemNode.Attributes["LineType"];
                if (attr != null)
                {
                    // Parsing ignores case, and Enum.Parse also accepts a numeric string.
                    this.LineType = (GuideLineType)Enum.Parse(typeof(GuideLineType), attr.Value, true);
                }
            }
        }
        public override bool Equals(object obj)
        {
            // A null or any other type returns false, and a subclass instance passes the type
            // test.
            if (obj is GuideItem)
            {
                GuideItem item = obj as GuideItem;
                if (item.Color != this.Color)
                {
                    return false;
                }
                if (item.Flag != this.Flag)
                {
                    return false;
                }
                // FormulaData decides its own equality here.
                if (!item.FormulaData.Equals(this.FormulaData))
                {
                    return false;
                }
                if (item.ItemVisible != this.ItemVisible)
                {
                    return false;
                }
                if (item.LineType != this.LineType)
                {
                    return false;
                }
                return true;
            }
            return false;
        }
    }
}
