/*
 * Stores per-security indicator settings in Data.xml beside the executable, and converts line
 * types between display strings and GuideLineType. Every public method reloads the file through
 * FileName, which creates it with an empty Data root on first use, and the writing methods save it
 * straight away. SaveToXML serializes the static GuideSettingControl.G as one element, named by
 * its type, under the SecurityID element for the key. LoadFromXML creates a fresh instance of that
 * type and overlays the saved attributes; IsLock and DeleteData test for and remove that element.
 * Line-type text is mapped through the dictionary shared with LineTypeControl.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using System.Xml;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Core;
using BRITEZA.XTrend.Common;

namespace  BRITEZA.XTrend.Plugs
{
	/// <summary>
	/// GuideDataConfig 的摘要描述。
	/// 
	/// </summary>
	public class GuideDataConfig
	{
        /// <summary>
        /// Shared by all instances; the settings form assigns it, while the methods here take the
        /// type name as a parameter instead.
        /// </summary>
        static public string typeName;
		/// <summary>
		/// 創建或獲取此個人資料設定檔的檔名稱
		/// </summary>
		public string FileName
		{
			// Checked on every access, so if the file is deleted while running, it is recreated
			// with an empty Data root on the next call.
			get
			{
				string fPath = Path.Combine(Application.StartupPath,@"Data.xml");
				if( ! File.Exists(fPath))
				{
					using(FileStream fs = File.Create(fPath))
					{
						fs.Close();
					}

					XmlDocument doc = new XmlDocument();
					// A new XmlDocument has no nodes, so this test always passes and the empty
					// root is written into the just-created file.
					if(doc.SelectSingleNode("Data")==null)
					{
					doc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><Data></Data>");
					doc.Save(fPath);
					}
				}
				return fPath;
			}
		}
        #region 判断该股票是否被锁定
        public bool IsLock(string id ,string typeName)
        {
            bool isLocked = false;
           

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            // The file is read afresh on every call, so changes saved by the other methods are
            // seen at once.
            xmldoc.Load(FileName);

            
            XmlNode xn = xmldoc.DocumentElement;

            // The layout is <Data><SecurityID SecurityID="1600000"><BRITEZA.XTrend.Data.MACD
            // .../></SecurityID></Data>. Each locked indicator is a child element named by its
            // full type name.
            string sch = "Data/SecurityID[attribute::SecurityID='" + id + "']";
            XmlNode node = xmldoc.SelectSingleNode(sch);

            if (node != null)
            {
                XmlNodeList xnlist = node.ChildNodes;

                foreach(XmlNode xn2 in xnlist)
                {
                    // Element names must match the full type name exactly, including case.
                    if (typeName == xn2.Name) isLocked = true;
                }

            }
            return isLocked;
        }

        #endregion

        #region 从XML中删除节点
        public void DeleteData(string id,string typeName)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load(FileName);
            // Same lookup as IsLock; if no SecurityID element exists, nothing is removed.
            string sch = "Data/SecurityID[attribute::SecurityID='" + id + "']";
            XmlNode node1 = xmldoc.SelectSingleNode(sch);
            XmlNode node2 = xmldoc.SelectSingleNode(sch);

            if (node2 != null)
            {

                XmlNodeList xnlist = node2.ChildNodes;

                foreach (XmlNode xn in xnlist)
                {
                    if (typeName == xn.Name)
                    {
                        // The SecurityID element itself stays, even when its last child is
                        // removed.
                        node1.RemoveChild(xn);
                        // The file is saved after each removal, not once at the end.
                        xmldoc.Save(FileName);

                    }
                }
            }
        }
        #endregion

        #region   保存参数到XML
        public void SaveToXML(string id, string typeName)
        {

            // The data comes from the static G, not from a parameter, so G must already hold the
            // guide to be saved.
            XTrend.Data.Guide guide = GuideSettingControl.G;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            System.Type type = typeof(GuideItem);
           
                doc.Load(FileName);
                string sch = "Data/SecurityID[attribute::SecurityID='" + id + "']";
                XmlNode node = doc.SelectSingleNode(sch);
                // The first save for this key creates <SecurityID SecurityID="..."/> under the
                // root and then selects it.
                if (node == null)
                {
                    XmlElement ele = doc.CreateElement("SecurityID");
                    ele.SetAttribute("SecurityID", id);
                    doc.DocumentElement.AppendChild(ele);
                    node = doc.SelectSingleNode(sch);
                }
               

            // An element named by the type, which requires typeName to be a valid XML name; a
            // dotted name such as BRITEZA.XTrend.Data.MACD is valid.
            XmlNode xn = doc.CreateNode(XmlNodeType.Element, typeName, null);

            XmlAttribute attr = null;
            if (guide != null)
            {
                // Attributes are numbered by item index: two items give FormulaName0, Parameters0,
                // lineType0 and Color0, then the same four ending in 1; LoadFromXML reads them
                // back by the same names.
                for (int i = 0; i < guide.Items.Count; i++)
                {
                    attr = doc.CreateAttribute("FormulaName" + i);
                    attr.Value = guide.Items[i].FormulaData.Name;
                    xn.Attributes.Append(attr);

                    attr = doc.CreateAttribute("Parameters" + i);
                    attr.Value = guide.Items[i].FormulaData.ParametersToString();
                    xn.Attributes.Append(attr);

                    attr = doc.CreateAttribute("lineType" + i);
                    attr.Value = revertGuideLineType(guide.Items[i].LineType);
                    xn.Attributes.Append(attr);

                    attr = doc.CreateAttribute("Color" + i);
                    // Stored as a signed decimal ARGB value; for example, opaque red is stored as
                    // -65536.
                    attr.Value = string.Format("{0}",guide.Items[i].Color.ToArgb());
                    xn.Attributes.Append(attr);
                }

                attr = doc.CreateAttribute("params");
                attr.Value = guide.ParametersToString();
                xn.Attributes.Append(attr);


                attr = doc.CreateAttribute("Remark");
                attr.Value = guide.Remark;
                xn.Attributes.Append(attr);


                attr = doc.CreateAttribute("Description");
                attr.Value = guide.Description;
                xn.Attributes.Append(attr);
            }

            // Always appends; an existing element of the same type stays, and LoadFromXML then
            // applies every match in document order, so the last one wins.
            if (node != null)
            {
                node.AppendChild(xn);
            }

            doc.Save(FileName);
        }
        #endregion

        #region 从XML中读取参数
        public XTrend.Data.Guide LoadFromXML(string id, string typeName)
        {
            // A fresh instance with the type's defaults, created by full name from the assembly
            // that defines Guide. It is null when no such type exists there or the type is not a
            // Guide, and then no attributes are applied.
            XTrend.Data.Guide  mg = Assembly.GetAssembly(typeof(XTrend.Data.Guide)).CreateInstance(typeName) as XTrend.Data.Guide;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(FileName);
            string sch = "Data/SecurityID[attribute::SecurityID='" + id + "']";
            XmlNode node = doc.SelectSingleNode(sch);

            if (node != null)
            {
                XmlNodeList xnlist = node.ChildNodes;

                foreach (XmlNode xn in xnlist)
                {
                    // Uses the non-short-circuit &, so both operands are evaluated; when several
                    // elements match, each is applied in turn.
                    if (typeName == xn.Name & mg != null)
                    {
                        //取得全局参数
                        XmlAttribute attr = xn.Attributes["params"];

                        if (attr != null)
                        {
                            // An empty string leaves the defaults in place.
                            if (attr.Value != "")
                            {
                                mg.LoadParameters(attr.Value);
                            }

                        }

                        // The count comes from the fresh instance, so saved entries beyond it are
                        // ignored and missing ones keep their defaults.
                        for (int i = 0; i < mg.Items.Count; i++)
                        {
                            //读取各指标的参数
                            attr = xn.Attributes["Parameters" + i];
                            if (attr != null)
                            {
                                if (attr.Value != "")
                                {
                                    mg.Items[i].FormulaData.LoadParameters(attr.Value);
                                }

                            }
                            //读取各指标的名称
                            attr = xn.Attributes["FormulaName" + i];
                            if (attr != null)
                            {
                                mg.Items[i].FormulaData.Name = attr.Value;
                            }
                            //读取各指标的曲线型类型
                            attr = xn.Attributes["lineType" + i];
                            if (attr != null)
                            {
                                // Unknown line-type text becomes GuideLineType value 0.
                                mg.Items[i].LineType = this.revertString(attr.Value);
                            }
                            //读取颜色属性
                            attr = xn.Attributes["Color" + i];
                            if (attr != null)
                            {
                                // Int32.Parse throws on text that is not an integer, such as an
                                // empty Color attribute.
                                mg.Items[i].Color = Color.FromArgb(Int32.Parse(attr.Value.Trim()));
                            }
                        }
                        attr = xn.Attributes["Remark"];
                        if (attr != null)
                        {
                            mg.Remark = attr.Value;
                        }
                        attr = xn.Attributes["Description"];
                        if (attr != null)
                        {
                            mg.Description = attr.Value;
                        }

                    }

                }

            }
            // With no saved element, this is just the default instance.
            return mg;

        }
        #endregion

        /// <summary>
		/// 由GuideLineType转换为string
		/// </summary>
		public string revertGuideLineType(BRITEZA.XTrend.Data.GuideLineType lineType)
		{
			// Reverse lookup by scanning the map; returns the first key in enumeration order whose
			// value matches, or null if none does.
			string revertType = null;
			Dictionary<string,BRITEZA.XTrend.Data.GuideLineType>.KeyCollection keyCol = lineTypeMap.Keys;
			foreach(string key in keyCol) 
			{
				if(lineTypeMap[key]==lineType)
				{
					revertType = key;
					break;
				}
					
			}
			return revertType;
		}

		/// <summary>
		/// 由string转换为GuideLineType
		/// </summary>
		public BRITEZA.XTrend.Data.GuideLineType revertString(string  lineTypeName)
		{ 
			string revertType = null;
			Dictionary<string,BRITEZA.XTrend.Data.GuideLineType>.KeyCollection keyCol = lineTypeMap.Keys;
			foreach(string key in keyCol) 
			{
				if(lineTypeName==key)
				{
					revertType = lineTypeName;
					break;
				}
					
			}
			// A name absent from the map falls through to the enum value 0.
			if(revertType!=null)
			{
				return lineTypeMap[revertType];
			}
			return 0;
		}
		/// <summary>
		/// Refers to the same dictionary as LineTypeControl.d, so both classes use one mapping.
		/// </summary>
		private Dictionary<string, BRITEZA.XTrend.Data.GuideLineType> lineTypeMap = LineTypeControl.d;
	}
}
