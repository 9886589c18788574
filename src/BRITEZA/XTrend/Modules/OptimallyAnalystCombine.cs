/*
 * Shows two ranking tables, one of research institutions and one of analysts, and writes the same
 * rankings to an XML file. The constructor only builds the designer controls. OnWaken then fills
 * the institution list view, sets the analyst columns, lays a clickable label over every
 * institution cell that carries a count, and finally calls ToXML. Column widths and row heights
 * are computed from each list view's size when the Init methods run, not from the designer values.
 * The list view rows and the XML tree are separate literal data, so editing a ranking in one does
 * not change the other.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;



using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using System.Xml;
using System.Text;


namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// Panel with two ranking tables. The institution table shows linked names wherever a report
    /// count is given, while the analyst list view gets only its columns here. The same rankings
    /// are also written to an XML file.
    /// </summary>
    [CombineInfo("机构研究 -- 投资机会 -- 最佳分析师报告")]
    public class OptimallyAnalystCombine : JUserControl
    {
        /// <summary>
        /// Red bold title. The constructor moves it horizontally after the designer has placed it.
        /// </summary>
        private Label lblTitle;
        /// <summary>
        /// Holds the institution heading, hint and list. It is anchored top, left and right, so it
        /// widens with the control but keeps its designer height of 178.
        /// </summary>
        private Panel panelOrganization;
        /// <summary>
        /// Anchored on all four sides, so unlike panelOrganization it also grows in height when the
        /// control does.
        /// </summary>
        private Panel panelAnalyst;
        /// <summary>
        /// Its hint text is the same string as the Description attribute that ToXML writes on the
        /// first Table element.
        /// </summary>
        private Label lblOrganizationMessage;
        private Label lblOrganization;
        /// <summary>
        /// Its hint text is the same string as the Description attribute on the second Table
        /// element in ToXML.
        /// </summary>
        private Label lblAnalystMessage;
        private Label lblAnalyst;
        /// <summary>
        /// Anchored on all sides inside its panel. InitOrganizationListView reads its Width and
        /// Height, and OnWaken places link labels inside its client area.
        /// </summary>
        private ListView lvOrganization;
        /// <summary>
        /// Receives columns but no rows in this class. Its Height sets the row height that any rows
        /// it later gets would use.
        /// </summary>
        private ListView lvAnalyst;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// InitializeComponent has to run first, since every control field is null until it creates
        /// them. The list views are left empty here and are filled only by OnWaken.
        /// </summary>
        public OptimallyAnalystCombine()
        {
            //
            // Windows.Forms 窗体设计器支持所必需的
            //
            InitializeComponent();

            // Replaces the designer X of 294. With the designer width 784 and label width 127,
            // this gives 784 / 2 + 127 = 519, while Y stays at 5.
            lblTitle.Location = new Point(this.Width / 2 + lblTitle.Width, lblTitle.Location.Y);



        }

        /// <summary>
        /// Fills both list views, lays links over the institution cells that carry a count, then
        /// writes the XML file. The lists must be filled before the link loop, because link
        /// placement reads the cell bounds.
        /// </summary>
        protected void OnWaken()
        {
            // Sets the row height and columns from lvOrganization's current size, then adds its
            // three rank rows.
            InitOrganizationListView();
            // Only gives lvAnalyst its four columns. The link loop below never touches lvAnalyst,
            // so no analyst cell gets a link.
            InitAnalystListView();

            // With the three rows added above, this outer loop runs three times. Links are found
            // in 2, 3 and 3 cells of those rows in turn, which makes eight labels in all.
            for (int i = 0; i < lvOrganization.Items.Count; i++)
            {
                // SubItems[0] is the item's own Text, so each row here has a Count of 5 and j runs
                // from 1 to 4, one pass per award column.
                for (int j = 1; j < lvOrganization.Items[i].SubItems.Count; j++)
                {
                    // Only cells whose text holds the full-width opening parenthesis "（" become
                    // links, so a count written with an ASCII "(" stays plain text. The inner loop
                    // starts at subitem 1, so the rank column is never linked.
                    if (lvOrganization.Items[i].SubItems[j].Text.Contains("（"))
                    {
                        // Each label is added to lvOrganization.Controls below, so the list view
                        // holds it as a child control and disposes it along with itself.
                        LinkLabel ll = new LinkLabel();
                        // The text is copied once. Changing the subitem text later leaves the
                        // label showing the old value.
                        ll.Text = lvOrganization.Items[i].SubItems[j].Text;
                        // The handler captures ll, which is declared inside the loop body, so each
                        // label shows its own full cell text, count included, when clicked.
                        ll.Click += delegate(object sender, EventArgs e)
                        {
                            // The handler only shows the label text, for instance a name followed
                            // by "（43）", and does nothing further.
                            MessageBox.Show(ll.Text);

                        };
                        // Centres the text inside the inset rectangle set below, so short names
                        // sit in the middle of their column.
                        ll.TextAlign = ContentAlignment.MiddleCenter;
                        // SubItem.Bounds only has a meaningful value once the item sits in the
                        // list view in Details view, which is why both Init methods run before
                        // this loop. The bounds are relative to the list view's client area, so
                        // the label is added to lvOrganization.Controls rather than to the panel.
                        // The 2-pixel inset on every side leaves the grid lines visible. For
                        // example, a cell at (85, 37, 170, 37) gives a label at (87, 39, 166, 33).
                        Rectangle r = lvOrganization.Items[i].SubItems[j].Bounds;
                        ll.Bounds = new Rectangle(r.X + 2, r.Y + 2, r.Width - 4, r.Height - 4);
                        this.lvOrganization.Controls.Add(ll);
                        // Keeps the label above any other child control of the list view.
                        ll.BringToFront();
                    }
                }
            }
            // Runs after the labels are placed. An exception from ToXML therefore reaches the
            // caller with the list view already filled and linked.
            ToXML();
        }




        /// <summary>
        /// 初始化ListView
        /// </summary>
        private void InitOrganizationListView()
        {
            // No images are ever added to this list. Only its ImageSize is used, as described
            // below.
            ImageList svrImage = new ImageList();
            // In Details view the row height follows the height of SmallImageList.ImageSize, so
            // this sets each row to a quarter of the list height. With the designer height of 148,
            // rows are 148 / 4 = 37 pixels, enough for three rows plus the header. The 2-pixel
            // width keeps the unused image slot narrow. ImageSize accepts only 1 to 256 per side,
            // so this line throws if the list view is shorter than 4 or taller than 1027 pixels.
            svrImage.ImageSize = new System.Drawing.Size(2, lvOrganization.Height / 4);
            // Assigning the image list is what applies the computed row height. Without it, rows
            // use the default height that follows the font.
            lvOrganization.SmallImageList = svrImage;

            // Columns are rebuilt on each call, so their widths follow the list view's size at
            // that moment rather than the designer size.
            lvOrganization.Columns.Clear();

            // One variable is reused for all five headers. Each new ColumnHeader is a separate
            // object, so reassigning ch does not affect headers already added.
            ColumnHeader ch;


            ch = new ColumnHeader();
            // Widths are taken from the current list width minus 5 and split 1 : 2 : 2 : 2 : 2 in
            // ninths, with integer division. With the designer width 774, wd = 769, so the first
            // column is 85 and each other column is 1538 / 9 = 170. That makes 765 in all, which
            // keeps the sum under the control width.
            int wd = lvOrganization.Width - 5;
            ch.Width = wd / 9;
            // The rank column's header stays empty, matching the empty first Column element in
            // ToXML.
            ch.Text = "";
            ch.TextAlign = HorizontalAlignment.Center;
            // The order of Add calls fixes column indices: column 0 shows the item text, and
            // columns 1 to 4 show SubItems 1 to 4 in the order they are added to each row.
            lvOrganization.Columns.Add(ch);

            ch = new ColumnHeader();
            // Multiplying before dividing keeps rounding to a single step. For wd = 800, 800 * 2 /
            // 9 gives 177, while (800 / 9) * 2 would give 176.
            ch.Width = wd * 2 / 9;
            // The four award headers here and the Column elements in ToXML are written out
            // separately, in the same order.
            ch.Text = "本土最佳研究团队";
            ch.TextAlign = HorizontalAlignment.Center;
            lvOrganization.Columns.Add(ch);

            ch = new ColumnHeader();
            ch.Width = wd * 2 / 9;
            ch.Text = "最具影响力的研究机构";
            ch.TextAlign = HorizontalAlignment.Center;
            lvOrganization.Columns.Add(ch);

            ch = new ColumnHeader();
            ch.Width = wd * 2 / 9;
            ch.Text = "进步最快研究机构";
            ch.TextAlign = HorizontalAlignment.Center;
            lvOrganization.Columns.Add(ch);

            ch = new ColumnHeader();
            ch.Width = wd * 2 / 9;
            ch.Text = "最佳销售服务团队";
            ch.TextAlign = HorizontalAlignment.Center;
            lvOrganization.Columns.Add(ch);



            // Each item is one rank. Its own text fills the first column, and the four subitems
            // fill the four award columns in header order.
            ListViewItem lvi = new ListViewItem();

            // The rank words here are the same strings as the first Cell of each Row in the first
            // XML table and the placing headers of the analyst table.
            lvi.Text = "第一名";
            lvi.ForeColor = Color.Black;

            // A new subitem object is created before every Add, so each cell keeps its own text
            // and its own bounds.
            ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem();
            // An institution cell keeps its report count in full-width parentheses, as
            // "name（count）". OnWaken turns exactly these cells into links; cells without the
            // parentheses stay plain.
            subItem.Text = "中信证券（43）";
            subItem.ForeColor = Color.Blue;
            lvi.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            // This cell has no full-width parentheses, so it gets no link label, and its XML
            // CellContent has Number "0".
            subItem.Text = "申银万国";
            subItem.ForeColor = Color.Blue;
            lvi.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Text = "平安证券（45）";
            subItem.ForeColor = Color.Blue;
            lvi.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Text = "中金公司";
            subItem.ForeColor = Color.Blue;
            lvi.SubItems.Add(subItem);

            // Rows appear in the order they are added, so this first Add is the top rank.
            lvOrganization.Items.Add(lvi);


            // Second rank row, built the same way from one rank text and four subitems.
            lvi = new ListViewItem();
            lvi.Text = "第二名";
            lvi.ForeColor = Color.Black;

            subItem = new ListViewItem.ListViewSubItem();
            subItem.Text = "申银万国";
            subItem.ForeColor = Color.Blue;
            lvi.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Text = "中信证券（43）";
            subItem.ForeColor = Color.Blue;
            lvi.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Text = "联合证券（30）";
            subItem.ForeColor = Color.Blue;
            lvi.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            // A name can appear in more than one column of a row. Each occurrence gets its own
            // label, because the loop checks every cell separately.
            subItem.Text = "中信证券（43）";
            subItem.ForeColor = Color.Blue;
            lvi.SubItems.Add(subItem);

            lvOrganization.Items.Add(lvi);

            // Third rank row. Three of its four cells carry counts.
            lvi = new ListViewItem();
            lvi.Text = "第三名";
            lvi.ForeColor = Color.Black;

            subItem = new ListViewItem.ListViewSubItem();
            subItem.Text = "国泰君安（43）";
            subItem.ForeColor = Color.Blue;
            lvi.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Text = "中金公司";
            subItem.ForeColor = Color.Blue;
            lvi.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Text = "国金证券（27）";
            subItem.ForeColor = Color.Blue;
            lvi.SubItems.Add(subItem);
            subItem = new ListViewItem.ListViewSubItem();
            subItem.Text = "东方证券（36）";
            subItem.ForeColor = Color.Blue;
            lvi.SubItems.Add(subItem);

            lvOrganization.Items.Add(lvi);


        }

        /// <summary>
        /// 初始化ListView
        /// </summary>
        private void InitAnalystListView()
        {
            // As in InitOrganizationListView, this image list carries no images and serves only to
            // set the row height.
            ImageList svrImage = new ImageList();
            // Same row-height rule, using a tenth of the list height: 290 / 10 = 29 pixels per
            // row. The division stays within ImageSize's 1 to 256 range only for heights from 10
            // to 2569.
            svrImage.ImageSize = new System.Drawing.Size(2, lvAnalyst.Height / 10);
            // The row height takes effect once the list is assigned, even though no rows are added
            // in this class.
            lvAnalyst.SmallImageList = svrImage;

            // Clearing first lets a repeated call rebuild the four columns rather than add four
            // more.
            lvAnalyst.Columns.Clear();

            ColumnHeader ch;


            ch = new ColumnHeader();
            // Four equal quarters of the width minus 5: with the designer width 774, each column
            // is 769 / 4 = 192, 768 in all.
            int wd = lvAnalyst.Width - 5;
            // All four columns use the same expression, so they are exactly equal and any
            // remainder of the division is dropped.
            ch.Width = wd / 4;
            // These header texts match the four Column elements of the second Table in ToXML.
            ch.Text = "研究领域";
            ch.TextAlign = HorizontalAlignment.Center;
            lvAnalyst.Columns.Add(ch);

            ch = new ColumnHeader();
            ch.Width = wd / 4;
            ch.Text = "第一名";
            ch.TextAlign = HorizontalAlignment.Center;
            lvAnalyst.Columns.Add(ch);

            ch = new ColumnHeader();
            ch.Width = wd / 4;
            ch.Text = "第二名";
            ch.TextAlign = HorizontalAlignment.Center;
            lvAnalyst.Columns.Add(ch);

            ch = new ColumnHeader();
            ch.Width = wd / 4;
            ch.Text = "第三名";
            ch.TextAlign = HorizontalAlignment.Center;
            // After the last header, lvAnalyst has columns only. The analyst rows exist only in
            // the XML written by ToXML.
            lvAnalyst.Columns.Add(ch);

        }



        /// <summary>
        /// Builds the same rankings as a document of the form Page, Head, then two Table elements.
        /// Each table holds Columns and Rows, with each Row made of Cells. The result is written in
        /// GB2312 to 最佳分析师报告.xml. The whole tree is built in memory before the file is touched, so
        /// nothing is written if building fails.
        /// </summary>
        private void ToXML()
        {
            // Declared before the try so that the finally block can reach it.
            XmlDocument doc = null;
            try
            {
                doc = new XmlDocument();
                // Page is the single root element, and everything else is nested under it.
                XmlNode newElem = CreateXmlNode(doc, XmlNodeType.Element, "Page");
                // An XmlDocument accepts only one root element, so both Table elements are
                // appended to Page rather than to doc.
                doc.AppendChild(newElem);

                // Head carries the report title as its text. Its Description attribute is appended
                // after the element is already in the tree, which XmlDocument allows.
                XmlNode childRoot = CreateXmlNode(doc, XmlNodeType.Element, "Head");
                childRoot.InnerText = "最佳分析师报告";
                newElem.AppendChild(childRoot);
                XmlAttribute attr = doc.CreateAttribute("Description");
                attr.Value = "本表格最佳研究机构和最佳分析师的数据来源为新财富主办的“2008新财富最佳分析师”评选结果。";
                childRoot.Attributes.Append(attr);




                // The Name value is the same string as the text of lblOrganization.
                XmlNode tableRoot = CreateXmlNode(doc, XmlNodeType.Element, "Table");
                attr = doc.CreateAttribute("Name");
                attr.Value = "最佳研究机构";
                tableRoot.Attributes.Append(attr);

                attr = doc.CreateAttribute("Description");
                // The same string as lblOrganizationMessage.Text.
                attr.Value = "可点击研究机构名称查询来自该机构的研究报告，括号内的数字为机构最近一周发布的报告数量";
                tableRoot.Attributes.Append(attr); 
                
                // AppendChild adds at the end, and children are written in insertion order, so
                // this Table follows Head in the file.
                newElem.AppendChild(tableRoot);


                // Columns is appended before Rows, so it comes first in the file.
                XmlNode columnsElem = CreateXmlNode(doc, XmlNodeType.Element, "Columns");
                tableRoot.AppendChild(columnsElem);

                // An empty name stands for the rank column. There is one Column per list view
                // header, in the same order.
                XmlNode columnElem = CreateXmlNode(doc, XmlNodeType.Element, "Column");
                columnElem.InnerText = "";
                columnsElem.AppendChild(columnElem);
                columnElem = CreateXmlNode(doc, XmlNodeType.Element, "Column");
                columnElem.InnerText = "本土最佳研究团队";
                columnsElem.AppendChild(columnElem);
                columnElem = CreateXmlNode(doc, XmlNodeType.Element, "Column");
                columnElem.InnerText = "最具影响力的研究机构";
                columnsElem.AppendChild(columnElem);
                columnElem = CreateXmlNode(doc, XmlNodeType.Element, "Column");
                columnElem.InnerText = "进步最快研究机构";
                columnsElem.AppendChild(columnElem);
                columnElem = CreateXmlNode(doc, XmlNodeType.Element, "Column");
                columnElem.InnerText = "最佳销售服务团队";
                columnsElem.AppendChild(columnElem);

                // Rows holds one Row per rank, three for this table.
                XmlNode rowsElem = CreateXmlNode(doc, XmlNodeType.Element, "Rows");
                tableRoot.AppendChild(rowsElem);



                // Each Row gets five Cells: one rank cell with Number "0" and four award cells
                // with Number "1".
                XmlNode rowElem = CreateXmlNode(doc, XmlNodeType.Element, "Row");
                rowsElem.AppendChild(rowElem);

                // A Cell with Number "0" holds its text directly. A Cell with Number "1" holds one
                // or more CellContent children instead. In CellContent, Number carries the report
                // count, and "0" is used for the entries that the list view shows without a count.
                XmlNode cellElem = CreateXmlNode(doc, XmlNodeType.Element, "Cell");
                attr = doc.CreateAttribute("Number");
                attr.Value = "0";
                cellElem.Attributes.Append(attr);
                // The rank text sits directly in the Cell, not in a CellContent.
                cellElem.InnerText = "第一名";
                rowElem.AppendChild(cellElem);

                cellElem = CreateXmlNode(doc, XmlNodeType.Element, "Cell");
                attr = doc.CreateAttribute("Number");
                attr.Value = "1";
                cellElem.Attributes.Append(attr);
                // The name goes into the element text and the count into the Number attribute,
                // without the parentheses used in the list view.
                XmlNode cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "中信证券";
                attr = doc.CreateAttribute("Number");
                attr.Value = "43";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);
                rowElem.AppendChild(cellElem);

                cellElem = CreateXmlNode(doc, XmlNodeType.Element, "Cell");
                attr = doc.CreateAttribute("Number");
                attr.Value = "1";
                cellElem.Attributes.Append(attr);
                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "申银万国";
                attr = doc.CreateAttribute("Number");
                // The list view shows this name without parentheses, which is why its count is "0"
                // here.
                attr.Value = "0";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);
                rowElem.AppendChild(cellElem);


                cellElem = CreateXmlNode(doc, XmlNodeType.Element, "Cell");
                attr = doc.CreateAttribute("Number");
                attr.Value = "1";
                cellElem.Attributes.Append(attr);
                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "平安证券";
                attr = doc.CreateAttribute("Number");
                attr.Value = "45";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);
                rowElem.AppendChild(cellElem);


                cellElem = CreateXmlNode(doc, XmlNodeType.Element, "Cell");
                attr = doc.CreateAttribute("Number");
                attr.Value = "1";
                cellElem.Attributes.Append(attr);
                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "中金公司";
                attr = doc.CreateAttribute("Number");
                attr.Value = "0";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);
                rowElem.AppendChild(cellElem);



                // Second rank row, with the same five-cell layout.
                rowElem = CreateXmlNode(doc, XmlNodeType.Element, "Row");
                rowsElem.AppendChild(rowElem);

                cellElem = CreateXmlNode(doc, XmlNodeType.Element, "Cell");
                attr = doc.CreateAttribute("Number");
                attr.Value = "0";
                cellElem.Attributes.Append(attr);
                cellElem.InnerText = "第二名";
                rowElem.AppendChild(cellElem);

                cellElem = CreateXmlNode(doc, XmlNodeType.Element, "Cell");
                attr = doc.CreateAttribute("Number");
                attr.Value = "1";
                cellElem.Attributes.Append(attr);
                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "申银万国";
                attr = doc.CreateAttribute("Number");
                attr.Value = "0";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);
                rowElem.AppendChild(cellElem);

                cellElem = CreateXmlNode(doc, XmlNodeType.Element, "Cell");
                attr = doc.CreateAttribute("Number");
                attr.Value = "1";
                cellElem.Attributes.Append(attr);
                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "中信证券";
                attr = doc.CreateAttribute("Number");
                attr.Value = "43";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);
                rowElem.AppendChild(cellElem);



                cellElem = CreateXmlNode(doc, XmlNodeType.Element, "Cell");
                attr = doc.CreateAttribute("Number");
                attr.Value = "1";
                cellElem.Attributes.Append(attr);
                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "联合证券";
                attr = doc.CreateAttribute("Number");
                attr.Value = "30";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);
                rowElem.AppendChild(cellElem);


                cellElem = CreateXmlNode(doc, XmlNodeType.Element, "Cell");
                attr = doc.CreateAttribute("Number");
                attr.Value = "1";
                cellElem.Attributes.Append(attr);
                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "中信证券";
                attr = doc.CreateAttribute("Number");
                attr.Value = "43";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);
                rowElem.AppendChild(cellElem);



                // Third rank row, with the same five-cell layout.
                rowElem = CreateXmlNode(doc, XmlNodeType.Element, "Row");
                rowsElem.AppendChild(rowElem);

                cellElem = CreateXmlNode(doc, XmlNodeType.Element, "Cell");
                attr = doc.CreateAttribute("Number");
                attr.Value = "0";
                cellElem.Attributes.Append(attr);
                cellElem.InnerText = "第三名";
                rowElem.AppendChild(cellElem);

                cellElem = CreateXmlNode(doc, XmlNodeType.Element, "Cell");
                attr = doc.CreateAttribute("Number");
                attr.Value = "1";
                cellElem.Attributes.Append(attr);
                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "国泰君安";
                attr = doc.CreateAttribute("Number");
                attr.Value = "43";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);
                rowElem.AppendChild(cellElem);

                cellElem = CreateXmlNode(doc, XmlNodeType.Element, "Cell");
                attr = doc.CreateAttribute("Number");
                attr.Value = "1";
                cellElem.Attributes.Append(attr);
                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "中金公司";
                attr = doc.CreateAttribute("Number");
                attr.Value = "0";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);
                rowElem.AppendChild(cellElem);



                cellElem = CreateXmlNode(doc, XmlNodeType.Element, "Cell");
                attr = doc.CreateAttribute("Number");
                attr.Value = "1";
                cellElem.Attributes.Append(attr);
                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "国金证券";
                attr = doc.CreateAttribute("Number");
                attr.Value = "27";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);
                rowElem.AppendChild(cellElem);


                cellElem = CreateXmlNode(doc, XmlNodeType.Element, "Cell");
                attr = doc.CreateAttribute("Number");
                attr.Value = "1";
                cellElem.Attributes.Append(attr);
                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "东方证券";
                attr = doc.CreateAttribute("Number");
                attr.Value = "36";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);
                rowElem.AppendChild(cellElem);



                // Second table. Its Name equals the text of lblAnalyst, and its Description below
                // equals the text of lblAnalystMessage.
                tableRoot = CreateXmlNode(doc, XmlNodeType.Element, "Table");
                attr = doc.CreateAttribute("Name");
                attr.Value = "行业与策略分析师";
                tableRoot.Attributes.Append(attr);

                attr = doc.CreateAttribute("Description");
                attr.Value = "可点击分析师的名称查询来自该分析师的研究报告（括号内的数字为分析师最近一月的报告数量）";
                tableRoot.Attributes.Append(attr);


                newElem.AppendChild(tableRoot);


                // Four Column elements follow, with the same names and order as the headers set up
                // in InitAnalystListView.
                columnsElem = CreateXmlNode(doc, XmlNodeType.Element, "Columns");
                tableRoot.AppendChild(columnsElem);

                columnElem = CreateXmlNode(doc, XmlNodeType.Element, "Column");
                columnElem.InnerText = "研究领域";
                columnsElem.AppendChild(columnElem);
                columnElem = CreateXmlNode(doc, XmlNodeType.Element, "Column");
                columnElem.InnerText = "第一名";
                columnsElem.AppendChild(columnElem);
                columnElem = CreateXmlNode(doc, XmlNodeType.Element, "Column");
                columnElem.InnerText = "第二名";
                columnsElem.AppendChild(columnElem);
                columnElem = CreateXmlNode(doc, XmlNodeType.Element, "Column");
                columnElem.InnerText = "第三名";
                columnsElem.AppendChild(columnElem);

                rowsElem = CreateXmlNode(doc, XmlNodeType.Element, "Rows");
                tableRoot.AppendChild(rowsElem);



                // Each analyst Row has one field Cell with Number "0" followed by three placing
                // Cells with Number "1".
                rowElem = CreateXmlNode(doc, XmlNodeType.Element, "Row");
                rowsElem.AppendChild(rowElem);

                cellElem = CreateXmlNode(doc, XmlNodeType.Element, "Cell");
                attr = doc.CreateAttribute("Number");
                attr.Value = "0";
                cellElem.Attributes.Append(attr);
                cellElem.InnerText = "策略研究";
                rowElem.AppendChild(cellElem);

                // The three placing cells of this row hold 3, 3 and 2 analyst entries after their
                // institution entry.
                cellElem = CreateXmlNode(doc, XmlNodeType.Element, "Cell");
                attr = doc.CreateAttribute("Number");
                attr.Value = "1";
                cellElem.Attributes.Append(attr);
                // In the analyst table each placing cell starts with one CellContent for the
                // institution, followed by one CellContent per analyst in that placing. The number
                // of analysts varies from cell to cell.
                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                // In this table every institution entry carries Number "0". Only analyst entries
                // carry non-zero counts.
                cellContentElem.InnerText = "申银万国";
                attr = doc.CreateAttribute("Number");
                attr.Value = "0";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);

                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "张明";
                attr = doc.CreateAttribute("Number");
                attr.Value = "0";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);

                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "李华";
                attr = doc.CreateAttribute("Number");
                attr.Value = "2";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);

                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "王磊";
                attr = doc.CreateAttribute("Number");
                attr.Value = "1";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);
                rowElem.AppendChild(cellElem);


                cellElem = CreateXmlNode(doc, XmlNodeType.Element, "Cell");
                attr = doc.CreateAttribute("Number");
                attr.Value = "1";
                cellElem.Attributes.Append(attr);
                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "中信证券";
                attr = doc.CreateAttribute("Number");
                attr.Value = "0";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);

                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "赵文杰";
                attr = doc.CreateAttribute("Number");
                attr.Value = "0";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);

                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "孙涛";
                attr = doc.CreateAttribute("Number");
                attr.Value = "0";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);

                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "周平";
                attr = doc.CreateAttribute("Number");
                attr.Value = "0";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);
                rowElem.AppendChild(cellElem);

                cellElem = CreateXmlNode(doc, XmlNodeType.Element, "Cell");
                attr = doc.CreateAttribute("Number");
                attr.Value = "1";
                cellElem.Attributes.Append(attr);
                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "中金公司";
                attr = doc.CreateAttribute("Number");
                attr.Value = "0";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);

                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "吴斌";
                attr = doc.CreateAttribute("Number");
                attr.Value = "0";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);

                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "郑琳";
                attr = doc.CreateAttribute("Number");
                attr.Value = "2";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);
                rowElem.AppendChild(cellElem);


                // Second field row. Each of its three placing cells holds one institution entry
                // and one analyst entry, all with Number "0".
                rowElem = CreateXmlNode(doc, XmlNodeType.Element, "Row");
                rowsElem.AppendChild(rowElem);

                cellElem = CreateXmlNode(doc, XmlNodeType.Element, "Cell");
                attr = doc.CreateAttribute("Number");
                attr.Value = "0";
                cellElem.Attributes.Append(attr);
                cellElem.InnerText = "宏观经济";
                rowElem.AppendChild(cellElem);

                cellElem = CreateXmlNode(doc, XmlNodeType.Element, "Cell");
                attr = doc.CreateAttribute("Number");
                attr.Value = "1";
                cellElem.Attributes.Append(attr);
                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "安信证券";
                attr = doc.CreateAttribute("Number");
                attr.Value = "0";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);

                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "冯国栋";
                attr = doc.CreateAttribute("Number");
                attr.Value = "0";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);
                rowElem.AppendChild(cellElem);




                cellElem = CreateXmlNode(doc, XmlNodeType.Element, "Cell");
                attr = doc.CreateAttribute("Number");
                attr.Value = "1";
                cellElem.Attributes.Append(attr);
                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "中信证券";
                attr = doc.CreateAttribute("Number");
                attr.Value = "0";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);

                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "何雪梅";
                attr = doc.CreateAttribute("Number");
                attr.Value = "0";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);
                rowElem.AppendChild(cellElem);


                cellElem = CreateXmlNode(doc, XmlNodeType.Element, "Cell");
                attr = doc.CreateAttribute("Number");
                attr.Value = "1";
                cellElem.Attributes.Append(attr);
                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "中金公司";
                attr = doc.CreateAttribute("Number");
                attr.Value = "0";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);

                cellContentElem = CreateXmlNode(doc, XmlNodeType.Element, "CellContent");
                cellContentElem.InnerText = "许志远";
                attr = doc.CreateAttribute("Number");
                attr.Value = "0";
                cellContentElem.Attributes.Append(attr);
                cellElem.AppendChild(cellContentElem);
                // This is the last Cell of the second row, which leaves two Rows in this table.
                rowElem.AppendChild(cellElem);




                // The relative file name resolves against the process's current working directory,
                // not the program folder. The file therefore lands wherever the process was
                // started from or last changed directory to.
                if (File.Exists("最佳分析师报告.xml"))
                {
                    // An IOException from a locked or read-only file is not an XmlException, so it
                    // passes straight through the catch below.
                    File.Delete("最佳分析师报告.xml");
                }

                // GB2312 stores each Chinese character as two bytes. The writer opens the file
                // itself and holds it until Close.
                XmlTextWriter xw = new XmlTextWriter(@"最佳分析师报告.xml", Encoding.GetEncoding("GB2312"));
                // Indented output puts each element on its own line, while element text stays on
                // the same line as its element.
                xw.Formatting = Formatting.Indented;


                // WriteContentTo writes only the document's children, here the Page element and
                // everything under it.
                doc.WriteContentTo(xw);

                // Close flushes the writer and releases the file handle; before that the file on
                // disk may be incomplete.
                xw.Close();
            }
            catch (XmlException exc)
            {
                // Only XmlException is caught here, and it is passed on to the caller. In every
                // case the finally block still runs.
                throw exc;
            }
            finally
            {
                // Runs on success and on every exception path. Since doc is a local, this only
                // drops this method's own reference.
                doc = null;
            }
        }

        /// <summary>
        /// A null namespace URI creates the element in no namespace, so every element name is
        /// written without a prefix.
        /// </summary>
        private XmlNode CreateXmlNode(XmlDocument document, XmlNodeType nodeType, String name)
        {
            // With XmlNodeType.Element the returned node is an XmlElement, which is why ToXML can
            // use its Attributes collection.
            return document.CreateNode(nodeType, name, null);
        }


        #region 组件设计器生成的代码
        /// <summary>
        /// Designer components are released only when called from Dispose(); when disposing is
        /// false, only the base cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Control.Dispose also disposes child controls, including the link labels that OnWaken
            // added to lvOrganization.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.panelOrganization = new System.Windows.Forms.Panel();
            this.lvOrganization = new System.Windows.Forms.ListView();
            this.lblOrganizationMessage = new System.Windows.Forms.Label();
            this.lblOrganization = new System.Windows.Forms.Label();
            this.panelAnalyst = new System.Windows.Forms.Panel();
            this.lvAnalyst = new System.Windows.Forms.ListView();
            this.lblAnalystMessage = new System.Windows.Forms.Label();
            this.lblAnalyst = new System.Windows.Forms.Label();
            this.panelOrganization.SuspendLayout();
            this.panelAnalyst.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.lblTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.Red;
            this.lblTitle.Location = new System.Drawing.Point(294, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(127, 16);
            this.lblTitle.TabIndex = 16;
            this.lblTitle.Text = "最佳分析师报告";
            // 
            // panelOrganization
            // 
            this.panelOrganization.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelOrganization.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.panelOrganization.Controls.Add(this.lvOrganization);
            this.panelOrganization.Controls.Add(this.lblOrganizationMessage);
            this.panelOrganization.Controls.Add(this.lblOrganization);
            this.panelOrganization.Location = new System.Drawing.Point(3, 56);
            this.panelOrganization.Name = "panelOrganization";
            this.panelOrganization.Size = new System.Drawing.Size(778, 178);
            this.panelOrganization.TabIndex = 17;
            // 
            // lvOrganization
            // 
            this.lvOrganization.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.lvOrganization.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvOrganization.GridLines = true;
            this.lvOrganization.Location = new System.Drawing.Point(1, 27);
            this.lvOrganization.MultiSelect = false;
            this.lvOrganization.Name = "lvOrganization";
            this.lvOrganization.Size = new System.Drawing.Size(774, 148);
            this.lvOrganization.TabIndex = 2;
            this.lvOrganization.UseCompatibleStateImageBehavior = false;
            this.lvOrganization.View = System.Windows.Forms.View.Details;
            // 
            // lblOrganizationMessage
            // 
            this.lblOrganizationMessage.AutoSize = true;
            this.lblOrganizationMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.lblOrganizationMessage.Location = new System.Drawing.Point(129, 11);
            this.lblOrganizationMessage.Name = "lblOrganizationMessage";
            this.lblOrganizationMessage.Size = new System.Drawing.Size(509, 12);
            this.lblOrganizationMessage.TabIndex = 1;
            this.lblOrganizationMessage.Text = "可点击研究机构名称查询来自该机构的研究报告，括号内的数字为机构最近一周发布的报告数量";
            // 
            // lblOrganization
            // 
            this.lblOrganization.AutoSize = true;
            this.lblOrganization.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.lblOrganization.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOrganization.Location = new System.Drawing.Point(10, 9);
            this.lblOrganization.Name = "lblOrganization";
            this.lblOrganization.Size = new System.Drawing.Size(97, 14);
            this.lblOrganization.TabIndex = 0;
            this.lblOrganization.Text = "最佳研究机构";
            // 
            // panelAnalyst
            // 
            this.panelAnalyst.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAnalyst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.panelAnalyst.Controls.Add(this.lvAnalyst);
            this.panelAnalyst.Controls.Add(this.lblAnalystMessage);
            this.panelAnalyst.Controls.Add(this.lblAnalyst);
            this.panelAnalyst.Location = new System.Drawing.Point(3, 240);
            this.panelAnalyst.Name = "panelAnalyst";
            this.panelAnalyst.Size = new System.Drawing.Size(778, 322);
            this.panelAnalyst.TabIndex = 18;
            // 
            // lvAnalyst
            // 
            this.lvAnalyst.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvAnalyst.GridLines = true;
            this.lvAnalyst.Location = new System.Drawing.Point(4, 29);
            this.lvAnalyst.MultiSelect = false;
            this.lvAnalyst.Name = "lvAnalyst";
            this.lvAnalyst.Size = new System.Drawing.Size(774, 290);
            this.lvAnalyst.TabIndex = 4;
            this.lvAnalyst.UseCompatibleStateImageBehavior = false;
            this.lvAnalyst.View = System.Windows.Forms.View.Details;
            // 
            // lblAnalystMessage
            // 
            this.lblAnalystMessage.AutoSize = true;
            this.lblAnalystMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.lblAnalystMessage.Location = new System.Drawing.Point(159, 14);
            this.lblAnalystMessage.Name = "lblAnalystMessage";
            this.lblAnalystMessage.Size = new System.Drawing.Size(521, 12);
            this.lblAnalystMessage.TabIndex = 3;
            this.lblAnalystMessage.Text = "可点击分析师的名称查询来自该分析师的研究报告（括号内的数字为分析师最近一月的报告数量）";
            // 
            // lblAnalyst
            // 
            this.lblAnalyst.AutoSize = true;
            this.lblAnalyst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.lblAnalyst.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAnalyst.Location = new System.Drawing.Point(10, 12);
            this.lblAnalyst.Name = "lblAnalyst";
            this.lblAnalyst.Size = new System.Drawing.Size(127, 14);
            this.lblAnalyst.TabIndex = 2;
            this.lblAnalyst.Text = "行业与策略分析师";
            // 
            // OptimallyAnalystCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panelAnalyst);
            this.Controls.Add(this.panelOrganization);
            this.Controls.Add(this.lblTitle);
            this.Name = "OptimallyAnalystCombine";
            this.Size = new System.Drawing.Size(784, 565);
            this.panelOrganization.ResumeLayout(false);
            this.panelOrganization.PerformLayout();
            this.panelAnalyst.ResumeLayout(false);
            this.panelAnalyst.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }



}
