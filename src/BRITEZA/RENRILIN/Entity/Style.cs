/*
 * Holds the colours, fonts and row height used to paint charts and quote tables, plus drawing
 * helpers that all work through one shared Pen and StringFormat. The public properties serve two
 * roles: their DisplayName and Category attributes feed a property grid, and SaveToXML and
 * LoadFromXML use them as the schema. Both methods reflect over every public property and map
 * Color, Color[], Font and int values into JColor, JFont and JOther groups under a root element
 * named after the type. Each drawing helper sets the shared pen's colour before drawing, so no
 * call depends on the colour left by an earlier one. GetUpDownColor picks the rise, fall or flat
 * colour from the sign of a value.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using System.ComponentModel;
using System.Reflection;

namespace BRITEZA.RENRILIN.Entity
{
    /// <summary>
    /// 图表格式常量。
    /// </summary>
    [Serializable]
    public class Style 
    {
        /// <summary>
        /// Chooses between filling a shape and drawing only its outline, with the values 0 and 1.
        /// </summary>
        public enum DrawMode
        {
            Fill = 0,
            DrawBorder = 1
        }

        #region 颜色
        /// <summary>
        /// Hidden from the property grid but still persisted, because the reflection in SaveToXML
        /// ignores Browsable; each element is written as its own Color node. The setter stores the
        /// array reference exactly as given.
        /// </summary>
        [Browsable(false)]
        public Color[] DefineColors
        {
            get { return defineColors; }
            set { defineColors = value; }
        }

        /// <summary>
        /// 背景色。
        /// </summary>
        [DisplayName("01_背景色"), Category("颜色")]
        public Color BackColor
        {
            get
            {
                return backColor;
            }
            set
            {
                // Only the named Color.Transparent value matches here, because Color equality also
                // compares known-colour identity. An ARGB colour with zero alpha, such as the
                // Color.FromArgb result that GetColor returns, is therefore stored unchanged.
                if (value == Color.Transparent)
                {
                    this.backColor = Color.Black;
                }
                else
                {
                    this.backColor = value;
                }

            }
        }
       
      
        /// <summary>
        /// 用于坐标轴、边框等的线的颜色。
        /// </summary>
        [DisplayName("07_前景色（坐标轴+边框）"), Category("颜色")]
        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; }
        }
        /// <summary>
        /// 阴影色
        /// </summary>
        [DisplayName("12_阴影"), Category("颜色")]
        public Color ShadowColor
        {
            get { return shadowColor; }
            set { shadowColor = value; }
        }

         //--------------以下非常重要，绘制坐标轴和各种标记的主要颜色-----------------
        /// <summary>
        /// 标记的颜色。例如，坐标线上的标签等。
        /// </summary>
        [DisplayName("09_标签色+行情报价表固定列头"), Category("颜色")]
        public Color TagColor
        {
            get { return tagColor; }
            set { tagColor = value; }
        }
        //-------------------颜色--------------//

        /// <summary>
        /// 上涨阳线的颜色。
        /// </summary>
        [DisplayName("02_阳线及上涨字"), Category("颜色")]
        public Color UpColor
        {
            get { return upColor; }
            set { upColor = value; }
        }
        /// <summary>
        /// 下跌时的颜色。
        /// </summary>
        [DisplayName("04_下跌字"), Category("颜色")]
        public Color DownColor
        {
            get { return downColor; }
            set { downColor = value; }
        }

        /// <summary>
        /// 阴线的颜色。
        /// </summary>
        [DisplayName("03_阴线"), Category("颜色")]
        public Color KDownColor
        {
            get { return kDownColor; }
            set { kDownColor = value; }
        }
        /// <summary>
        /// 平盘。
        /// </summary>
        [DisplayName("05_平线"), Category("颜色")]
        public Color EqualColor
        {
            get { return equalColor; }
            set { equalColor = value; }
        }

        /// <summary>
        /// 量的颜色。也是画出来的柱子的边框颜色。
        /// </summary>
        [DisplayName("10_量线"), Category("颜色")]
        public Color VolumeColor
        {
            get { return volumeColor; }
            set { volumeColor = value; }
        }
        /// <summary>
        /// 量的颜色上涨。
        /// </summary>
        [DisplayName("11_量线上涨"), Category("颜色")]
        public Color VolumeUpColor
        {
            get { return volumeupColor; }
            set { volumeupColor = value; }
        }
        /// <summary>
        /// 量的颜色下跌。
        /// </summary>
        [DisplayName("12_量线下跌"), Category("颜色")]
        public Color VolumeDownColor
        {
            get { return volumedownColor; }
            set { volumedownColor = value; }
        }
        /// <summary>
        /// 量的颜色平盘。超短线时需要
        /// </summary>
        [DisplayName("13_量线平盘"), Category("颜色")]
        public Color VolumeFreezeColor
        {
            get { return volumefreezeColor; }
            set { volumefreezeColor = value; }
        }

        /// <summary>
        /// 其它线的颜色。
        /// </summary>
        [DisplayName("06_其它线"), Category("颜色")]
        public Color OtherColor
        {
            get { return otherColor; }
            set { otherColor = value; }
        }
        /// <summary>
        /// 大盘指数字体及行情报价表顶部股票名字
        /// </summary>
        [DisplayName("07_大盘指数字体"), Category("颜色")]
        public Color IndexColor
        {
            get { return indexColor; }
            set { indexColor = value; }
        }
        /// <summary>
        /// 标记线的颜色
        /// </summary>
        [DisplayName("13_标记"), Category("颜色")]
        public Color FlagColor
        {
            get { return flagColor; }
            set { flagColor = value; }
        }
        /// <summary>
        /// 高亮颜色，行情报价表背景颜色
        /// </summary>
        [DisplayName("11_高亮（行情报价表聚集行背景）"), Category("颜色")]
        public Color HotColor
        {
            get{return hotColor;}
            set{hotColor=value;}
        }
        /// <summary>
        /// 分图标题颜色、行情报价表股票名称和代码，和F10文本颜色
        /// </summary>
        [DisplayName("08_标题+行情报价表股票代码和名称+资料和资讯文本F10"), Category("颜色")]
        public Color TitleColor
        {
            get{return titleColor;}
            set{titleColor=value;}
        }
         /// <summary>
        /// 股指期货颜色_多开
        /// </summary>
        [DisplayName("股指期货颜色_多开"), Category("颜色")]
        public Color BullOpenColor
        {
            get { return bullOpenColor; }
            set { bullOpenColor = value; }
        }
         /// <summary>
        /// 股指期货颜色_空开
        /// </summary>
        [DisplayName("股指期货颜色_空开"), Category("颜色")]
        public Color BearOpenColor
        {
            get { return bearOpenColor; }
            set { bearOpenColor = value; }
        }
         /// <summary>
        /// 股指期货颜色_多换
        /// </summary>
        [DisplayName("股指期货颜色_多换"), Category("颜色")]
        public Color BullChangeColor
        {
            get { return bullChangeColor; }
            set { bullChangeColor = value; }
        }
         /// <summary>
        /// 股指期货颜色_空换
        /// </summary>
        [DisplayName("股指期货颜色_空换"), Category("颜色")]
        public Color BearChangeColor
        {
            get { return bearChangeColor; }
            set { bearChangeColor = value; }
        }
         /// <summary>
        /// 股指期货颜色_多平
        /// </summary>
        [DisplayName("股指期货颜色_多平"), Category("颜色")]
        public Color BullCloseColor
        {
            get { return bullCloseColor; }
            set { bullCloseColor = value; }
        }
         /// <summary>
        /// 股指期货颜色_空平
        /// </summary>
        [DisplayName("股指期货颜色_空平"), Category("颜色")]
        public Color BearCloseColor
        {
            get { return bearCloseColor; }
            set { bearCloseColor = value; }
        }
        /// <summary>
        /// 股指期货持仓颜色_双开
        /// </summary>
        [DisplayName("股指期货颜色_双开"), Category("颜色")]
        public Color DoubleOpenColor
        {
            get { return doubleOpenColor; }
            set { doubleOpenColor = value; }
        }
        /// <summary>
        /// 股指期货持仓颜色_双平
        /// </summary>
        [DisplayName("股指期货颜色_双平"), Category("颜色")]
        public Color DoubleCloseColor
        {
            get { return doubleCloseColor; }
            set { doubleCloseColor = value; }
        }
        #endregion

        #region 字体+常量
        /// <summary>
        /// 默认文字字体。
        /// </summary>
        [DisplayName("1_缺省字体"), Category("字体")]
        public Font DefaultFont
        {
            get
            {
                return defaultFont;
            }
            set
            {
                // Sizes outside 5 to 30 inclusive are silently ignored and the previous font is
                // kept, so 4.5 or 31 changes nothing. LoadFromXML goes through this setter, so an
                // out-of-range saved size leaves the current font in place. A null value throws
                // when Size is read.
                if ((value.Size > 30) || (value.Size < 5))
                {
                }
                else
                {
                    defaultFont = value;
                }
            }
        }
        /// <summary>
        /// 数字默认文字字体
        /// </summary>
        [DisplayName("2_数字字体"), Category("字体")]
        public Font DefaultNumberFont
        {
            get
            {
                return defaultNumberFont;
            }
            set
            {
                // Uses the same silent 5 to 30 size filter as DefaultFont.
                if ((value.Size > 30) || (value.Size < 5))
                {
                }
                else
                {
                    defaultNumberFont = value;
                }
            }
        }


        /// <summary>
        /// This is the only public int property, so it is the only entry written to and read from
        /// the JOther group. No range check is applied.
        /// </summary>
        [Browsable(false)]
        public int RowHeight
        {
            get { return rowHeight; }
            set { rowHeight = value; }
        }
        
        #endregion

        #region 通用方法

        /// <summary>
        /// Zero maps to equalColor, positive to upColor and anything else to downColor; for example
        /// -0.5 gives downColor. NaN fails both comparisons and also falls to downColor. The candle
        /// colour kDownColor is not used here.
        /// </summary>
        public Color GetUpDownColor(float f)
        {
            if (f == 0)
                return equalColor;
            else if (f > 0)
                return upColor;
            else
                return downColor;
        }

        #region xml==

        /// <summary>
        /// Builds a new document, so each GetNode call creates its node; the root is named Style
        /// and holds the three group elements. Every public property is one of the four handled
        /// types, and each takes exactly one branch. The returned InnerXml has no XML declaration.
        /// </summary>
        public string SaveToXML()
        {
            XmlDocument doc = new XmlDocument();
            Type t = typeof(Style);
            XmlNode node = GetNode(doc, t.Name);

            XmlNode nodecolor = GetNode(node, "JColor");
            XmlNode nodefont = GetNode(node, "JFont");
            XmlNode nodeother = GetNode(node, "JOther");

            PropertyInfo[] pro = t.GetProperties();
            foreach (PropertyInfo item in pro)
            {
                XmlNode child = null;
                // A colour is stored as decimal A, R, G, B attributes, so its named identity is
                // lost. For example, Color.Yellow saves as A=255 R=255 G=255 B=0 and reloads as an
                // ARGB colour that does not == Color.Yellow.
                if (item.PropertyType == typeof(Color))
                {
                    child = GetNode(nodecolor, item.Name);
                    SetColor(child, (Color)item.GetValue(this, null));
                }
                if (item.PropertyType == typeof(Color[]))
                {
                    child = GetNode(nodecolor, item.Name);
                    Color[] colors = item.GetValue(this, null) as Color[];
                    foreach (Color c in colors)
                    {
                        // Elements are written in array order, and LoadFromXML reads them back in
                        // document order, so the order survives a round trip.
                        XmlNode color_node = doc.CreateNode(XmlNodeType.Element, "Color", null);
                        child.AppendChild(color_node);
                        SetColor(color_node, c);
                    }
                }
                if (item.PropertyType == typeof(Font))
                {
                    Font font = item.GetValue(this, null) as Font;

                    // Only the name, size and style are written. The unit is not, and LoadFromXML
                    // rebuilds each font with the Font constructor's default unit of points.
                    child = GetNode(nodefont, item.Name);
                    XmlAttribute attr;
                    attr = child.OwnerDocument.CreateAttribute("Name");
                    attr.Value = font.Name;
                    child.Attributes.Append(attr);
                    attr = child.OwnerDocument.CreateAttribute("Size");
                    // The size is formatted with the current culture, and float.Parse in
                    // LoadFromXML uses it too. The round trip therefore holds when saving and
                    // loading run under the same culture; for example, 12.5 may be written as
                    // 12,5.
                    attr.Value = font.Size.ToString();
                    child.Attributes.Append(attr);
                    attr = child.OwnerDocument.CreateAttribute("Style");
                    // Combined flags are written as text such as "Bold, Italic", which Enum.Parse
                    // accepts when the style is read back.
                    attr.Value = font.Style.ToString();
                    child.Attributes.Append(attr);
                }
                if (item.PropertyType == typeof(int))
                {
                    int v = (int)item.GetValue(this, null);

                    child = GetNode(nodeother, item.Name);
                    XmlAttribute attr;
                    attr = child.OwnerDocument.CreateAttribute("Value");
                    attr.Value = v.ToString();
                    child.Attributes.Append(attr);
                }
            }

            return doc.InnerXml;
        }

        /// <summary>
        /// GetNode creates any missing group or property element, so an absent entry yields an
        /// empty element rather than null. If the root element has a name other than Style,
        /// appending a second root throws. Malformed numbers throw FormatException from the Parse
        /// calls.
        /// </summary>
        public void LoadFromXML(string xml)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external resources named by the document, such as DTDs or
            // entities, are not fetched during parsing.
            doc.XmlResolver = null;
            doc.LoadXml(xml);

            Type t = typeof(Style);
            XmlNode node = GetNode(doc, t.Name);

            XmlNode nodecolor = GetNode(node, "JColor");
            XmlNode nodefont = GetNode(node, "JFont");
            XmlNode nodeother = GetNode(node, "JOther");

            PropertyInfo[] pro = t.GetProperties();
            foreach (PropertyInfo item in pro)
            {
                XmlNode child = null;

                if (item.PropertyType == typeof(Color))
                {
                    child = GetNode(nodecolor, item.Name);
                    // A missing colour element has no attributes, so GetColor returns A=0 R=0 G=0
                    // B=0. That value is not the named Transparent, so even BackColor accepts it.
                    item.SetValue(this, GetColor(child), null);
                }
                if (item.PropertyType == typeof(Color[]))
                {
                    child = GetNode(nodecolor, item.Name);
                    // A missing array element loads as an empty array of length 0.
                    XmlNodeList nodes = child.SelectNodes("Color");
                    Color[] colors = new Color[nodes.Count];
                    for (int i = 0; i < colors.Length; i++)
                    {
                        colors[i] = GetColor(nodes[i]);
                    }
                    item.SetValue(this, colors, null);
                }
                if (item.PropertyType == typeof(Font))
                {
                    // Any absent font attribute falls back to the system default font's value. The
                    // resulting font then passes through the property setter's 5 to 30 size
                    // filter.
                    string name = SystemFonts.DefaultFont.Name;
                    float size = SystemFonts.DefaultFont.Size;
                    FontStyle style = SystemFonts.DefaultFont.Style;
                    child = GetNode(nodefont, item.Name);
                    XmlAttribute attr;
                    attr = child.Attributes["Name"];
                    if (attr != null)
                        name = attr.Value;
                    attr = child.Attributes["Size"];
                    if (attr != null)
                        size = float.Parse(attr.Value);
                    attr = child.Attributes["Style"];
                    if (attr != null)
                        style = (FontStyle)Enum.Parse(typeof(FontStyle), attr.Value, true);
                    item.SetValue(this, new Font(name, size, style), null);
                }
                if (item.PropertyType == typeof(int))
                {
                    child = GetNode(nodeother, item.Name);
                    XmlAttribute attr;
                    attr = child.Attributes["Value"];
                    // Without a Value attribute the property keeps its current value instead of
                    // being reset.
                    if (attr != null)
                        item.SetValue(this, int.Parse(attr.Value), null);
                }
            }
        }

        /// <summary>
        /// Appends four attributes in A, R, G, B order, each a decimal byte from 0 to 255.
        /// </summary>
        private void SetColor(XmlNode node, Color color)
        {
            XmlAttribute attr;
            attr = node.OwnerDocument.CreateAttribute("A");
            attr.Value = color.A.ToString();
            node.Attributes.Append(attr);
            attr = node.OwnerDocument.CreateAttribute("R");
            attr.Value = color.R.ToString();
            node.Attributes.Append(attr);
            attr = node.OwnerDocument.CreateAttribute("G");
            attr.Value = color.G.ToString();
            node.Attributes.Append(attr);
            attr = node.OwnerDocument.CreateAttribute("B");
            attr.Value = color.B.ToString();
            node.Attributes.Append(attr);
        }

        /// <summary>
        /// A missing attribute counts as 0. Color.FromArgb throws ArgumentException for any value
        /// outside 0 to 255. For example, A=255 R=255 G=59 B=60 rebuilds the default upColor.
        /// </summary>
        private Color GetColor(XmlNode node)
        {
            int a = 0;
            int r = 0;
            int g = 0;
            int b = 0;

            XmlAttribute attr;
            attr = node.Attributes["A"];
            if (attr != null)
                a = int.Parse(attr.Value);
            attr = node.Attributes["R"];
            if (attr != null)
                r = int.Parse(attr.Value);
            attr = node.Attributes["G"];
            if (attr != null)
                g = int.Parse(attr.Value);
            attr = node.Attributes["B"];
            if (attr != null)
                b = int.Parse(attr.Value);

            return Color.FromArgb(a, r, g, b);
        }


        /// <summary>
        /// Finds the first child element with this name, or creates and appends one. Names must be
        /// valid as both XML element names and XPath steps, which property names are.
        /// </summary>
        private XmlNode GetNode(XmlNode parent, string name)
        {
            XmlNode node = parent.SelectSingleNode(name);
            if (node == null)
            {
                XmlDocument doc = null;
                // A document has no OwnerDocument, so when the parent is the document itself it
                // must also serve as the node factory.
                if (parent.OwnerDocument == null)
                {
                    doc = parent as XmlDocument;
                }
                else
                {
                    doc = parent.OwnerDocument;
                }

                node = doc.CreateNode(XmlNodeType.Element, name, null);
                parent.AppendChild(node);
            }
            return node;
        }

        #endregion
        #endregion


        //画星星
        public void DrawStar(string starString, Icon ico, Icon icoa, RectangleF layoutRectangle, Graphics g)
        {
            // If either icon is null, nothing is drawn. Only the rectangle's X and Y are used,
            // truncated to int; its width and height are ignored.
            if (ico == null || icoa == null) return;
            int iconCount = 0;
            // A null string draws one icoa at the origin, while an empty string draws nothing. For
            // "★★☆", ico is drawn at X and X+16, and icoa at X+32.
            if (starString == null)
                g.DrawIcon(icoa, (int)layoutRectangle.X + iconCount * 16, (int)layoutRectangle.Y);
            else
            {
                foreach (char c in starString)
                {
                    if (c == '★')
                        g.DrawIcon(ico, (int)layoutRectangle.X + iconCount * 16, (int)layoutRectangle.Y);
                    else
                        g.DrawIcon(icoa, (int)layoutRectangle.X + iconCount * 16, (int)layoutRectangle.Y);
                    iconCount++;
                }
            }
        }

        //画字（按默认的绘图格式）
        public void DrawString(String s, Color color, RectangleF layoutRectangle, Graphics g)
        {
            // The brush comes from the shared pen after its colour is set, so the text takes that
            // colour. No StringFormat is passed, so default layout applies.
            pen.Color = color;
            g.DrawString(s, defaultFont, pen.Brush, layoutRectangle);
        }

        //画字（指定绘图对齐）
        public void DrawString(String s, Color color, RectangleF layoutRectangle, StringAlignment alignment, Graphics g)
        {
            pen.Color = color;
            // The alignment stays on the shared format after this call returns. LineAlignment is
            // never set, so vertical placement keeps the format's default.
            format.Alignment = alignment;
            g.DrawString(s, defaultFont, pen.Brush, layoutRectangle, format);
        }

        //画字（指定绘图对齐。指定字体）
        public void DrawString(String s, Color color, RectangleF layoutRectangle, StringAlignment alignment, Font font, Graphics g)
        {
            // The supplied font is used only for this call and is not stored in defaultFont.
            pen.Color = color;
            format.Alignment = alignment;
            g.DrawString(s, font, pen.Brush, layoutRectangle, format);
        }

        //填充矩形区域
        public void FillRectangle(RectangleF rect, Color color, Graphics g)
        {
            // Fills with the shared pen's brush in the given colour.
            pen.Color = color;
            g.FillRectangle(pen.Brush, rect);
        }

        //画矩形边框
        public void DrawRectangle(RectangleF rect, Color color, Graphics g)
        {
            pen.Color = color;
            // Width and height are reduced by 1 because GDI+ outlines cover width+1 pixels. A
            // 100x50 rectangle at (0,0) is therefore outlined from x 0 to 99 and y 0 to 49,
            // staying inside its area.
            g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
        }
        //画矩形边框
        public void DrawRectangle(RectangleF rect, Color color, DashStyle dashStyle,Graphics g)
        {
            // The dash style is reset to Solid afterwards, so the other helpers, which never set
            // it, keep drawing solid lines.
            pen.DashStyle = dashStyle;
            pen.Color = color;
            g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            pen.DashStyle = DashStyle.Solid;
        }

        //画椭圆边框
        public void DrawEllipse(RectangleF rect, Color color, Graphics g)
        {
            // Shrinks by 1 for the same reason as DrawRectangle, keeping the outline inside rect.
            pen.Color = color;
            g.DrawEllipse(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
        }

        //填充扇形
        public void FillPie(RectangleF rect, float startAngle, float sweepAngle, Color color, Graphics g)
        {
            pen.Color = color;
            // The full width and height are used because a fill has no outline overflow. Angles
            // are in degrees, measured clockwise from the x-axis.
            g.FillPie(pen.Brush, rect.X, rect.Y, rect.Width, rect.Height, startAngle, sweepAngle);
        }
        //画直线
        public void DrawLine(PointF p1, PointF p2, Color color, Graphics g)
        {
            pen.Color = color;
            g.DrawLine(pen, p1, p2);
        }
        //画直线
        public void DrawLine(PointF p1, PointF p2, Color color, float width, Graphics g)
        {
            // The current width is saved and restored, so helpers that never set it keep the pen's
            // default width of 1.
            float w = pen.Width;
            pen.Color = color;
            pen.Width = width;
            g.DrawLine(pen, p1, p2);
            pen.Width = w;
        }
        //画横线
        public void DrawHLine(float y, RectangleF rect, Color color, Graphics g)
        {
            pen.Color = color;
            // The line spans rect.X to rect.Right at the given y; the rectangle's vertical extent
            // is ignored.
            g.DrawLine(pen, rect.X, y, rect.Right, y);
        }
        //画横虚线
        public void DrawHLine(float y, RectangleF rect, Color color, DashStyle dashStyle, Graphics g)
        {
            // The dash style is restored to Solid after drawing, matching the other dashed
            // helpers.
            pen.DashStyle = dashStyle;
            pen.Color = color;
            g.DrawLine(pen, rect.X, y, rect.Right, y);
            pen.DashStyle = DashStyle.Solid;
        }
        //画竖线
        public void DrawVLine(float x, RectangleF rect, Color color, Graphics g)
        {
            pen.Color = color;
            // The line spans rect.Y to rect.Bottom at the given x; the rectangle's horizontal
            // extent is ignored.
            g.DrawLine(pen, x, rect.Y, x, rect.Bottom);
        }
        //画竖虚线
        public void DrawVLine(float x, RectangleF rect, Color color, DashStyle dashStyle, Graphics g)
        {
            // The dash style is reset to Solid after the line is drawn.
            pen.DashStyle = dashStyle;
            pen.Color = color;
            g.DrawLine(pen, x, rect.Y, x, rect.Bottom);
            pen.DashStyle = DashStyle.Solid;
        }

        public void FillPolygon(PointF[] points, Color color, Graphics g)
        {
            pen.Color = color;
            // Uses the Graphics default fill mode, since none is given.
            g.FillPolygon(pen.Brush, points);
        }

        public void DrawPolygon(PointF[] points, Color color, Graphics g)
        {
            pen.Color = color;
            // The outline is closed automatically from the last point back to the first.
            g.DrawPolygon(pen, points);
        }

        /// <summary>
        /// Graphics comes first here, unlike the other helpers, where it is the last parameter.
        /// </summary>
        public void DrawPath(Graphics g, GraphicsPath path, Color c)
        {
            pen.Color = c;
            g.DrawPath(pen, path);
        }

        #region 变量

        /// <summary>
        /// These initialisers give a new instance its look until properties are set or LoadFromXML
        /// runs.
        /// </summary>
        private Color backColor = Color.Black;
        private Color foreColor = Color.FromArgb(125, 12, 12);
        private Color shadowColor = Color.FromArgb(86, 84, 84);
        private Color tagColor = Color.White;

        private Color equalColor = Color.White;
        private Color upColor = Color.FromArgb(255, 59, 60);
        private Color downColor = Color.LimeGreen;
        private Color kDownColor = Color.FromArgb(20, 248, 248);
        private Color volumeColor = Color.Yellow;
        private Color volumedownColor = Color.FromArgb(84, 252, 252);
        private Color volumeupColor = Color.FromArgb(240, 248, 136);
        private Color volumefreezeColor = Color.FromArgb(255, 255, 255);
        private Color otherColor = Color.Cyan;
        private Color indexColor = Color.Silver;
        private Color flagColor = Color.LimeGreen;
        private Color hotColor = Color.FromArgb(33, 20, 132);
        private Color titleColor = Color.Yellow;

        /// <summary>
        /// Arial 12 falls inside the fonts' 5 to 30 setter range.
        /// </summary>
        private Font defaultFont = new Font("Arial", 12f, FontStyle.Regular);
        private Font defaultNumberFont = new Font("Arial", 12f, FontStyle.Regular);
        private int rowHeight = 20;

        /// <summary>
        /// Seven default colours, stored in this order.
        /// </summary>
        private Color[] defineColors = new Color[] { Color.Yellow, Color.Violet, Color.LimeGreen, Color.Blue, Color.Orange, Color.Teal, Color.Turquoise };

        private Color bullOpenColor =  Color.FromArgb(161, 66, 255);
        private Color bearOpenColor =  Color.FromArgb(0, 191, 0);
        private Color bullChangeColor =  Color.FromArgb(47, 47, 255);
        private Color bearChangeColor =  Color.FromArgb(246, 207, 18);
        private Color bullCloseColor = Color.FromArgb(165, 255, 165);
        private Color bearCloseColor = Color.FromArgb(255, 167, 255);

        private Color doubleOpenColor = Color.FromArgb(142, 232, 232);
        private Color doubleCloseColor = Color.FromArgb(255, 85, 85);

        /// <summary>
        /// The initial Empty colour is never visible, because every helper assigns a colour before
        /// drawing. The format starts with default settings and is changed only by the aligned
        /// DrawString overloads.
        /// </summary>
        private Pen pen = new Pen(Color.Empty);
        private StringFormat format = new StringFormat();

        #endregion
    }
}
