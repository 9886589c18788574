/*
 * Screens securities against user conditions and reads stock-picking settings from an XML control
 * file. GetColumns reflects over the attributed properties of JStockRow to list the filterable
 * columns. ReadSelectionStockInformation starts from every security key in jData, computes all
 * grid rows once through ColumnValueCalculate, then applies each condition in turn. For each
 * condition, ReadPKeysAccordingCondition looks up the column's data type via
 * FindJTableColumnAttribute and compares every row's value. Each static Read* method loads the
 * file on its own and falls back to defaults when loading or parsing throws.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using BRITEZA.XTrend.Data;
using System.Xml;

namespace BRITEZA.XTrend.GDI
{
    public class SelectStockManager
    {
        /// <summary>
        /// Supplies the security key list and the data for row computation; only instance methods
        /// use it, so the static readers work without an instance.
        /// </summary>
        private JData jData = null;

        public SelectStockManager(JData jData)
        {
            this.jData = jData;
        }

        /// <summary>
        /// 获取色盘股中列的信息
        /// </summary>
        /// <returns>色盘股中列的信息的列表</returns>
        public static IList<JTableColumnAttribute> GetColumns()
        {
            Type JStockRowType = typeof(JStockRow);
            // Keyed by column name, so the returned values come out sorted by name; Add throws if
            // two attributed properties share a column name.
            SortedList<string, JTableColumnAttribute> JTableColumnAttribute_List = new SortedList<string, JTableColumnAttribute>();
            PropertyInfo[] PropertyInfo_array = JStockRowType.GetProperties();
            foreach (PropertyInfo property in PropertyInfo_array)
            {
                // Only a length of exactly one is accepted, so properties with no attribute or
                // with several are skipped.
                object[] JTableColumnAttribute_array = property.GetCustomAttributes(typeof(JTableColumnAttribute), true);
                if (JTableColumnAttribute_array.Length == 1)
                {
                    JTableColumnAttribute attribute = JTableColumnAttribute_array[0] as JTableColumnAttribute;
                    // The code and name columns are left out, so they never appear as filter
                    // columns.
                    if (attribute.ColumnName == "代码" || attribute.ColumnName == "名称")
                    { continue; }
                    JTableColumnAttribute_List.Add(attribute.ColumnName, attribute);
                }
            }
            // Values is a view over the sorted list in key order, not a separate copy.
            return JTableColumnAttribute_List.Values;
        }

        /// <summary>
        /// 读入枚举型的证券代码
        /// </summary>
        /// <returns>枚举型的证券代码的列表</returns>
        public static List<InstrumentType> ReadInstrumentTypeList()
        {
            List<InstrumentType> list = new List<InstrumentType>();
            // Enum.GetValues yields the members sorted by underlying value, so the list follows
            // that order.
            foreach (InstrumentType t in Enum.GetValues(typeof(InstrumentType)))
            {
                list.Add(t);
            }
            return list;
        }

        /// <summary>
        /// 根据条件读取初选范围内的证券主键列表
        /// </summary>
        /// <param name="conditions">选股条件列表</param>
        /// <returns>证券主键列表</returns>
        public IList<SecurityData> ReadSelectionStockInformation(List<SelectionIndexInfo> conditions)
        {
            // Starts from every known security key, so an empty conditions list returns all of
            // them unchanged.
            IList<SecurityData> PKeyList = jData.GetSecurityDataList();
            IList<InstrumentType> instruments = null;
            foreach (SelectionIndexInfo s in conditions)
            { instruments = s.SelectionScope; }
            // Rows are computed once here and shared by every condition pass.
            IList<JStockRow> StockRows = ReadAllStockRowInformation();
            // Each pass replaces PKeyList with the keys that matched this condition and were also
            // in the previous list, so each condition narrows the result further.
            foreach (SelectionIndexInfo s in conditions)
            {
                PKeyList = ReadPKeysAccordingCondition(s, StockRows, PKeyList);   
            }
            return PKeyList;     
        }

        /// <summary>
        /// 读行情列表信息
        /// </summary>
        /// <returns>所有行情数据</returns>
        private IList<JStockRow> ReadAllStockRowInformation()
        {
            // A new calculator is built on each call, so every selection recomputes the grid from
            // jData.
            ColumnValueCalculate columnValueCalculate = new ColumnValueCalculate(jData);
            columnValueCalculate.InitGridValue();
            return columnValueCalculate.StockRows;
        }

        /// <summary>
        /// 根据条件读所有符合条件的证券主键
        /// </summary>
        /// <param name="s">每个条件框中的条件</param>
        /// <param name="list">所有的行情数据</param>
        /// <param name="pks">上一次选股所获的证券主键</param>
        /// <returns>所有符合各个条件的证券主键</returns>
        private IList<SecurityData> ReadPKeysAccordingCondition(SelectionIndexInfo s, IList<JStockRow> list, IList<SecurityData> pks)
        {
            SecurityData pk = null;
            // A fresh list per pass, so the list passed in as pks is never modified.
            IList<SecurityData> Pk_List = new List<SecurityData>();
            foreach (JStockRow stockrow in list)
            {
                // Looked up by the condition's IndexName for every row, and each lookup rebuilds
                // the column list by reflection.
                JTableColumnAttribute attribute = FindJTableColumnAttribute(s.IndexName);
                // Decimal columns are compared as Single and Int columns as Int32; any other data
                // type leaves pk null, so no row matches.
                switch (attribute.DataType)
                {
                    case JDataGridColumnDataType.Decimal:
                        // For example, a Value of 10.5 with Greater keeps rows whose column holds
                        // more than 10.5.
                        Single singleValue = Convert.ToSingle(s.Value);
                        switch (s.Operator)
                        {
                            case SelectionOperator.Greater:
                                // The cell is unboxed, so it has to hold a boxed Single; a boxed
                                // value of another numeric type throws InvalidCastException.
                                if ((Single)(stockrow[attribute.ColumnName]) > singleValue)
                                {
                                    // The key takes its exchange from the condition and its id
                                    // from the row.
                                    pk = new SecurityData(s.SelectionExchange, stockrow.SecurityId);
                                }
                                break;
                            case SelectionOperator.Less:
                                if ((Single)stockrow[attribute.ColumnName] < singleValue)
                                {
                                    pk = new SecurityData(s.SelectionExchange, stockrow.SecurityId);
                                }
                                break;
                            // Any operator other than Greater or Less is treated as equality.
                            default:
                                // This is exact float equality, so values that differ only by
                                // rounding do not match.
                                if ((Single)stockrow[attribute.ColumnName] == singleValue)
                                {
                                    pk = new SecurityData(s.SelectionExchange, stockrow.SecurityId);
                                }
                                break;
                        }
                        break;
                    case JDataGridColumnDataType.Int:
                        // Same three-way comparison as the Decimal branch, using Int32 values and
                        // an Int32 unbox of the cell.
                        int intValue = Convert.ToInt32(s.Value);
                        switch (s.Operator)
                        {
                            case SelectionOperator.Greater:
                                if ((Int32)stockrow[attribute.ColumnName] > intValue)
                                { pk = new SecurityData(s.SelectionExchange, stockrow.SecurityId); }
                                break;
                            case SelectionOperator.Less:
                                if ((Int32)stockrow[attribute.ColumnName] < intValue)
                                { pk = new SecurityData(s.SelectionExchange, stockrow.SecurityId); }
                                break;
                            default:
                                if ((Int32)stockrow[attribute.ColumnName] == intValue)
                                { pk = new SecurityData(s.SelectionExchange, stockrow.SecurityId); }
                                break;
                        }
                        break;
                    default:
                        break;
                }
                // A match is kept only if it is present in the list passed in, compared by
                // exchange and code.
                if (pk != null && CheckSecurityPKey(pk, pks))
                {
                    Pk_List.Add(pk);
                }
                // Reset so that a match from this row does not carry over to a later row that
                // fails the test.
                pk = null;
            }
            return Pk_List;
        }

        /// <summary>
        /// 检查主键是否已在列表中
        /// </summary>
        /// <param name="pk">待检查的证券主键</param>
        /// <param name="pks">证券主键列表</param>
        private bool CheckSecurityPKey(SecurityData pk, IList<SecurityData> pks)
        {
            // Becomes true on the first entry with the same exchange and id; an empty list gives
            // false, so once a pass yields nothing, every later pass yields nothing too.
            bool uselessPks = false;
            foreach (SecurityData p in pks)
            {
                // Matching goes through SecurityData.Equals(exchange, id) rather than reference
                // equality, because each pass creates new SecurityData objects.
                if (p.Equals(pk.SecurityExchange, pk.SecurityID))
                {
                    uselessPks = true;
                    break;
                }
            }
            return uselessPks;
        }

        /// <summary>
        /// 找JTableColumnAttribute列值
        /// </summary>
        /// <param name="columnName">列名</param>
        private JTableColumnAttribute FindJTableColumnAttribute(string columnName)
        {
            // Stays null when no column has that name, which includes the code and name columns
            // that GetColumns leaves out.
            JTableColumnAttribute attribute = null;
            IList<JTableColumnAttribute> attributeList = GetColumns();
            foreach (JTableColumnAttribute attr in attributeList)
            {
                if (attr.ColumnName == columnName)
                {
                    attribute = attr;
                    break;
                }
            }
            return attribute;
        }

        /// <summary>
        /// 从文件中读取选股的起始日期
        /// </summary>
        /// <param name="fileName">控制文件的绝对路径</param>
        /// <returns>期起始日期的列表</returns>
        public static Int32[] ReadSelectDate(string fileName)
        {
            // Index 0 holds the begin date and index 1 the end date, both as integers in yyyymmdd
            // form.
            Int32[] array = new Int32[2];
            XmlDocument document = new XmlDocument();
            // A null XmlResolver keeps Load from fetching external entities or DTDs.
            document.XmlResolver = null;
            try
            {
                document.Load(fileName);
                // The descendant axis finds the element at any depth under the root, and
                // SelectSingleNode takes the first match in document order.
                XmlNode beginDateNode = document.DocumentElement.SelectSingleNode(string.Format("descendant::{0}", "BeginDate"));
                XmlNode endDateNode = document.DocumentElement.SelectSingleNode(string.Format("descendant::{0}", "EndDate"));
                // Both dates must be present; if either one is missing, both take the default
                // values.
                if (beginDateNode != null && null != endDateNode)
                {
                    array[0] = Convert.ToInt32(beginDateNode.InnerText);
                    array[1] = Convert.ToInt32(endDateNode.InnerText);
                }
                else
                {
                    array[0] = 20070101;
                    // Today in yyyymmdd form: the year times 10000, plus the month times 100, plus
                    // the day, so month 3 and day 5 add 305.
                    array[1] = DateTime.Now.Year * 10000 + DateTime.Now.Month * 100 + DateTime.Now.Day;
                }
            }
            catch
            {
                // A missing file, malformed XML or non-numeric text ends up here and gets the same
                // defaults as missing nodes.
                array[0] = 20070101; 
                array[1] = DateTime.Now.Year * 10000 + DateTime.Now.Month * 100 + DateTime.Now.Day;
            }
            finally
            {
                document = null;
            }
            return array;
        }

        /// <summary>
        /// 从文件中读取选股的范围
        /// </summary>
        /// <param name="fileName">控制文件的绝对路径</param>
        /// <returns>选股范围的列表</returns>
        public static IList<string> ReadSelectScopes(string fileName)
        {
            IList<string> selectScopes = new List<string>();
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            try
            {
                document.Load(fileName);
                // Every Scope element at any depth is collected in document order; a file that
                // loads but has none returns an empty list, not the defaults.
                XmlNodeList scopeNodes = document.DocumentElement.SelectNodes(string.Format("descendant::{0}", "Scope"));
                foreach (XmlNode node in scopeNodes)
                {
                    selectScopes.Add(node.InnerText);
                }
            }
            catch
            {
                // The Shanghai and Shenzhen A-share scopes are returned only when loading or
                // reading throws.
                selectScopes.Add("上证A股");
                selectScopes.Add("深证A股");  
            }
            finally
            {
                document = null;
            }
            return selectScopes;
        }

        /// <summary>
        /// 从文件中读取选股的结果板块
        /// </summary>
        /// <param name="fileName">控制文件的绝对路径</param>
        /// <returns>结果板块的名称</returns>
        public static string  ReadResultPlate(string fileName)
        {
            // An empty string means no plate and is returned when the node is missing or the file
            // fails to load.
            string plate = string.Empty;
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            try
            {
                document.Load(fileName);
                XmlNode platenode = document.DocumentElement.SelectSingleNode(string.Format("descendant::{0}", "ResultPlate"));
                if (null != platenode)
                {
                    plate = platenode.InnerText;
                }
            }
            catch
            {
                plate = string.Empty;
            }
            finally
            {
                document = null;
            }
            return plate;
        }

        /// <summary>
        /// 从文件中读取选股的结果标志
        /// </summary>
        /// <param name="fileName">控制文件的绝对路径</param>
        /// <returns>结果标志</returns>
        public static bool  ReadResultFlag(string fileName)
        {
            bool Flag = false;
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            try
            {
                document.Load(fileName);
                XmlNode platenode = document.DocumentElement.SelectSingleNode(string.Format("descendant::{0}", "ResultFlag"));
                if (null != platenode)
                {
                    // Only the exact text "1" sets the flag; "true", " 1" or a missing node all
                    // give false.
                    if (platenode.InnerText == "1")
                    { Flag = true; }
                    else { Flag = false; }
                }
            }
            catch
            {
                Flag = false;
            }
            finally
            {
                document = null;
            }
            return Flag;
        }

        /// <summary>
        /// 是否弹出对话框
        /// </summary>
        /// <returns>布尔值是否继续</returns>
        public static bool PopDialogBox(string guideName)
        {
            // The guide's Description becomes the message box caption.
            Guide CurrentGuide = Guide.Create(guideName);

            // Yes, No and Cancel are offered, but only Yes returns true; No, Cancel and closing
            // the box all return false.
            return DialogResult.Yes == MessageBox.Show("本地日线数据可能不全, 本功能需要使用完整的日线数据,\n \n是否下载?(若不下载全, 可能导致结果不准确)",
                                                                   CurrentGuide.Description,
                                                                   MessageBoxButtons.YesNoCancel,
                                                                   MessageBoxIcon.Question);
        }
    }
}
