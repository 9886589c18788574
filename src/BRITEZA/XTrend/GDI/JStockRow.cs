/*
 * Reflection-driven stock table columns: JTableColumnAttribute tags a row property with a column
 * name, a cell data type and a category, and that tag is the only link between a column and its
 * data. JStockRow's string indexer scans its own tagged properties to resolve a column name, then
 * falls back to its value dictionary. JColumn reads the same attributes from the JStockRow type,
 * with no instance needed, and lists every tagged column as a checkable item. JIndexRow has no
 * tags, so neither the indexer nor JColumn applies to it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 表格中的一列：列名、单元格的数据类型和列的分类；标在行类的属性上。
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class JTableColumnAttribute : Attribute
    {
        private string columnName;
        private JDataGridColumnDataType dataType;
        private Category categoryType;

        /// <summary>
        /// All three values are fixed here, since the properties below have getters only.
        /// </summary>
        public JTableColumnAttribute(string columnName, JDataGridColumnDataType dataType, Category categoryType)
        {
            this.columnName = columnName;
            this.dataType = dataType;
            this.categoryType = categoryType;
        }

        public string ColumnName
        {
            get { return columnName; }
        }

        public JDataGridColumnDataType DataType
        {
            get { return dataType; }
        }

        /// <summary>
        /// 列的分类：行情或财务。
        /// </summary>
        public Category CategoryType
        {
            get { return categoryType; }
        }
    }

    /// <summary>
    /// 行情表（选股）中的一行个股数据；按列名取值时返回标有该列名的属性的值。
    /// </summary>
    public class JStockRow
    {
        /// <summary>
        /// 按列名存放的附加值。
        /// </summary>
        public Dictionary<string, object> value = new Dictionary<string, object>();

        /// <summary>
        /// This property has no column tag, so the indexer cannot reach it by name and JColumn
        /// never lists it.
        /// </summary>
        public byte SecurityExchange { get; set; }
        /// <summary>
        /// The quoted column name is the key the indexer matches. If two properties share a name,
        /// whichever GetProperties yields first wins.
        /// </summary>
        [JTableColumn("代码", JDataGridColumnDataType.String, Category.Market)]
        public string SecurityId { get; set; }
        [JTableColumn("名称", JDataGridColumnDataType.String, Category.Market)]
        public string Symbol { get; set; }
        [JTableColumn("涨幅%", JDataGridColumnDataType.Decimal, Category.Market)]
        public float UpRange { get; set; }
        [JTableColumn("涨跌", JDataGridColumnDataType.Decimal, Category.Market)]
        public float DownRange { get; set; }
        [JTableColumn("现价", JDataGridColumnDataType.Decimal, Category.Market)]
        public float NowPrice { get; set; }
        [JTableColumn("总量", JDataGridColumnDataType.Int, Category.Market)]
        public int TotalVolumeTraded { get; set; }
        [JTableColumn("换手率%", JDataGridColumnDataType.Decimal, Category.Market)]
        public float TurnOverRate { get; set; }
        [JTableColumn("流通市值(百万)", JDataGridColumnDataType.Decimal, Category.Market)]
        public float CirculateTotalPrice { get; set; }
        [JTableColumn("昨收", JDataGridColumnDataType.Decimal, Category.Market)]
        public float YPrice { get; set; }
        [JTableColumn("今开", JDataGridColumnDataType.Decimal, Category.Market)]
        public float OPrice { get; set; }
        [JTableColumn("最高", JDataGridColumnDataType.Decimal, Category.Market)]
        public float HPrice { get; set; }
        [JTableColumn("最低", JDataGridColumnDataType.Decimal, Category.Market)]
        public float LPrice { get; set; }
        [JTableColumn("委买量", JDataGridColumnDataType.Int, Category.Market)]
        public int DBuyTotal { get; set; }
        [JTableColumn("委卖量", JDataGridColumnDataType.Int, Category.Market)]
        public int DSellTotal { get; set; }
        [JTableColumn("买价", JDataGridColumnDataType.Decimal, Category.Market)]
        public float DBuyPrice { get; set; }
        [JTableColumn("卖价", JDataGridColumnDataType.Decimal, Category.Market)]
        public float DSellPrice { get; set; }
        [JTableColumn("总额(万)", JDataGridColumnDataType.Decimal, Category.Market)]
        public float TotalValueTraded { get; set; }
        [JTableColumn("笔数", JDataGridColumnDataType.Int, Category.Market)]
        public int NumTrades { get; set; }
        [JTableColumn("外盘", JDataGridColumnDataType.Decimal, Category.Market)]
        public float TotalBuy { get; set; }
        [JTableColumn("内盘", JDataGridColumnDataType.Decimal, Category.Market)]
        public float TotalSell { get; set; }
        [JTableColumn("量比", JDataGridColumnDataType.Decimal, Category.Market)]
        public float QRatio { get; set; }
        [JTableColumn("委比%", JDataGridColumnDataType.Decimal, Category.Market)]
        public float DRatio { get; set; }
        [JTableColumn("振幅%", JDataGridColumnDataType.Decimal, Category.Market)]
        public float AM { get; set; }
        [JTableColumn("总手", JDataGridColumnDataType.Decimal, Category.Market)]
        public float Hand { get; set; }
        [JTableColumn("总市值(百万)", JDataGridColumnDataType.Decimal, Category.Market)]
        public float TotalPrice { get; set; }
        [JTableColumn("能量%", JDataGridColumnDataType.Decimal, Category.Market)]
        public float Energy { get; set; }
        /// <summary>
        /// Unlike the Decimal finance columns, the report period is typed Int.
        /// </summary>
        [JTableColumn("报告期", JDataGridColumnDataType.Int, Category.Finance)]
        public int ReportDate { get; set; }
        [JTableColumn("市盈率", JDataGridColumnDataType.Decimal, Category.Finance)]
        public float PERadio { get; set; }
        [JTableColumn("总股本(百股)", JDataGridColumnDataType.Decimal, Category.Finance)]
        public float OutStandingShares { get; set; }
        [JTableColumn("流通股本(百股)", JDataGridColumnDataType.Decimal, Category.Finance)]
        public float PublicFloatShareQty { get; set; }
        [JTableColumn("总资产(万)", JDataGridColumnDataType.Decimal, Category.Finance)]
        public float TotalProperty { get; set; }
        [JTableColumn("流动资产(万)", JDataGridColumnDataType.Decimal, Category.Finance)]
        public float FlowProperty { get; set; }
        [JTableColumn("每股净资产", JDataGridColumnDataType.Decimal, Category.Finance)]
        public float AvgValuePerShare { get; set; }
        [JTableColumn("主营收入(万)", JDataGridColumnDataType.Decimal, Category.Finance)]
        public float MainIncoming { get; set; }
        [JTableColumn("利润总额(万)", JDataGridColumnDataType.Decimal, Category.Finance)]
        public float TotalProfit { get; set; }
        [JTableColumn("净利润(万)", JDataGridColumnDataType.Decimal, Category.Finance)]
        public float NetProfit { get; set; }
        [JTableColumn("股东人数", JDataGridColumnDataType.Decimal, Category.Finance)]
        public float TotalHolders { get; set; }
        [JTableColumn("每股收益", JDataGridColumnDataType.Decimal, Category.Finance)]
        public float EarningPerShare { get; set; }
        [JTableColumn("流动比率", JDataGridColumnDataType.Decimal, Category.Finance)]
        public float CurrentRatio { get; set; }
        [JTableColumn("速动比率", JDataGridColumnDataType.Decimal, Category.Finance)]
        public float QuickMovingRatio { get; set; }

        /// <summary>
        /// 列名为 columnName 的属性的值；没有这一列时取附加值，仍没有时为 null。
        /// </summary>
        public object this[string columnName]
        {
            // Each call walks every public property and its attributes, so reading a whole table
            // costs one reflection scan per cell. For example, this["现价"] returns NowPrice as a
            // boxed float. A name that is neither a tag nor a dictionary key, such as "foo", gives
            // null.
            get
            {
                foreach (PropertyInfo property in GetType().GetProperties())
                {
                    foreach (JTableColumnAttribute attribute in property.GetCustomAttributes(typeof(JTableColumnAttribute), true))
                    {
                        // C# string equality is ordinal and case-sensitive, so a column name must
                        // match the attribute text exactly.
                        if (attribute.ColumnName == columnName)
                            return property.GetValue(this, null);
                    }
                }
                // This fallback is reached only when no tagged property matches. A dictionary
                // entry under an existing column name, such as "代码", is therefore never returned,
                // because SecurityId is found first.
                object extra;
                // A null result is ambiguous: it can mean no such column, or a stored value of
                // null.
                return value.TryGetValue(columnName, out extra) ? extra : null;
            }
        }
    }

    /// <summary>
    /// 行情表中的一行指数数据。
    /// </summary>
    public class JIndexRow
    {
        /// <summary>
        /// Here TotalVolumeTraded is a long, while JStockRow uses an int, so values cannot be
        /// copied between the two rows without a conversion.
        /// </summary>
        public byte SecurityExchange { get; set; }
        public string SecurityId { get; set; }
        public string Symbol { get; set; }
        public float YPrice { get; set; }
        public float LastPrice { get; set; }
        public float OPrice { get; set; }
        public float HPrice { get; set; }
        public float LPrice { get; set; }
        public long TotalVolumeTraded { get; set; }
        public float TotalValueTraded { get; set; }
    }
}

namespace BRITEZA.XTrend.GDI
{
    using System.Windows.Forms;
    using BRITEZA.XTrend.Controls;

    /// <summary>
    /// 行情表的列：ReadDatas 列出个股行的各列（名称、分类），可逐列勾选。
    /// </summary>
    public class JColumn : JUserControl
    {
        private ListView listView = new ListView();

        /// <summary>
        /// The list has two columns, showing the column name and its category, and a check box on
        /// each row.
        /// </summary>
        public JColumn()
        {
            listView.Dock = DockStyle.Fill;
            listView.View = View.Details;
            listView.CheckBoxes = true;
            listView.FullRowSelect = true;
            listView.Columns.Add("列", 160);
            listView.Columns.Add("分类", 80);
            this.Controls.Add(listView);
        }

        /// <summary>
        /// 列出全部列，均为勾选。
        /// </summary>
        public void ReadDatas()
        {
            // BeginUpdate and EndUpdate bracket the fill so the list repaints once instead of once
            // per added item.
            listView.BeginUpdate();
            // Clearing first lets ReadDatas be called again without duplicating rows. It also
            // resets any unchecked columns back to checked.
            listView.Items.Clear();
            // This enumerates the same tagged properties the indexer searches, so the listed names
            // are exactly the names the indexer can resolve.
            foreach (PropertyInfo property in typeof(JStockRow).GetProperties())
            {
                foreach (JTableColumnAttribute attribute in property.GetCustomAttributes(typeof(JTableColumnAttribute), true))
                {
                    ListViewItem item = new ListViewItem(attribute.ColumnName);
                    // Any category other than Finance, such as Market, is shown as "行情".
                    item.SubItems.Add(attribute.CategoryType == Category.Finance ? "财务" : "行情");
                    // The tag keeps the whole attribute, so a caller can map a checked item back
                    // to its column name, data type and category.
                    item.Tag = attribute;
                    item.Checked = true;
                    listView.Items.Add(item);
                }
            }
            listView.EndUpdate();
        }
    }
}
