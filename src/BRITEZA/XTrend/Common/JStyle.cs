/*
 * Holds the display palette, fonts and layout numbers for the charts and quote tables, and turns
 * them into XML and back. The properties marked with DisplayName and Category are the ones a
 * property grid shows; those marked Browsable(false) are hidden there but are still saved.
 * SaveToXML walks the public properties by reflection and sorts them by type into JColor, JFont
 * and JOther nodes under a root named after the class. LoadFromXML reads that same layout back,
 * skipping read-only properties. GetNode finds a child or creates it, so both methods work whether
 * or not a node already exists. Clone is a save-and-load round trip through XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using BRITEZA.XTrend.Data;
using System.Xml;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;


namespace BRITEZA.XTrend.Common
{
    [Serializable]
    public class JStyle : IClone<JStyle>
    {


        /// <summary>
        /// Base colors; each writable one has a matching property in the "颜色" category and is saved
        /// as an A/R/G/B node.
        /// </summary>
        private Color backColor = Color.Black;
        private Color foreColor = Color.FromArgb(125, 12, 12);
        private Color shadowColor = Color.FromArgb(86, 84, 84);
        private Color tagColor = Color.White;

        private Color upColor = Color.FromArgb(255, 59, 60);
        private Color downColor = Color.LimeGreen;
        private Color equalColor = Color.White;
        private Color volumnColor = Color.Yellow;
        private Color otherColor = Color.Cyan;
        private Color flagColor = Color.LimeGreen;
        private Color hotColor = Color.FromArgb(33, 20, 132);


        /// <summary>
        /// textSpace, space and decimals are plain ints. SaveToXML picks them up through their
        /// properties as JOther entries with a Value attribute.
        /// </summary>
        private int textSpace = 2;
        private int space = 60;
        private int decimals = 2;

        /// <summary>
        /// 缺省字体
        /// </summary>
        private Font defaultFont = SystemFonts.DefaultFont;



        /// <summary>
        /// Default for KDownColor, kept apart from downColor so candle bodies can differ from
        /// falling text.
        /// </summary>
        private Color kDownColor = Color.FromArgb(20, 248, 248);
        private Color titleColor = Color.Yellow;
        private List<Color> defineColors = new List<Color>();

        /// <summary>
        /// Fonts built here are replaced by new Font instances when a style is loaded from XML.
        /// </summary>
        private Font titleFont = new Font("system", 12, System.Drawing.FontStyle.Bold);
        private Font reportFont = new Font("system", 11);
        private Font infoFont = SystemFonts.DefaultFont;

        /// <summary>
        /// 动态字典的行高
        /// </summary>
        private int rowHeight = 16;

        /// <summary>
        /// 行情报价的行高
        /// </summary>
        private int reportRowHeight = 20;

        /// <summary>
        /// Second palette list, filled by Init next to defineColors and saved in the same way.
        /// </summary>
        private List<Color> defineColors2 = new List<Color>();


        /// <summary>
        /// The constructor fills both palette lists, so a new style starts with seven colors in
        /// each. Clone depends on this for any list that the XML leaves empty.
        /// </summary>
        public JStyle()
        {
            Init();
        }

        public void Init()
        {
            // Init appends and does not clear, so each call adds seven more entries to each list.
            this.defineColors.Add(Color.Yellow);
            this.defineColors.Add(Color.Violet);
            this.defineColors.Add(Color.LimeGreen);
            this.defineColors.Add(Color.Blue);
            this.defineColors.Add(Color.Orange);
            this.defineColors.Add(Color.Teal);
            this.defineColors.Add(Color.Turquoise);

            this.defineColors2.Add(Color.Orange);
            this.defineColors2.Add(Color.FromArgb(184, 0, 32));
            this.defineColors2.Add(Color.FromArgb(161, 0, 199));
            this.defineColors2.Add(Color.FromArgb(72, 184, 236));
            this.defineColors2.Add(Color.FromArgb(0, 57, 239));
            this.defineColors2.Add(Color.FromArgb(253, 154, 0));
            this.defineColors2.Add(Color.FromArgb(5, 134, 7));
            //润入色样式
            /*
             RED,边框 123,1,9 RGB(123,1,9)
中部 254,45,11 RGB(254,45,11)
文字 255,204,0 RGB(255,204,0)
下位律动润入色
边框 0,118,125 RGB(0,118,125)
中部 9,252,255 RGB(9,252,255)
文字 0,151,254 RGB(0,151,254)
上位动力色
边框 151,13,2 RGB(151,13,2)
中部 226,192,3 RGB(226,192,3)
下位动力色
边框 132,154,178 RGB(132,154,178)
中部 202,219,235 RGB(202,219,235)
             */

        }


        /// <summary>
        /// The red, blue and light color sets have getters only. SaveToXML writes them out, but
        /// LoadFromXML skips them because CanWrite is false, so they always keep these initial
        /// values.
        /// </summary>
        private Color redBound = Color.FromArgb(123, 1, 9);
        private Color redMiddle = Color.FromArgb(254, 45, 11);
        private Color redWord = Color.FromArgb(255, 204, 0);
        private Color blueBound = Color.FromArgb(0, 118, 125);
        private Color blueMiddle = Color.FromArgb(9, 252, 255);
        private Color blueWord = Color.FromArgb(0, 151, 254);
        private Color lightRedBound = Color.FromArgb(151, 13, 2);
        private Color lightRedMiddle = Color.FromArgb(226, 192, 3);
        private Color lightBlueBound = Color.FromArgb(132, 154, 178);
        private Color lightBlueMiddle = Color.FromArgb(202, 219, 235);
        public Color RedBound
        {
            get { return redBound; }
        }
        public Color RedMiddle
        {
            get { return redMiddle; }
        }

        public Color RedWord
        {
            get { return redWord; }
        }

        public Color BlueBound
        {
            get { return blueBound; }
        }

        public Color BlueMiddle
        {
            get { return blueMiddle; }
        }

        public Color BlueWord
        {
            get { return blueWord; }
        }

        public Color LightRedBound
        {
            get { return lightRedBound; }
        }

        public Color LightRedMiddle
        {
            get { return lightRedMiddle; }
        }

        public Color LightBlueBound
        {
            get { return lightBlueBound; }
        }

        public Color LightBlueMiddle
        {
            get { return lightBlueMiddle; }
        }

        /*
         下部区背景色
         */
        [DisplayName("01_背景色")]
        [Category("颜色")]
        public Color BackColor
        {
            get { return backColor; }
            // Rejects a fully transparent background. It shows a modal warning and stores Black
            // instead; the setter keeps this UI side effect even when it is called by reflection.
            set
            {
                if (value == Color.Transparent)
                {
                    MessageBox.Show("背景色不能为透明！", "背景色错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    backColor = Color.Black;
                }
                else backColor = value;
            }
        }

        /*
        坐标轴（Y轴、X轴）颜色，包括Y轴左右刻度，X轴下方节点竖线以及日期/时间刻度，标题下横线
       */
        [DisplayName("07_前景色（坐标轴+边框）")]
        [Category("颜色")]
        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; }
        }

        /*
        阴影部分，包括右键菜单阴影，新闻中重要项阴影，妖股预警中涨幅/跌幅阴影，沪/深涨幅分布图中涨幅/跌幅阴影，财经日历公布值阴影。
       */
        [DisplayName("12_阴影")]
        [Category("颜色")]
        public Color ShadowColor
        {
            get { return shadowColor; }
            set { shadowColor = value; }
        }

        /*
        1.标签条：包括时区标签条和个股信息标签条（个股资料、资讯、多空比等窗口中，上方行情报价表除外）中字体颜色，标签条日期/时间，第一第二标题
2.迷你基本资料中固定列
3.涨幅榜1/跌幅榜1中固定列

         */
        [DisplayName("09_标签色+行情报价表固定列头")]
        [Category("颜色")]
        public Color TagColor
        {
            get { return tagColor; }
            set { tagColor = value; }
        }

        /*
         主图、副图或其他图线涨幅颜色
K线图阳线颜色
         */
        [DisplayName("02_阳线及上涨字")]
        [Category("颜色")]
        public Color UpColor
        {
            get { return upColor; }
            set { upColor = value; }
        }
        /// <summary>
        /// 主图、副图或其他图线跌幅颜色。	不收盘时参照上一收盘价，收盘时参照开盘价。
        /// </summary>
        [DisplayName("04_下跌字")]
        [Category("颜色")]
        public Color DownColor
        {
            get { return downColor; }
            set { downColor = value; }
        }

        /*
        股票代码、名称、
主图行情信息覆盖框中股价是否上下浮动等颜色
       */

        [DisplayName("08_标题+行情报价表股票代码和名称+资料和资讯文本F10")]
        [Category("颜色")]
        public Color TitleColor
        {
            get { return titleColor; }
            set { titleColor = value; }
        }


        /*
         K线阴线颜色，（收盘低于开盘的颜色）
        */

        [DisplayName("03_阴线")]
        [Category("颜色")]
        public Color KDownColor
        {
            get { return kDownColor; }
            set { kDownColor = value; }
        }


        /*
         主图或副图或其他图线颜色数组
         */

        [Browsable(false)]
        public Color[] DefineColors
        {
            // ToArray hands out a copy, so editing the returned array does not change the style;
            // only assigning the property does.
            get { return this.defineColors.ToArray(); }
            set
            {
                // Clears before adding, so an assignment replaces the whole palette rather than
                // extending it.
                this.defineColors.Clear();
                this.defineColors.AddRange(value);
            }
        }



        [Browsable(false)]
        public Color[] DefineColors2
        {
            get { return this.defineColors2.ToArray(); }
            set
            {
                this.defineColors2.Clear();
                this.defineColors2.AddRange(value);
            }
        }

        [DisplayName("05_平线")]
        [Category("颜色")]
        public Color EqualColor
        {
            get { return equalColor; }
            set { equalColor = value; }
        }


        /*
K线或时区图成交量柱线颜色
         */

        [DisplayName("10_量线")]
        [Category("颜色")]
        public Color VolumnColor
        {
            get { return volumnColor; }
            set { volumnColor = value; }
        }

        [DisplayName("06_其它线")]
        [Category("颜色")]
        public Color OtherColor
        {
            get { return otherColor; }
            set { otherColor = value; }
        }


        /// <summary>
        /// Number prefixes such as "1_" and "2_" keep the grid's alphabetical sort in the intended
        /// order within each category.
        /// </summary>
        [DisplayName("2_标题字体")]
        [Category("字体")]
        public Font TitleFont
        {
            get { return titleFont; }
            set { titleFont = value; }
        }

        [DisplayName("3_行情报价表字体")]
        [Category("字体")]
        public Font ReportFont
        {
            get { return reportFont; }
            set { reportFont = value; }
        }

        [DisplayName("4_资讯字体")]
        [Category("字体")]
        public Font InfoFont
        {
            get { return infoFont; }
            set { infoFont = value; }
        }


        /// <summary>
        /// 缺省字体
        /// </summary>
        [DisplayName("1_缺省字体")]
        [Category("字体")]
        public Font DefaultFont
        {
            get { return defaultFont; }
            set { defaultFont = value; }
        }


        /// <summary>
        /// Hidden from the grid but still an int property, so it is saved and loaded as a JOther
        /// entry.
        /// </summary>
        [Browsable(false)]
        public int RowHeight
        {
            get { return rowHeight; }
            set { rowHeight = value; }
        }
        [Browsable(false)]
        public int ReportRowHeight
        {
            get { return reportRowHeight; }
            set { reportRowHeight = value; }
        }
        /// <summary>
        /// 文本行间距。
        /// </summary>
       [Browsable(false)]
        public int TextSpace
        {
            get { return textSpace; }
            set { textSpace = value; }
        }
        /// <summary>
        /// K线最小间距。
        /// </summary>
        [Browsable(false)]
        public int Space
        {
            get { return space; }
            set { space = value; }
        }
        /// <summary>
        /// 小数位。
        /// </summary>
        [Browsable(false)]
        public int Decimals
        {
            get { return decimals; }
            set { decimals = value; }
        }

        /*
         主图行情信息覆盖框中股价是否上下浮动等颜色

         个股资料、前面功能、资讯中，行情简介上下浮动浮动等颜色
         */
        [DisplayName("11_高亮（行情报价表聚集行背景）")]
        [Category("颜色")]
        public Color HotColor
        {
            get { return hotColor; }
            set { hotColor = value; }
        }

        /*
         行情浮动框、动态字典（功能后面滑轮滑出的动态信息框）
         */

        [DisplayName("13_标记")]
        [Category("颜色")]
        public Color FlagColor
        {
            get { return flagColor; }
            set { flagColor = value; }
        }


        public string SaveToXML()
        {

            // Starts from an empty document, so GetNode creates the root and the three group nodes
            // fresh.
            XmlDocument dom = new XmlDocument();
            Type type = typeof(JStyle);

            XmlNode node = GetNode(dom, type.Name);
            XmlNode nodeColor = GetNode(node, "JColor");
            XmlNode nodeFont = GetNode(node, "JFont");
            XmlNode nodeOther = GetNode(node, "JOther");

            // Each public property is matched only by its exact type. Color, Color[], Font and int
            // are handled; any other type is ignored.
            PropertyInfo[] pis = type.GetProperties();

            foreach (PropertyInfo pi in pis)
            {
                if (pi.PropertyType == typeof(Color))
                {
                    XmlNode temp = GetNode(nodeColor, pi.Name);
                    SetColor(temp, (Color)pi.GetValue(this, null));
                }
                // A list is saved as one child per entry. For example, the seven default
                // DefineColors become seven <Color A R G B/> elements under a DefineColors node.
                if (pi.PropertyType == typeof(Color[]))
                {
                    XmlNode temp = GetNode(nodeColor, pi.Name);
                    Color[] colors = pi.GetValue(this, null) as Color[];
                    foreach (Color c in colors)
                    {
                        XmlNode tempNode = dom.CreateNode(XmlNodeType.Element, "Color", null);
                        temp.AppendChild(tempNode);
                        SetColor(tempNode, c);
                    }
                }
                // A font is stored only as name, size and style. Size goes through the current
                // culture's ToString, which matches the Single.Parse used when loading.
                if (pi.PropertyType == typeof(Font))
                {
                    Font f = pi.GetValue(this, null) as Font;
                    XmlNode temp = GetNode(nodeFont, pi.Name);
                    XmlAttribute attribute = temp.OwnerDocument.CreateAttribute("Name");
                    attribute.Value = f.Name;
                    temp.Attributes.Append(attribute);

                    attribute = temp.OwnerDocument.CreateAttribute("Size");
                    attribute.Value = f.Size.ToString();
                    temp.Attributes.Append(attribute);

                    attribute = temp.OwnerDocument.CreateAttribute("Style");
                    // For combined styles, FontStyle.ToString yields text like "Bold, Italic",
                    // which the case-insensitive Enum.Parse in LoadFromXML reads back into the
                    // same flags.
                    attribute.Value = f.Style.ToString();
                    temp.Attributes.Append(attribute);

                }
                if (pi.PropertyType == typeof(int))
                {
                    int i = (int)pi.GetValue(this, null);
                    XmlNode temp = GetNode(nodeOther, pi.Name);
                    XmlAttribute attribute = temp.OwnerDocument.CreateAttribute("Value");
                    attribute.Value = i.ToString();
                    temp.Attributes.Append(attribute);
                }
            }

            return dom.InnerXml;
        }

        public void LoadFromXML(string xml)
        {
            XmlDocument dom = new XmlDocument();
            // Stops the parser from resolving external references while loading the string.
            dom.XmlResolver = null;
            dom.LoadXml(xml);

            Type type = typeof(JStyle);

            // GetNode creates any group node that is missing, so the lookups below then find empty
            // elements rather than null.
            XmlNode node = GetNode(dom, type.Name);
            XmlNode nodeColor = GetNode(node, "JColor");
            XmlNode nodeFont = GetNode(node, "JFont");
            XmlNode nodeOther = GetNode(node, "JOther");

            PropertyInfo[] pis = type.GetProperties();

            foreach (PropertyInfo pi in pis)
            {
                // Read-only properties, such as the red and blue sets, are written by SaveToXML
                // but cannot be restored here.
                if (!pi.CanWrite)
                {
                    continue;
                }
                if (pi.PropertyType == typeof(Color))
                {
                    // Unlike ints, a missing color node does not keep the current value. GetColor
                    // returns all four channels as 0, which is a fully transparent black.
                    XmlNode temp = GetNode(nodeColor, pi.Name);
                    pi.SetValue(this, GetColor(temp), null);
                }
                if (pi.PropertyType == typeof(Color[]))
                {
                    // A missing or empty list node keeps the list as it is: the built-in schemes
                    // carry no DefineColors2, and the yield chart indexes it.
                    XmlNode temp = GetNode(nodeColor, pi.Name);
                    XmlNodeList temps = temp.SelectNodes("Color");
                    if (temps.Count == 0)
                    {
                        continue;
                    }
                    Color[] colors = new Color[temps.Count];
                    for (int i = 0; i < colors.Length; i++)
                    {
                        colors[i] = GetColor(temps[i]);
                    }
                    pi.SetValue(this, colors, null);
                }
                if (pi.PropertyType == typeof(Font))
                {
                    // Each font part the XML lacks falls back to the system default font. For
                    // example, a node with only Name="Arial" gives Arial at the default size and
                    // style.
                    String name = SystemFonts.DefaultFont.Name;
                    Single size = SystemFonts.DefaultFont.Size;
                    FontStyle style = SystemFonts.DefaultFont.Style;
                    XmlNode temp = GetNode(nodeFont, pi.Name);
                    XmlAttribute attribute = temp.Attributes["Name"];
                    if (attribute != null)
                    {
                        name = attribute.Value;
                    }
                    attribute = temp.Attributes["Size"];
                    if (attribute != null)
                    {
                        size = Single.Parse(attribute.Value);
                    }
                    attribute = temp.Attributes["Style"];
                    if (attribute != null)
                    {
                        style = (FontStyle)Enum.Parse(typeof(FontStyle), attribute.Value, true);
                    }
                    pi.SetValue(this, new Font(name, size, style), null);
                }
                if (pi.PropertyType == typeof(int))
                {
                    XmlNode temp = GetNode(nodeOther, pi.Name);
                    // Without a Value attribute the int keeps its current value; a value that is
                    // present but not an integer makes Int32.Parse throw.
                    XmlAttribute attribute = temp.Attributes["Value"];
                    if (attribute != null)
                    {
                        pi.SetValue(this, Int32.Parse(attribute.Value), null);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the channels as four decimal attributes, for example A="255" R="125" G="12"
        /// B="12" for the default foreColor.
        /// </summary>
        private void SetColor(XmlNode node, Color color)
        {
            XmlAttribute attribute = node.OwnerDocument.CreateAttribute("A");
            attribute.Value = color.A.ToString();
            node.Attributes.Append(attribute);

            attribute = node.OwnerDocument.CreateAttribute("R");
            attribute.Value = color.R.ToString();
            node.Attributes.Append(attribute);

            attribute = node.OwnerDocument.CreateAttribute("G");
            attribute.Value = color.G.ToString();
            node.Attributes.Append(attribute);

            attribute = node.OwnerDocument.CreateAttribute("B");
            attribute.Value = color.B.ToString();
            node.Attributes.Append(attribute);
        }

        /// <summary>
        /// Each missing attribute counts as 0. Values outside 0–255 make Color.FromArgb throw.
        /// </summary>
        private Color GetColor(XmlNode node)
        {
            int a = 0;
            int r = 0;
            int g = 0;
            int b = 0;
            XmlAttribute attribute = node.Attributes["A"];
            if (attribute != null)
            {
                a = Int32.Parse(attribute.Value);
            }
            attribute = node.Attributes["R"];
            if (attribute != null)
            {
                r = Int32.Parse(attribute.Value);
            }
            attribute = node.Attributes["G"];
            if (attribute != null)
            {
                g = Int32.Parse(attribute.Value);
            }
            attribute = node.Attributes["B"];
            if (attribute != null)
            {
                b = Int32.Parse(attribute.Value);
            }
            return Color.FromArgb(a, r, g, b);

        }

        /// <summary>
        /// Returns the first child matching name, or appends a new empty element with that name. A
        /// document has no OwnerDocument, so in that case it is used directly as the factory for
        /// the new node.
        /// </summary>
        private XmlNode GetNode(XmlNode parent, String name)
        {
            XmlNode theReturn = parent.SelectSingleNode(name);
            if (theReturn == null)
            {
                XmlDocument dom = null;
                if (parent.OwnerDocument == null)
                {
                    dom = parent as XmlDocument;
                }
                else
                {
                    dom = parent.OwnerDocument;
                }

                theReturn = dom.CreateNode(XmlNodeType.Element, name, null);
                parent.AppendChild(theReturn);
            }
            return theReturn;
        }




        #region IClone<JStyle> 成员

        /// <summary>
        /// The new instance already has the constructor's defaults. Loading the saved XML then
        /// overwrites every writable property and builds new Font objects, so the copy shares no
        /// Font instances with the source. The read-only colors come from the field initializers,
        /// not from the XML.
        /// </summary>
        public JStyle Clone()
        {
            JStyle clone = new JStyle();
            clone.LoadFromXML(this.SaveToXML());
            return clone;
        }

        #endregion

      
    }
}
