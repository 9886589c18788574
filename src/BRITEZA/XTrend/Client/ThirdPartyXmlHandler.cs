/*
 * Keeps a list of external programs in an XML file beside the executable, one program element per
 * entry under a Programs root, each holding name, url and argument children. Every method loads
 * the file again, works on its own XmlDocument and saves back to disk, so no state is kept in
 * memory between calls. The name child is the key used to find, reject duplicates, edit and
 * delete. Only GetProgramsFromXml creates the file when it is missing, so it has to run before the
 * other methods on a fresh install, because they load the file straight away.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

using System.IO;

namespace BRITEZA.XTrend.Client
{
    public static class ThirdPartyXmlHandler
    {

        /// <summary>
        /// The path is fixed once from the application base directory, so every method reads and
        /// writes the same file.
        /// </summary>
        public static string filePath = AppDomain.CurrentDomain.BaseDirectory + "ThirdPartyValue.xml";

        /// <summary>
        /// Returns false after showing a message box when an entry with the same name already
        /// exists; otherwise it appends the entry, saves and returns true.
        /// </summary>
        public static bool AddElementToXML(ProgramDetailInfo info)
        {
            XmlDocument myXmlDoc = new XmlDocument();
            myXmlDoc.XmlResolver = null;
            myXmlDoc.Load(filePath);
            XmlNode father = myXmlDoc.SelectSingleNode("Programs");
            XmlNodeList elmRoot = father.ChildNodes;
            if (elmRoot.Count > 0)
            {
                foreach (XmlNode node in elmRoot)
                {
                    // The comparison is ordinal and case-sensitive, so "Tool" and "tool" count as
                    // two different programs.
                    if (node["name"].InnerText == info.Name)
                    {
                        MessageBox.Show("名称为" + info.Name + "的外部程序已经存在");
                        return false;
                    }
                }
            }
            XmlElement newProgramElement = myXmlDoc.CreateElement("program");
            XmlElement newName = myXmlDoc.CreateElement("name");
            newName.InnerText = info.Name;
            XmlElement newUrl = myXmlDoc.CreateElement("url");
            newUrl.InnerText = info.Path;
            XmlElement newArgument = myXmlDoc.CreateElement("argument"); 
            newArgument.InnerText = info.Argument;
            // The children are appended in the same order that GetProgramsFromXml reads them back:
            // name, url, argument.
            newProgramElement.AppendChild(newName);
            newProgramElement.AppendChild(newUrl);
            newProgramElement.AppendChild(newArgument);
            father.AppendChild(newProgramElement);
            myXmlDoc.Save(filePath);
            return true;
        }

        /// <summary>
        /// Returns an empty ProgramDetailInfo rather than null when no entry matches, so callers
        /// tell "not found" apart by its unset fields.
        /// </summary>
        public static ProgramDetailInfo GetElementFromXMLByProgramName(string name)
        {
            ProgramDetailInfo info = new ProgramDetailInfo();
            XmlDocument myXmlDoc = new XmlDocument();
            myXmlDoc.XmlResolver = null;
            myXmlDoc.Load(filePath);
            XmlNode father = myXmlDoc.SelectSingleNode("Programs");
            XmlNodeList elmRoot = father.ChildNodes;
            if (elmRoot.Count > 0)
            {
                foreach (XmlNode node in elmRoot)
                {
                    // The loop does not stop at a match, so if several entries share the name, the
                    // last one in the file decides the result.
                    if (node["name"].InnerText == name)
                    {
                        info.Name = node["name"].InnerText;
                        info.Path = node["url"].InnerText;
                        info.Argument = node["argument"].InnerText;
                    }
                }
            }
            return info;
        }

        /// <summary>
        /// Removes only the first matching entry and saves only when something was removed.
        /// </summary>
        public static void DeleteFromXmlByName(string name)
        {
            XmlDocument myXmlDoc = new XmlDocument();
            myXmlDoc.XmlResolver = null;
            myXmlDoc.Load(filePath);
            XmlNode father = myXmlDoc.SelectSingleNode("Programs");
            XmlNodeList elmRoot = father.ChildNodes;
            if (elmRoot.Count > 0)
            {
                foreach (XmlNode node in elmRoot)
                {
                    if (node["name"].InnerText == name)
                    {
                        // ChildNodes is a live list, so the break right after removal stops the
                        // enumeration before it runs over the changed collection.
                        father.RemoveChild(node);
                        myXmlDoc.Save(filePath);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Matches by info.Name, so an entry can have its url and argument changed but not its
        /// name; it saves and returns true even when nothing matched.
        /// </summary>
        public static bool EditElementToXML(ProgramDetailInfo info)
        {

            XmlDocument myXmlDoc = new XmlDocument();
            myXmlDoc.XmlResolver = null;
            myXmlDoc.Load(filePath);
            XmlNode father = myXmlDoc.SelectSingleNode("Programs");
            XmlNodeList elmRoot = father.ChildNodes;
            if (elmRoot.Count > 0)
            {
                foreach (XmlNode node in elmRoot)
                {
                    if (node["name"].InnerText == info.Name)
                    {
                        node["name"].InnerText = info.Name;
                        node["url"].InnerText = info.Path;
                        node["argument"].InnerText = info.Argument;
                    }
                }
            }
            myXmlDoc.Save(filePath);
            return true;
        }

        public static List<ProgramDetailInfo> GetProgramsFromXml()
        {
            List<ProgramDetailInfo> programs = new List<ProgramDetailInfo>();


            XmlDocument myDoc = new XmlDocument();
            myDoc.XmlResolver = null;
            // On first use it writes an XML declaration and an empty Programs root.
            if (!File.Exists(filePath))
            {
                XmlNode node = myDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
                myDoc.AppendChild(node);
                
                XmlElement root = myDoc.CreateElement("", "Programs", "");
                myDoc.AppendChild(root);
                myDoc.Save(filePath);
            }
            myDoc.Load(filePath);
            XmlNode xn = myDoc.SelectSingleNode("Programs");
            XmlNodeList xnl = xn.ChildNodes;
            if (xnl.Count > 0)
            {
                // Each child must have name, url and argument elements, or the indexer returns
                // null and reading InnerText throws.
                foreach (XmlNode xnf in xnl)
                {
                    ProgramDetailInfo program = new ProgramDetailInfo();
                    program.Name = xnf["name"].InnerText;
                    program.Path = xnf["url"].InnerText;
                    program.Argument = xnf["argument"].InnerText;
                    programs.Add(program);
                }
            }
            return programs;
        }
    }
}
