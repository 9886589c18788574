/*
 * Stores and restores guide settings in GuideParameters.xml next to the executable. The file holds
 * a Data root with one GuideName element per guide type name (its GuideName attribute holds the
 * name); settings go in child elements named after that same type name. SaveToXML writes the guide
 * currently held in GuideSettingControl.G, LoadFromXML builds a fresh guide by reflection and
 * overlays the saved attributes, IsLock reports whether saved settings exist, and DeleteData
 * removes them. Each method reopens and rereads the file through FileName, so no XML state is kept
 * between calls.
 */
using System;
using System.Collections.Generic;
using BRITEZA.XTrend.Data;

using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    public  class GuideDataConfig
    {
        //用于将字符串转成线性图
        private Dictionary<string, GuideLineType> lineTypes = LineTypeControl.LineTypes;

        private Guide guide;
        public static string guideName;
        /// <summary>
        /// Each read creates the file if it is missing, so every caller can Load it without
        /// checking first.
        /// </summary>
        public string FileName
        {
            get
            {
                string fileName = Path.Combine(Application.StartupPath, "GuideParameters.xml");

                if (!File.Exists(fileName))
                {
                    //创建
                    using (FileStream fs = File.Create(fileName))
                    {
                        fs.Close();
                    }
                    XmlDocument doc = new XmlDocument();

                    // A freshly created XmlDocument has no nodes, so this branch is taken and the
                    // new file gets an empty Data root.
                    if (doc.SelectSingleNode("Data")==null)
                    {
                        doc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><Data></Data>");
                        doc.Save(fileName);
                    }
                   
                }

                return fileName;
            }
        }
        /// <summary>
        /// SaveToXML and LoadFromXML do not use this property; saving reads GuideSettingControl.G.
        /// </summary>
        public Guide Guide
        {
            get { return guide; }
            set { guide = value; }
        }

        /// <summary>
        /// True when the guide's GuideName group holds at least one child element named typeName,
        /// that is, when settings were saved for it.
        /// </summary>
        public bool IsLock(string typeName)
        {
            bool isLock = false;
            //获得当前XML文件，用于判断要删除的dataname是否存在
            XmlDocument doc = new XmlDocument();
            doc.Load(FileName);

            XmlNode root = doc.DocumentElement;
            // Selects the GuideName element under Data whose GuideName attribute equals typeName,
            // e.g. Data/GuideName[attribute::GuideName='X'] for "X".
            string xPath1 = string.Format("Data/GuideName[attribute::GuideName" + "='" + "{0}" + "']", typeName);
            XmlNode node1 = doc.SelectSingleNode(xPath1);
            if (node1 != null)
            {
                XmlNodeList nodeList = node1.ChildNodes;
                foreach (XmlNode node in nodeList)
                {
                    if (typeName == node.Name)
                    {

                        isLock = true;

                    }
                }
            }

            return isLock;

        }

        /// <summary>
        /// Removes every saved settings element for typeName and, if that leaves the group empty,
        /// the group itself; the file is written only when the group exists.
        /// </summary>
        public void DeleteData(string typeName)
        {
            //为了用户删除的美感，关联删除其父节点名称
            XmlDocument myDoc = new XmlDocument();
            myDoc.Load(FileName);

            string xPath = string.Format("Data");
            string xPath1 = string.Format("Data/GuideName[attribute::GuideName" + "='" + "{0}" + "']", typeName);
            XmlNode doc1 = myDoc.SelectSingleNode(xPath1);
            XmlNode doc = myDoc.SelectSingleNode(xPath);
            XmlNode node1 = myDoc.SelectSingleNode(xPath1);
            if (node1 != null)
            {
                XmlNodeList nodeList = node1.ChildNodes;
                // ChildNodes is a live list that shrinks on each removal, so walking from the end
                // keeps the remaining indices valid.
                for (int j = nodeList.Count - 1; j >= 0; j--)
                {
                    XmlNode node = nodeList[j];
                    if (typeName == node.Name)
                    {
                        doc1.RemoveChild(node);
                    }
                }
                // Because the list is live, this count reflects the removals just made; a group
                // that also holds children with other names is kept.
                if (nodeList.Count == 0)
                {
                    doc.RemoveChild(doc1);
                }

                myDoc.Save(FileName);//保存到xml    
            }

        }

 
        /// <summary>
        /// 保存所选公式的当前参数
        /// </summary>
        /// <param name="typeName"></param>
        public void SaveToXML(string typeName)
        {
            // Saves the guide last set through GuideSettingControl.G, not the Guide property, so
            // whatever the settings control last showed is what gets written.
            Guide guide = GuideSettingControl.G;
            XmlDocument doc = new XmlDocument();
            Type type = typeof(GuideItem);
            doc.Load(FileName);

            string xPath1 = string.Format("Data/GuideName[attribute::GuideName" + "='" + "{0}" + "']", typeName);
            XmlNode xmlNode = doc.SelectSingleNode(xPath1);
            // Creates the group on first save and selects it again with the same XPath so xmlNode
            // points at the inserted element.
            if (xmlNode==null)
            {
                XmlElement newXmlElement = doc.CreateElement("GuideName");
                newXmlElement.SetAttribute("GuideName", typeName);
                doc.DocumentElement.AppendChild(newXmlElement);
                xmlNode = doc.SelectSingleNode(xPath1);
            }


            // Per-item attributes carry the item index as a suffix (FormulaName0, Parameters0,
            // Color0, FormulaName1, …) so LoadFromXML can match them back by position.
            XmlNode node = doc.CreateNode(XmlNodeType.Element, typeName, null);
            XmlAttribute attribute = null;
            if (guide != null)
            {
                //逐一保存辅助线中item的参数
                for (int i = 0; i < guide.Items.Count; i++)
                {
                    attribute = doc.CreateAttribute("FormulaName" + i);
                    attribute.Value = guide.Items[i].FormulaData.Name;
                    node.Attributes.Append(attribute);

                    attribute = doc.CreateAttribute("Parameters" + i);
                    attribute.Value = guide.Items[i].FormulaData.ParametersToString();
                    node.Attributes.Append(attribute);
                    node.Attributes.Append(attribute);


                    attribute = doc.CreateAttribute("Color" + i);
                    // Colour is stored as its signed ARGB integer in decimal, e.g. opaque red
                    // becomes "-65536", which LoadFromXML turns back with int.Parse and
                    // Color.FromArgb.
                    attribute.Value = string.Format("{0}",guide.Items[i].Color.ToArgb());
                    node.Attributes.Append(attribute);
                }

                //保存辅助线公式的参数
                attribute = doc.CreateAttribute("params");
                attribute.Value = guide.ParametersToString();

                node.Attributes.Append(attribute);

                attribute = doc.CreateAttribute("Remark");
                attribute.Value = guide.Remark;
                node.Attributes.Append(attribute);

                attribute = doc.CreateAttribute("Description");
                attribute.Value = guide.Description;
                node.Attributes.Append(attribute);

                
            }
            // When G is null an element with no attributes is still appended, so IsLock will
            // report the type as saved.
            if (xmlNode!=null)
            {
                xmlNode.AppendChild(node);
            }
            

            doc.Save(FileName);
        }


        /// <summary>
        /// 从xml中取辅助性名称下参数
        /// </summary>
        /// <param name="typeName"></param>
        /// <returns></returns>
        public Guide LoadFromXML(string typeName)
        {
            Guide guide = typeof(Guide).Assembly.CreateInstance(typeName) as Guide;
            Guide g = typeof(Guide).Assembly.CreateInstance(typeName) as Guide;
            XmlDocument doc = new XmlDocument();
            doc.Load(FileName);

            string xPath = string.Format("Data/GuideName[attribute::GuideName" + "='" +"{0}"+"']",typeName);
            XmlNode node = doc.SelectSingleNode(xPath);
            if (node != null)
            {
                XmlNodeList nodeList = node.ChildNodes;
                foreach (XmlNode node1 in nodeList)
                {
                    // Every child named typeName is applied in document order, so values from a
                    // later element overwrite those of an earlier one.
                    if (typeName == node1.Name && g != null)
                    {
                        XmlAttribute attribute = node1.Attributes["params"];

                        // Missing or empty attributes are skipped, leaving the defaults from the
                        // new instance in place.
                        if (attribute != null)
                        {
                            if (attribute.Value != "")
                            {
                                g.LoadParameters(attribute.Value);
                            }
                        }
                        // The loop is bounded by the instance's own Items count, so saved
                        // attributes with higher indices are ignored.
                        for (int i = 0; i < g.Items.Count; i++)
                        {
                            attribute = node1.Attributes["Parameters" + i];
                            if (attribute != null)
                            {
                                if (attribute.Value!="")
                                {
                                  g.Items[i].FormulaData.LoadParameters(attribute.Value);
                                }
                            }
                            attribute = node1.Attributes["FormulaName" + i];
                            if (attribute != null)
                            {
                                g.Items[i].FormulaData.Name=attribute.Value ;  
                            }
                            // lineType attributes are applied only if present; an unknown value
                            // falls back to default(GuideLineType) in revertString.
                            attribute = node1.Attributes["lineType" + i];
                            if (attribute != null)
                            {
                                g.Items[i].LineType = revertString(attribute.Value);  
                            }

                            attribute = node1.Attributes["Color" + i];
                            if (attribute != null)
                            {

                                // A value that is not a decimal integer makes int.Parse throw
                                // FormatException and aborts the load.
                                g.Items[i].Color = System.Drawing.Color.FromArgb(int.Parse(attribute.Value.Trim()));
                            }
                        }
                        attribute = node1.Attributes["Remark"];
                        if (attribute != null)
                        {
                            g.Remark = attribute.Value;
                        }
                        attribute = node1.Attributes["Description"];
                        if (attribute != null)
                        {
                            g.Description = attribute.Value;
                        }


                    }
                }
            }

            return g;
        }


        //将GuideLineType转成需要的String
        public string revertGuideLineType(GuideLineType g)
        {
            string strResult=null;
            Dictionary<string, GuideLineType>.KeyCollection keys = lineTypes.Keys;

            foreach (string key in keys)
            {
                if (lineTypes[key] == g)
                {
                    strResult = key;
                    break;
                }
            }

            return strResult;

        }


        //将String转成需要的GuideLineType
        public GuideLineType revertString(string a)
        {
            string str = null;
            Dictionary<string, GuideLineType>.KeyCollection keys = lineTypes.Keys;

            foreach (string key in keys)
            {
                if (a == key)
                {
                    str = a;
                    break;
                }
            }

            if (str!=null)
            {
                return lineTypes[str];
            }

            return default(GuideLineType);
        }
    }
}
