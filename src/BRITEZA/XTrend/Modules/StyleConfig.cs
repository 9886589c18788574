/*
 * Keeps the program's named colour-and-font schemes in one XML file beside the executable, reading
 * it and rewriting it on demand. Every public method gets the path through StyleFileName, which
 * rebuilds the file with five built-in schemes when it is missing. Each method then loads the
 * whole file into a fresh XmlDocument and works on the Scheme children of the ColorScheme root;
 * methods that change anything save the whole document back. No state is kept between calls, so
 * each call sees the file as it was last saved. SelectScheme is the shared lookup by name, and the
 * active scheme is marked by a current attribute on its Scheme element.
 */
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 样式配置类，静态类，管理系统中的样式
    /// </summary>
    public sealed class StyleConfig
    {
        /// <summary>
        /// 配色方案文件路径
        /// </summary>
        private static string StyleFileName
        {
            // Evaluated on every access, so each load or save checks again that the file exists.
            // An existing file is returned as it is, without checking its contents; only a missing
            // file is rebuilt.
            get 
            {
                // Application.StartupPath is the folder of the executable, so the scheme file sits
                // next to the program.
                string styleFileName = Path.Combine(Application.StartupPath, "ColorScheme.xml");

                //恢复颜色方案文件，用户将方案文件删除，重新创建，并且写入默认配色方案
                if (!File.Exists(styleFileName))
                {
                    
                    // File.Create leaves an empty file. The stream is closed at once so that the
                    // handle is released before XmlDocument.Save below writes to the same path.
                    System.IO.FileStream fs = File.Create(styleFileName);
                    fs.Close();

                    // Default content is five Scheme elements, each holding a JStyle with JColor
                    // (named colours as A/R/G/B attributes plus seven DefineColors), JFont (name,
                    // size and style) and JOther (single Value attributes). Only the first scheme
                    // is marked current='true', so a rebuilt file starts with it active. These
                    // five names are the ones StyleManage treats as built-in.
                    string strLoadScheme = @"<?xml version='1.0' encoding='utf-8'?>
                                    <ColorScheme>
                                      <Scheme name='缺省' current = 'true'>
                                        <JStyle>
                                          <JColor>
                                            <BackColor A='255' R='0' G='0' B='0' />
                                            <ForeColor A='255' R='125' G='12' B='12' />
                                            <ShadowColor A='255' R='86' G='84' B='84' />
                                            <TagColor A='255' R='255' G='255' B='255' />
                                            <UpColor A='255' R='255' G='59' B='60' />
                                            <DownColor A='255' R='50' G='205' B='50' />
                                            <KDownColor A='255' R='20' G='248' B='248' />
                                            <EqualColor A='255' R='255' G='255' B='255' />
                                            <VolumnColor A='255' R='255' G='255' B='0' />
                                            <OtherColor A='255' R='0' G='255' B='255' />
                                            <FlagColor A='255' R='50' G='205' B='50' />
                                            <HotColor A='255' R='33' G='20' B='132' />
                                            <TitleColor A='255' R='255' G='255' B='0' />
                                            <DefineColors>
                                              <Color A='255' R='255' G='255' B='0' />
                                              <Color A='255' R='238' G='130' B='238' />
                                              <Color A='255' R='50' G='205' B='50' />
                                              <Color A='255' R='0' G='0' B='255' />
                                              <Color A='255' R='255' G='165' B='0' />
                                              <Color A='255' R='0' G='128' B='128' />
                                              <Color A='255' R='64' G='224' B='208' />
                                            </DefineColors>
                                          </JColor>
                                          <JFont>
                                            <DefaultFont Name='宋体' Size='9' Style='Regular' />
                                            <TitleFont Name='Microsoft Sans Serif' Size='12' Style='Bold' />
                                            <ReportFont Name='Microsoft Sans Serif' Size='11' Style='Regular' />
                                            <InfoFont Name='宋体' Size='9' Style='Regular' />
                                          </JFont>
                                          <JOther>
                                            <RowHeight Value='16' />
                                            <ReportRowHeight Value='20' />
                                            <TextSpace Value='2' />
                                            <Space Value='60' />
                                            <Decimals Value='2' />
                                          </JOther>
                                        </JStyle>
                                      </Scheme>  
                                      <Scheme name='黑色经典' current = 'false'>
                                        <JStyle>
                                          <JColor>
                                            <BackColor A='255' R='0' G='0' B='0' />
                                            <ForeColor A='255' R='192' G='0' B='0' />
                                            <ShadowColor A='255' R='86' G='84' B='84' />
                                            <TagColor A='255' R='255' G='255' B='255' />
                                            <UpColor A='255' R='255' G='0' B='0' />
                                            <DownColor A='255' R='50' G='205' B='50' />
                                            <KDownColor A='255' R='0' G='255' B='255' />
                                            <EqualColor A='255' R='255' G='255' B='255' />
                                            <VolumnColor A='255' R='255' G='255' B='0' />
                                            <OtherColor A='255' R='0' G='255' B='255' />
                                            <FlagColor A='255' R='50' G='205' B='50' />
                                            <HotColor A='255' R='0' G='0' B='192' />
                                            <TitleColor A='255' R='255' G='255' B='0' />
                                            <DefineColors>
                                              <Color A='255' R='255' G='255' B='0' />
                                              <Color A='255' R='238' G='130' B='238' />
                                              <Color A='255' R='50' G='205' B='50' />
                                              <Color A='255' R='0' G='0' B='255' />
                                              <Color A='255' R='255' G='165' B='0' />
                                              <Color A='255' R='0' G='128' B='128' />
                                              <Color A='255' R='64' G='224' B='208' />
                                            </DefineColors>
                                          </JColor>
                                          <JFont>
                                            <DefaultFont Name='宋体' Size='9' Style='Regular' />
                                            <TitleFont Name='Microsoft Sans Serif' Size='12' Style='Bold' />
                                            <ReportFont Name='Microsoft Sans Serif' Size='9.75' Style='Bold' />
                                            <InfoFont Name='宋体' Size='10.5' Style='Regular' />
                                          </JFont>
                                          <JOther>
                                            <RowHeight Value='16' />
                                            <ReportRowHeight Value='20' />
                                            <TextSpace Value='2' />
                                            <Space Value='60' />
                                            <Decimals Value='2' />
                                          </JOther>
                                        </JStyle>
                                      </Scheme>
                                      <Scheme name='紫色浪漫' current = 'false'>
                                        <JStyle>
                                          <JColor>
                                            <BackColor A='255' R='33' G='0' B='50' />
                                            <ForeColor A='255' R='128' G='0' B='128' />
                                            <ShadowColor A='255' R='165' G='42' B='42' />
                                            <TagColor A='255' R='255' G='255' B='255' />
                                            <UpColor A='255' R='255' G='20' B='147' />
                                            <DownColor A='255' R='71' G='226' B='28' />
                                            <KDownColor A='255' R='64' G='224' B='208' />
                                            <EqualColor A='255' R='255' G='165' B='0' />
                                            <VolumnColor A='255' R='255' G='255' B='0' />
                                            <OtherColor A='255' R='0' G='191' B='255' />
                                            <FlagColor A='255' R='124' G='252' B='0' />
                                            <HotColor A='255' R='0' G='0' B='205' />
                                            <TitleColor A='255' R='255' G='255' B='0' />
                                            <DefineColors>
                                              <Color A='255' R='255' G='255' B='0' />
                                              <Color A='255' R='238' G='130' B='238' />
                                              <Color A='255' R='50' G='205' B='50' />
                                              <Color A='255' R='0' G='0' B='255' />
                                              <Color A='255' R='255' G='165' B='0' />
                                              <Color A='255' R='0' G='128' B='128' />
                                              <Color A='255' R='64' G='224' B='208' />
                                            </DefineColors>
                                          </JColor>
                                          <JFont>
                                            <DefaultFont Name='宋体' Size='9' Style='Regular' />
                                            <TitleFont Name='Microsoft Sans Serif' Size='12' Style='Bold' />
                                            <ReportFont Name='Microsoft Sans Serif' Size='11.25' Style='Regular' />
                                            <InfoFont Name='宋体' Size='9' Style='Regular' />
                                          </JFont>
                                          <JOther>
                                            <RowHeight Value='16' />
                                            <ReportRowHeight Value='20' />
                                            <TextSpace Value='2' />
                                            <Space Value='60' />
                                            <Decimals Value='2' />
                                          </JOther>
                                        </JStyle>
                                      </Scheme>
                                      <Scheme name='蓝色经典' current = 'false'>
                                        <JStyle>
                                          <JColor>
                                            <BackColor A='255' R='0' G='0' B='50' />
                                            <ForeColor A='255' R='139' G='0' B='21' />
                                            <ShadowColor A='255' R='192' G='0' B='0' />
                                            <TagColor A='255' R='255' G='255' B='255' />
                                            <UpColor A='255' R='255' G='102' B='52' />
                                            <DownColor A='255' R='127' G='255' B='0' />
                                            <KDownColor A='255' R='60' G='218' B='115' />
                                            <EqualColor A='255' R='0' G='255' B='255' />
                                            <VolumnColor A='255' R='255' G='165' B='0' />
                                            <OtherColor A='255' R='58' G='111' B='255' />
                                            <FlagColor A='255' R='0' G='206' B='209' />
                                            <HotColor A='255' R='153' G='50' B='204' />
                                            <TitleColor A='255' R='255' G='255' B='0' />
                                            <DefineColors>
                                              <Color A='255' R='255' G='255' B='0' />
                                              <Color A='255' R='238' G='130' B='238' />
                                              <Color A='255' R='50' G='205' B='50' />
                                              <Color A='255' R='0' G='0' B='255' />
                                              <Color A='255' R='255' G='165' B='0' />
                                              <Color A='255' R='0' G='128' B='128' />
                                              <Color A='255' R='64' G='224' B='208' />
                                            </DefineColors>
                                          </JColor>
                                          <JFont>
                                            <DefaultFont Name='宋体' Size='9' Style='Regular' />
                                            <TitleFont Name='Microsoft Sans Serif' Size='12' Style='Bold' />
                                            <ReportFont Name='Microsoft Sans Serif' Size='11.25' Style='Regular' />
                                            <InfoFont Name='宋体' Size='9' Style='Regular' />
                                          </JFont>
                                          <JOther>
                                            <RowHeight Value='16' />
                                            <ReportRowHeight Value='20' />
                                            <TextSpace Value='2' />
                                            <Space Value='60' />
                                            <Decimals Value='2' />
                                          </JOther>
                                        </JStyle>
                                      </Scheme>
                                      <Scheme name='浅色淡雅' current = 'false'>
                                        <JStyle>
                                          <JColor>
                                            <BackColor A='255' R='230' G='242' B='242' />
                                            <ForeColor A='255' R='128' G='128' B='128' />
                                            <ShadowColor A='255' R='240' G='128' B='128' />
                                            <TagColor A='255' R='0' G='0' B='0' />
                                            <UpColor A='255' R='255' G='0' B='0' />
                                            <DownColor A='255' R='0' G='100' B='0' />
                                            <KDownColor A='255' R='0' G='128' B='0' />
                                            <EqualColor A='255' R='25' G='25' B='112' />
                                            <VolumnColor A='255' R='192' G='64' B='0' />
                                            <OtherColor A='255' R='0' G='0' B='255' />
                                            <FlagColor A='255' R='107' G='142' B='35' />
                                            <HotColor A='255' R='0' G='191' B='255' />
                                            <TitleColor A='255' R='0' G='0' B='205' />
                                            <DefineColors>
                                              <Color A='255' R='255' G='255' B='0' />
                                              <Color A='255' R='238' G='130' B='238' />
                                              <Color A='255' R='50' G='205' B='50' />
                                              <Color A='255' R='0' G='0' B='255' />
                                              <Color A='255' R='255' G='165' B='0' />
                                              <Color A='255' R='0' G='128' B='128' />
                                              <Color A='255' R='64' G='224' B='208' />
                                            </DefineColors>
                                          </JColor>
                                          <JFont>
                                            <DefaultFont Name='宋体' Size='9' Style='Regular' />
                                            <TitleFont Name='宋体' Size='12' Style='Bold' />
                                            <ReportFont Name='宋体' Size='11.25' Style='Regular' />
                                            <InfoFont Name='宋体' Size='9' Style='Regular' />
                                          </JFont>
                                          <JOther>
                                            <RowHeight Value='16' />
                                            <ReportRowHeight Value='20' />
                                            <TextSpace Value='2' />
                                            <Space Value='60' />
                                            <Decimals Value='2' />
                                          </JOther>
                                        </JStyle>
                                      </Scheme>
                                    </ColorScheme>";

                    // A new XmlDocument has no nodes, so the root lookup below finds nothing, and
                    // the default text is loaded and saved whenever this branch runs.
                    XmlDocument doc = new XmlDocument();
                    //从字符串加载XML得到整个XML文档,恢复配色方案
                    if (doc.SelectSingleNode("ColorScheme") == null)
                    {
                        // The indentation inside the literal lies between elements, so it does not
                        // change any scheme values that are read.
                        doc.LoadXml(strLoadScheme);
                        // Overwrites the empty file created above with the parsed default
                        // document.
                        doc.Save(styleFileName);
                    }
                }

                // Returns the same path whether or not the file was just rebuilt; an exception
                // from Create or Save is not caught here.
                return styleFileName;
            }
        }

        /// <summary>
        /// 按名称查找配色方案节点
        /// </summary>
        private static XmlNode SelectScheme(XmlDocument doc, string name)
        {
            // Selecting 'ColorScheme' from the document node matches only a root element of that
            // name; a file with a different root gives null.
            XmlNode rootNode = doc.SelectSingleNode("ColorScheme");
            if (rootNode == null)
                return null;

            // Only direct Scheme children are searched, in file order. The first one whose name
            // attribute equals the argument (exact, case-sensitive comparison) wins, so later
            // schemes with the same name are never returned.
            foreach (XmlNode node in rootNode.SelectNodes("Scheme"))
            {
                // A Scheme element without a name attribute is skipped rather than causing a
                // failure.
                XmlAttribute nameAttribute = node.Attributes["name"];
                if (nameAttribute != null && nameAttribute.Value == name)
                    return node;
            }

            // Null means no match. GetStyle and SetStyleAsCurrent allow for it, while
            // DeleteColorScheme passes it straight to RemoveChild.
            return null;
        }

        /// <summary>
        /// 得到所有样式
        /// </summary>
        /// <returns></returns>
        public static List<string> GetAllStyles()
        {
            // Names are returned in file order and duplicates are kept. For example, after one
            // custom scheme is added to the default file, the list has six entries with the new
            // one last.
            List<string> styleNames = new List<string>();

            XmlDocument doc = new XmlDocument();
            // With no resolver set, external resources referenced from the file, such as a DTD,
            // are not fetched while loading.
            doc.XmlResolver = null;
            // Loads with the default whitespace handling, so indentation is not kept as child
            // nodes of the root.
            doc.Load(StyleFileName);

            //得到"ColorSchemes"节点
            XmlNode rootNode = doc.DocumentElement;
            
            // 遍历其子节点
            XmlNodeList nodes = rootNode.ChildNodes;
            // Every child of the root is visited, not only Scheme elements.
            foreach (XmlNode node in nodes)
            {
                // Each child must carry a name attribute; otherwise the Value lookup here fails.
                styleNames.Add(node.Attributes["name"].Value);
            }

            return styleNames;
        }

        /// <summary>
        /// 得到某款样式
        /// </summary>
        /// <param name="styleName">样式名称</param>
        /// <returns>样式对应的xml字符串</returns>
        public static string GetStyle(string styleName)
        {
            // Reads the file fresh on every call, so the result reflects the last save, including
            // saves made by AddColorScheme.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(StyleFileName);

            //得到"ColorSchemes"节点
            XmlNode rootNode = doc.DocumentElement;

            // Lookup goes through SelectScheme, so a name that is null or not present yields null
            // rather than an exception.
            XmlNode node = SelectScheme(doc, styleName);
            if (node != null)
            {
                // InnerXml is the markup inside the Scheme element, that is, the JStyle element
                // and its contents, without the Scheme tag or its name and current attributes.
                // StyleManage passes this string to JStyle.LoadFromXML.
                return node.InnerXml;
            }
            else
                return null;
        }

        /// <summary>
        /// 得到当前样式名称
        /// </summary>
        /// <returns></returns>
        public static string GetCurrentStyleName()
        {
            // Loads the file on each call, so the answer changes as soon as SetStyleAsCurrent has
            // saved.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(StyleFileName);

            //得到"ColorSchemes"节点
            XmlNode rootNode = doc.DocumentElement;

            // A root with no children makes the method return null.
            if (rootNode.HasChildNodes)
            {
                // Children are checked in file order, and the first whose current attribute is
                // exactly the string "true" is reported. The comparison is exact, so a value such
                // as 'True' does not count.
                foreach (XmlNode node in rootNode.ChildNodes)
                {
                    if (node.Attributes["current"].Value == "true")
                        return node.Attributes["name"].Value;
                }
            }

            // Null when no scheme is marked, for example after SetStyleAsCurrent was given a name
            // that matches nothing.
            return null;
        }

        /// <summary>
        /// 设置当前样式
        /// </summary>
        /// <param name="styleName">样式名称</param>
        public static void SetStyleAsCurrent(string styleName)
        {
            // Load, change and save run in one call, so the file always ends with the flags set
            // below.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(StyleFileName);

            //得到"ColorSchemes"节点
            XmlNode rootNode = doc.DocumentElement;

            // Clearing every flag first means that, once the match is set below, at most one
            // scheme is marked current.
            if (rootNode.HasChildNodes)
            {
                foreach (XmlNode node in rootNode.ChildNodes)
                {
                    // Each child visited must already carry a current attribute for this
                    // assignment to work.
                    node.Attributes["current"].Value = "false";
                }
            }

            // If the name matches nothing, the flags stay cleared and the file is saved with no
            // current scheme.
            XmlNode curentNode = SelectScheme(doc, styleName);
            if (curentNode != null)
            {
                // Only the first Scheme with this name is marked, even if other schemes share the
                // name.
                curentNode.Attributes["current"].Value = "true";
            }

            // Writes the whole document back, replacing the previous file contents.
            doc.Save(StyleFileName);
        }


        /// <summary>
        /// 添加新的配色方案
        /// </summary>
        /// <param name="name">方案名称</param>
        /// <param name="jStyle">样式</param>
        public static void AddColorScheme(string name, JStyle jStyle)
        {
            // A null name makes the call do nothing. An empty or duplicate name is not rejected
            // here; StyleManage checks for duplicates before calling.
            if (name != null)
            {
                // Loads the latest file so that the new scheme is added to what was last saved.
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(StyleFileName);

                //得到"ColorSchemes"节点
                XmlElement rootNode = doc.DocumentElement;

                //新建一个节点
                XmlElement element = doc.CreateElement("Scheme");
                // Only the name attribute is written; no current attribute is set on the new
                // element.
                element.SetAttribute("name", name);
                // The string from SaveToXML is parsed as the element's children, so it must be
                // well-formed XML. GetStyle later returns this markup as re-serialized by
                // XmlDocument.
                element.InnerXml = jStyle.SaveToXML();

                // 作为子节点保存
                rootNode.AppendChild(element);

                //保存
                doc.Save(StyleFileName);
            }
        }
        /// <summary>
        /// 删除配色方案
        /// </summary>
        /// <param name="name"></param>
        public static void DeleteColorScheme(string name)
        {
            // A null name makes the call do nothing.
            if (name != null)
            {
                // Loads the latest file so that only the named scheme is missing when the document
                // is saved below.
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(StyleFileName);

                //得到"ColorSchemes"节点
                XmlElement rootNode = doc.DocumentElement;

                // Only the first Scheme with this name is found and removed; any others with the
                // same name remain.
                XmlNode delNode = SelectScheme(doc, name);

                // Removing the current scheme is not blocked here; StyleManage refuses to delete
                // the current one before it calls this method.
                rootNode.RemoveChild(delNode);

                //保存
                doc.Save(StyleFileName);
            }
        }
    }   
}
