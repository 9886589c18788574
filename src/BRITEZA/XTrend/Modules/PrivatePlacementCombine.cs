/*
 * Shows two private-placement statistics grids in one view. On the init event it downloads three
 * data files into the application's Data folder and reads each back through LoadFile. It then
 * parses them with the binary readers further down into holder, stock and history lists. The
 * toolbar switches the shared FundGridView between a per-holder table and a flattened per-stock
 * table, rebuilding the DataTable on each switch, while link cells in the holder table open
 * ShowPrivatePlacementFrm for the clicked name. The readers walk fixed-width records with
 * length-prefixed strings, advancing one offset passed by ref, so each Load must consume exactly
 * its record's bytes for the next record to line up.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.ZLib;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Data;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.GDI;
using BRITEZA.RENRILIN.IoC;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// Hosts a toolbar row above a grid row. The lists below are filled by Init and read by the
    /// table builders and the grid's link-click handler, so they remain null until OnInitView has
    /// run for this view.
    /// </summary>
    [SmartPart]
    [CombineInfo("统计分析 -- 私募揭密")]
    public class PrivatePlacementCombine : JobView
    {
        //
        // 视图控制器
        //
        private ViewController viewController = null;

        //
        // 容纳内分控件和私募股东数据
        //
        private List<HolderInfo> privateHolderList;
        /// <summary>
        /// Rebuilt from privateHolderList each time the holder view is chosen; the grid's DataView
        /// wraps it and sorts it by the fund column.
        /// </summary>
        private DataTable privateHolderTable = null;
        private List<StockHolderInfo> privateStockList;
        /// <summary>
        /// Rebuilt from privateStockList each time the stock view is chosen, holding one row per
        /// stock entry rather than one per holder.
        /// </summary>
        private DataTable privateStockTable = null;
        /// <summary>
        /// Searched by holder name when a 历史 link is clicked; stays null when LoadFile returns an
        /// empty buffer for the statistics file.
        /// </summary>
        private List<HistroyHolders> historyList;

        //
        // 界面控件
        //
        private TableLayoutPanel jTableLayoutPanel;
        private FundGridView fundGridView;
        private JButtonToolbar jButtonToolbar;
        private IContainer components = null;

        #region 防IoC框架检测需要，实际无作用
        [CreateNew]
        public ViewController ViewController
        {
            set
            {
                viewController = value;
            }
        }
        #endregion

        public PrivatePlacementCombine()
        {
            //
            // 初始化控件
            //
            InitializeComponent();
            jTableLayoutPanel.BackColor = SystemColors.Control;

            #region jButtonToolbar
            //
            // jButtonToolbar
            //
            jButtonToolbar.Items = new string[] { "股东私募揭秘", "股票私募揭秘" };
            // The position of each caption in Items is the index the click handler receives: 0
            // builds the holder table, 1 the stock table.
            jButtonToolbar.Init();
            // Each click rebuilds the chosen table from the lists Init parsed; an index other than
            // 0 or 1 leaves the grid as it is.
            jButtonToolbar.ItemClick += delegate(object sender, ItemEventArgs e)
            {
                switch (e.Index)
                {
                    case 0: InitPrivateHolderTable(); break; //初始化股东私募揭秘的表格
                    case 1: InitPrivateStockTable(); break; //初始化股票私募揭秘的表格
                }
            };
            #endregion

            #region fundGridView
            //
            // fundGridView
            //
            fundGridView.OnCellContentClick += delegate(object sender, DataGridViewCellEventArgs e)
            {
                // Only link columns react: the as-cast gives null for ordinary data columns, and
                // RowIndex -1 is the header row. Link columns are added only by
                // InitPrivateHolderTable, so this path runs only while the holder table, which has
                // the 姓名 column, is bound.
                DataGridViewLinkColumn column = fundGridView.Columns[e.ColumnIndex] as DataGridViewLinkColumn;
                if (column != null && e.RowIndex >= 0)
                {
                    // The name cell is the key into both privateHolderList and historyList; a null
                    // or DBNull name ignores the click.
                    object obj = fundGridView.GetJDataGridView.Rows[e.RowIndex].Cells["姓名"].Value;
                    if (DBNull.Value != obj && null != obj)
                    {
                        // The header text, not the column index, tells the two link columns apart,
                        // so renaming either header in InitPrivateHolderTable must be matched
                        // here.
                        if (column.HeaderText == "个股细节")
                        {
                            // Find returns the first holder whose name matches, so with duplicate
                            // names the first one's stocks are always shown.
                            HolderInfo hi = privateHolderList.Find(
                                delegate(HolderInfo item) { return item.Name == obj.ToString(); });

                            if (null != hi)
                            {
                                // Shown modally; the view waits until the dialog is closed.
                                ShowPrivatePlacementFrm frm = new ShowPrivatePlacementFrm();
                                frm.InitHolderStocks(hi.Name,hi.Stocks);
                                frm.ShowDialog();
                            }

                        }
                        else if(column.HeaderText=="历史")
                        {
                            // historyList is checked for null and emptiness before the lookup;
                            // with no match no dialog opens.
                            if (historyList != null && historyList.Count > 0)
                            {
                              HistroyHolders h=historyList.Find(delegate(HistroyHolders item) { return (item.Name == obj.ToString()); });
                              if (null != h)
                              {
                                  ShowPrivatePlacementFrm frm = new ShowPrivatePlacementFrm();
                                  frm.InitHistoryStocks(h.Name, h.Items);
                                  frm.ShowDialog();
                              }
                            }
                        }
                    }
                }
            };
            #endregion
        }

        /// <summary>
        /// 初始化窗体
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // Every subscriber receives the InitView topic, so data is loaded only when the target
            // ID equals this class's full name.
            if (e.Data.ID == GetType().FullName)
            {
                // Order matters: Init reads the files DownLoadFile has just written, and
                // InitPrivateHolderTable needs the lists Init fills. An exception from the
                // download stops before Init, leaving lists from any earlier load in place.
                DownLoadFile();
                Init();
                InitPrivateHolderTable();
            } 
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        private void DownLoadFile()
        {
            // DownloadFile writes raw bytes, so this encoding does not change the saved files.
            WebClient client=new WebClient();
            client.Encoding = Encoding.Default;
            // 没有设置网址时用内置的地址
            string url = string.IsNullOrEmpty(DataConfig.PrivatePlacementURL) ? "http://203.0.113.35/CostEngine/PrivatePlacement/" : DataConfig.PrivatePlacementURL;


            // The URL is joined by plain concatenation, so a configured PrivatePlacementURL must
            // end with a slash. Each download overwrites its copy under BaseDirectory\Data, the
            // folder LoadFile reads from.
            string file = string.Format("{0}\\{1}", "Data", "PrivatePlacement.dat");
            file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
            client.DownloadFile(url + "PrivatePlacement.dat", file);

            file = string.Format("{0}\\{1}", "Data", "PrivatePlacementStock.dat");
            file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
            // The remote name ends in .Dat while the local copy is saved as .dat, the name Init
            // asks LoadFile for.
            client.DownloadFile(url + "PrivatePlacementStock.Dat", file);

            file = string.Format("{0}\\{1}", "Data", "PrivatePlacementStat.dat");
            file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
            client.DownloadFile(url + "PrivatePlacementStat.dat", file);

        }

        /// <summary>
        /// 初始化股东私募揭秘的表格(通过股票内分计算各个股东持股数目并排序)
        /// </summary>
        private void InitPrivateHolderTable()
        {
            // With no parsed holder list the table is not rebuilt, so the grid is rebound to the
            // previous privateHolderTable, or to null if none was built.
            if (null != privateHolderList)
            {
                privateHolderTable = new DataTable();
                DataColumn col = new DataColumn();

                col.ColumnName = "姓名";
                privateHolderTable.Columns.Add(col);
                col = new DataColumn();

                // Typed int columns make the DESC sort below numeric; the 姓名 column has no
                // DataType set and so holds strings.
                col.DataType = typeof(int);
                col.ColumnName = "操作资金（万元）";
                privateHolderTable.Columns.Add(col);
                col = new DataColumn();

                col.DataType = typeof(int);
                col.ColumnName = "操作股票数目";
                privateHolderTable.Columns.Add(col);

                if (privateHolderList != null && privateHolderList.Count > 0)
                {
                    foreach (HolderInfo item in privateHolderList)
                    {
                        DataRow row = privateHolderTable.NewRow();
                        row[0] = item.Name;
                        // Money is divided by 10000 to match the 万元 header and rounded by
                        // Convert.ToInt32 to the nearest integer with ties to even: 1234567 gives
                        // 123, 15000 gives 2 and 25000 also gives 2.
                        row[1] = Convert.ToInt32(item.Money / 10000);
                        row[2] = item.StockCount;
                        privateHolderTable.Rows.Add(row);
                    }
                }
            }
            // Clearing first keeps link columns from an earlier holder build from piling up before
            // the grid is rebound.
            fundGridView.Columns.Clear();
            // The empty filter shows every row; the sort string names the column exactly as
            // created above, so renaming that column means renaming it here too.
            fundGridView.DV = new DataView(privateHolderTable, "", "操作资金（万元） DESC", DataViewRowState.CurrentRows);
            //
            //新加的列
            //
            // Each link column joins the grid before its link text is set: Mono's link column
            // sets it on the grid's cells.
            DataGridViewLinkColumn colum = new DataGridViewLinkColumn();
            // Link columns are appended after the bound data columns, so they appear at the right
            // of each holder row.
            fundGridView.Columns.Add(colum);
            colum.UseColumnTextForLinkValue = true;
            colum.Text = "明细";
            colum.LinkBehavior = LinkBehavior.AlwaysUnderline;
            colum.HeaderText = "个股细节";

            colum = new DataGridViewLinkColumn();
            fundGridView.Columns.Add(colum);
            colum.UseColumnTextForLinkValue = true;
            colum.Text = "历史明细";
            colum.LinkBehavior = LinkBehavior.AlwaysUnderline;
            colum.HeaderText = "历史";

            fundGridView.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
        }


        /// <summary>
        /// 初始化股票私募揭秘的表格
        /// </summary>
        private void InitPrivateStockTable()
        {
            // As in the holder view, a null stock list keeps the previous privateStockTable and
            // rebinds to it.
            if (null != privateStockList)
            {
                privateStockTable = new DataTable();
                DataColumn col = new DataColumn();

                col.ColumnName = "股票代码";
                privateStockTable.Columns.Add(col);
                col = new DataColumn();

                col.ColumnName = "股票名称";
                privateStockTable.Columns.Add(col);
                col = new DataColumn();

                col.ColumnName = "持股数量（股）";
                col.DataType = typeof(int);
                privateStockTable.Columns.Add(col);
                col = new DataColumn();

                // A float column keeps fractional percentages that an int column would lose.
                col.DataType = typeof(float);
                col.ColumnName = "持股比例（%）";
                privateStockTable.Columns.Add(col);
                col = new DataColumn();

                col.DataType = typeof(int);
                col.ColumnName = "金额（万元）";
                privateStockTable.Columns.Add(col);


                if (privateStockList != null && privateStockList.Count > 0)
                {
                    foreach (StockHolderInfo item in privateStockList)
                    {
                        // Rows are flattened: each StockHolderInfo contributes one row per
                        // StatisticsStock it holds, so the same stock code can appear on several
                        // rows, and the holder's own Name and Money are not shown.
                        foreach (StatisticsStock stkItem in item.Stocks)
                        {
                            DataRow row = privateStockTable.NewRow();
                            row[0] = stkItem.StockCode;
                            row[1] = stkItem.StockName;
                            row[2] = stkItem.Amount;
                            row[3] = stkItem.Rate;
                            // Same divide-by-10000 and rounding as the holder table's fund column.
                            row[4] = Convert.ToInt32(stkItem.Money / 10000);
                            privateStockTable.Rows.Add(row);
                        }
                    }
                }
            }

            fundGridView.Columns.Clear();
            // No link columns are added here, so the click handler ignores every cell of this
            // view.
            fundGridView.DV = new DataView(privateStockTable, "", "持股数量（股） DESC", DataViewRowState.CurrentRows);
            fundGridView.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        /// <summary>
        /// 初始化函数
        /// </summary>
        private void Init()
        {
            #region 内分数据文件
            // The three files are decoded in turn; a missing file makes LoadFile throw and skips
            // the ones after it, while an empty result leaves that list unchanged.
            byte[] buffer = LoadFile("PrivatePlacement.dat");
            if (buffer != null && buffer.Length > 0)
            {
                HolderInfos hs = new HolderInfos();
                int i = 0;
                // HolderInfos.Load resets the offset to 0 itself; i is passed only because the
                // signature takes it by ref.
                hs.Load(buffer, ref i);
                privateHolderList = hs.Items;
            }

            buffer = LoadFile("PrivatePlacementStock.dat");
            if (buffer != null && buffer.Length > 0)
            {
                StatisticsStocks ss = new StatisticsStocks();
                int i = 0;
                ss.Load(buffer, ref i);
                privateStockList = ss.Items;
            }

            buffer = LoadFile("PrivatePlacementStat.dat");
            if (buffer != null && buffer.Length > 0)
            {
                // Histroys.Load reads from the offset it is given, so i must start at 0 here.
                Histroys historys = new Histroys();
                int i = 0;
                historys.Load(buffer, ref i);
                historyList = historys.Items;
            }
            #endregion
        }


        /// <summary>
        /// 加载文件，并解压
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>内分数据字节数组</returns>
        private byte[] LoadFile(string fileName)
        {
            // The file is read whole, its first 4 bytes are dropped, and the rest is written
            // through a ZOutputStream wrapped around ms2 in 4096-byte chunks; the bytes gathered
            // in ms2 are returned.
            byte[] buffer = null;
            byte[] buf = null;
            byte[] rtbuffer = null;

            // Paths resolve under BaseDirectory\Data, where DownLoadFile saves the same names.
            string file = string.Format("{0}\\{1}", "Data", fileName);
            file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);

            using (FileStream fs = new FileStream(file, FileMode.Open))
            {
                // Convert.ToInt32 throws OverflowException for a file larger than int.MaxValue
                // bytes.
                int length = Convert.ToInt32(fs.Length);
                buffer = new byte[length];
                fs.Read(buffer, 0, buffer.Length);
                // The 4-byte prefix is not passed on: a 1000-byte file yields a 996-byte buf, and
                // a file under 4 bytes makes the array size negative and throws.
                buf = new byte[buffer.Length - 4];
                Buffer.BlockCopy(buffer, 4, buf, 0, buf.Length);
            }
            using (MemoryStream ms = new MemoryStream(buf))
            {
                using (MemoryStream ms2 = new MemoryStream())
                {
                    using (Stream outZStream = new ZOutputStream(ms2))
                    {
                        // rtbuffer first serves as the copy buffer, then is replaced by the output
                        // taken from ms2.
                        rtbuffer = new byte[4096];
                        int len = 0;
                        while ((len = ms.Read(rtbuffer, 0, rtbuffer.Length)) > 0)
                        {
                            outZStream.Write(rtbuffer, 0, len);
                        }
                        ms2.Flush();
                        rtbuffer = ms2.ToArray();
                    }
                }
            }
            return rtbuffer;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 装载
        /// </summary>
        private void InitializeComponent()
        {
            jTableLayoutPanel = new TableLayoutPanel();
            jButtonToolbar = new JButtonToolbar();
            fundGridView = new FundGridView();
            jTableLayoutPanel.SuspendLayout();
            SuspendLayout();

            // 
            // jTableLayoutPanel
            // 
            jTableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            jTableLayoutPanel.ColumnCount = 1;
            jTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            jTableLayoutPanel.Controls.Add(jButtonToolbar, 0, 0);
            jTableLayoutPanel.Controls.Add(fundGridView, 0, 1);
            jTableLayoutPanel.Dock = DockStyle.Fill;
            jTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            jTableLayoutPanel.Margin = new Padding(0);
            jTableLayoutPanel.Name = "jTableLayoutPanel";
            jTableLayoutPanel.RowCount = 2;
            jTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            jTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            jTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            jTableLayoutPanel.Size = new System.Drawing.Size(850, 368);
            jTableLayoutPanel.TabIndex = 1;

            // 
            // jButtonToolbar
            // 
            jButtonToolbar.ActiveColor = System.Drawing.Color.Red;
            jButtonToolbar.BackColor = System.Drawing.SystemColors.Control;
            jButtonToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            jButtonToolbar.Items = null;
            jButtonToolbar.Location = new System.Drawing.Point(0, 6);
            jButtonToolbar.Margin = new System.Windows.Forms.Padding(0);
            jButtonToolbar.Name = "jButtonToolbar";
            jButtonToolbar.Size = new System.Drawing.Size(850, 19);
            jButtonToolbar.TabIndex = 2;
            jButtonToolbar.Tags = null;

            // 
            // fundGridView
            // 
            fundGridView.BackColor = System.Drawing.SystemColors.Control;
            fundGridView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            fundGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            fundGridView.DV = null;
            fundGridView.Location = new System.Drawing.Point(0, 25);
            fundGridView.Margin = new System.Windows.Forms.Padding(0);
            fundGridView.Name = "fundGridView";
            fundGridView.Size = new System.Drawing.Size(850, 343);
            fundGridView.TabIndex = 1;


            // 
            // PrivatePlacementCombine
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            Controls.Add(jTableLayoutPanel);
            Margin = new Padding(0);
            Name = "PrivatePlacementCombine";
            Size = new System.Drawing.Size(850, 368);
            jTableLayoutPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }

    #region 股票内分历史

    /// <summary>
    /// 股票
    /// </summary>
    public class StockInfo
    {

        private string code;    //证券代码
        /// <summary>
        /// 证券代码
        /// </summary>
        public string Code
        {
            get { return code; }
        }

        private string name;    //证券名称
        /// <summary>
        /// 证券名称
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        private float amount;   //持有股数
        /// <summary>
        /// 持有股数
        /// </summary>
        public float Amount
        {
            get { return amount; }
        }

        private float rate;     //持股比例
        /// <summary>
        /// 持股比例
        /// </summary>
        public float Rate
        {
            get { return rate; }
        }

        private float money;    //持有金额
        /// <summary>
        /// 持有金额
        /// </summary>
        public float Money
        {
            get { return money; }
        }

        /// <summary>
        /// 加载私募数据,根绝字节长度优化数据结构然后反序化。
        /// </summary>
        /// <param name="buffer">私募数据字节数组</param>
        /// <param name="i">加载数据的偏移量，输出后是下一个数据区的偏移值</param>
        public void Load(byte[] buffer, ref int i)
        {
            // Reads one 72-byte record: a length byte, a 6-byte code field, a length byte, a
            // 52-byte name field, then amount, rate and money as 4-byte floats. Each length byte
            // says how much of its field is text, and the offset always skips the full field.
            // Starting at i = 100, the name length sits at 107, the floats at 160, 164 and 168,
            // and i ends at 172.
            byte strLen = buffer[i];
            i += sizeof(byte);

            // Encoding.Default decodes with the machine's ANSI code page, so the text depends on
            // the system locale.
            code = Encoding.Default.GetString(buffer, i, strLen);
            i += 6;     //证券代码是6个字节

            strLen = buffer[i];
            i += sizeof(byte);

            name = Encoding.Default.GetString(buffer, i, strLen);
            i += 52;    //证券名称是52个字节

            // BitConverter reads in the machine's byte order, little-endian on x86.
            amount = BitConverter.ToSingle(buffer, i);
            i += sizeof(Single);

            rate = BitConverter.ToSingle(buffer, i);
            i += sizeof(Single);

            money = BitConverter.ToSingle(buffer, i);
            i += sizeof(Single);
        }
    }


    /// <summary>
    /// 股票内分
    /// </summary>
    public class HolderInfos
    {
        /// <summary>
        /// 股票内分列表
        /// </summary>
        public List<HolderInfo> Items
        {
            get { return items; }
        }

        /// <summary>
        /// 通过名称查找股票内分
        /// </summary>
        public HolderInfo this[string name]
        {
            get
            {
                // Returns the first holder with that name, or null when none matches.
                return items.Find(delegate(HolderInfo hi) { return hi.Name == name; });
            }
        }

        private List<HolderInfo> items = new List<HolderInfo>();

        /// <summary>
        /// 加载股票内分，根绝字节长度优化数据结构然后反序化
        /// </summary>
        /// <param name="buffer">字节数组</param>
        /// <param name="i">下一个数据区的偏移</param>
        public void Load(byte[] buffer, ref int i)
        {
            // The offset is forced to 0, so the buffer must begin with the 4-byte holder count; on
            // return i points past the last holder.
            i = 0;
            int count = BitConverter.ToInt32(buffer, i);
            i += sizeof(Int32);
            // A count of zero or less skips the loop; each HolderInfo advances i by its own
            // variable length.
            for (int j = 0; j < count; j++)
            {
                HolderInfo item = new HolderInfo();
                item.Load(buffer, ref i);
                items.Add(item);
            }
        }
    }


    /// <summary>
    /// 股票内分
    /// </summary>
    public class HolderInfo
    {
        private string name;    //内分名
        /// <summary>
        /// 内分名
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        private float money;    //持有市值
        /// <summary>
        /// 持有市值
        /// </summary>
        public float Money
        {
            get { return money; }
        }

        private byte stockCount;    //持有股票个数
        /// <summary>
        /// 持有股票个数
        /// </summary>
        public byte StockCount
        {
            get { return stockCount; }
        }

        private List<StockInfo> stocks = new List<StockInfo>();    //当前内分持有的股票列表
        /// <summary>
        /// 当前内分持有股票列表
        /// </summary>
        public List<StockInfo> Stocks
        {
            get { return stocks; }
        }

        /// <summary>
        /// 加载所有私募股价数据
        /// </summary>
        /// <param name="buffer">私募字节数组</param>
        /// <param name="i">下一个数据区的偏移</param>
        public void Load(byte[] buffer, ref int i)
        {
            // Record layout: a length byte, a 50-byte name field, money as a float, a one-byte
            // stock count, then that many 72-byte StockInfo records. With 3 stocks the record
            // spans 56 + 216 = 272 bytes.
            byte strLen = buffer[i];
            i += sizeof(byte);

            name = Encoding.Default.GetString(buffer, i, strLen);
            i += 50;    //内分名是50个字节

            money = BitConverter.ToSingle(buffer, i);
            i += sizeof(Single);

            // Held in one byte, so a holder lists at most 255 stocks.
            stockCount = buffer[i];
            i += sizeof(byte);

            for (int j = 0; j < stockCount; j++)
            {
                StockInfo stkItem = new StockInfo();
                stkItem.Load(buffer, ref i);
                stocks.Add(stkItem);
            }
        }
    }
    #endregion


    #region 股票

    /// <summary>
    /// 股票统计解析类
    /// </summary>
    public class StatisticsStocks
    {
        /// <summary>
        /// 股票统计列表
        /// </summary>
        public List<StockHolderInfo> Items
        {
            get { return items; }
        }

        private List<StockHolderInfo> items = new List<StockHolderInfo>();
        /// <summary>
        /// 加载股票统计，根绝字节长度优化数据结构然后反序化
        /// </summary>
        /// <param name="buffer">股票统计字节数组</param>
        /// <param name="i">加载缓冲区的下一个偏移</param>
        public void Load(byte[] buffer, ref int i)
        {
            // Same scheme as HolderInfos: the offset is reset to 0, a 4-byte count is read, then
            // that many StockHolderInfo records follow.
            i = 0;
            int count = BitConverter.ToInt32(buffer, i);
            i += sizeof(Int32);
            for (int j = 0; j < count; j++)
            {
                StockHolderInfo item = new StockHolderInfo();
                item.Load(buffer, ref i);
                items.Add(item);
            }
        }
    }



    /// <summary>
    /// 股票统计数据
    /// </summary>
    public class StockHolderInfo
    {
        private string name;    //股票名
        /// <summary>
        /// 股票名
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        private float money;    //持有市值
        /// <summary>
        /// 持有市值
        /// </summary>
        public float Money
        {
            get { return money; }
        }

        private byte stockCount;    //持有股票个数
        /// <summary>
        /// 持有股票个数
        /// </summary>
        public byte StockCount
        {
            get { return stockCount; }
        }
        private List<StatisticsStock> stocks = new List<StatisticsStock>();    //当前内分持有的股票列表
        /// <summary>
        /// 当前内分持有股票列表
        /// </summary>
        public List<StatisticsStock> Stocks
        {
            get { return stocks; }
        }

        /// <summary>
        /// 加载股票统计数据，包括股票信息，股东信息
        /// </summary>
        /// <param name="buffer">股票统计数据</param>
        /// <param name="i">加载缓冲区的下一个偏移</param>
        public void Load(byte[] buffer, ref int i)
        {
            // Byte-for-byte the same layout as HolderInfo, with StatisticsStock records in place
            // of StockInfo ones.
            byte strLen = buffer[i];
            i += sizeof(byte);

            name = Encoding.Default.GetString(buffer, i, strLen);
            i += 50;    //名称是50个字节

            money = BitConverter.ToSingle(buffer, i);
            i += sizeof(Single);

            stockCount = buffer[i];
            i += sizeof(byte);

            for (int j = 0; j < stockCount; j++)
            {
                StatisticsStock stkItem = new StatisticsStock();
                stkItem.Load(buffer, ref i);
                stocks.Add(stkItem);
            }
        }
    }

    /// <summary>
    /// 股票统计
    /// </summary>
    public class StatisticsStock
    {
        private string stockcode;    //股票代码
        /// <summary>
        /// 股票代码
        /// </summary>
        public string StockCode
        {
            get { return stockcode; }
        }

        private string stockName;      //证券名称
        /// <summary>
        /// 证券名称
        /// </summary>
        public string StockName
        {
            get { return stockName; }
        }

        private float rate;     //占该股的流通(总)股本比例
        /// <summary>
        /// 占该股的流通(总)股本比例
        /// </summary>
        public float Rate
        {
            get { return rate; }
        }

        private float amount;     //持有股数
        /// <summary>
        /// 持有股数
        /// </summary>
        public float Amount
        {
            get { return amount; }
        }

        private float money;     //持有市值
        /// <summary>
        /// 持有市值
        /// </summary>
        public float Money
        {
            get { return money; }
        }

        /// <summary>
        /// 加载股票统计数据
        /// </summary>
        /// <param name="buffer">股票统计数据</param>
        /// <param name="i">下一个偏移</param>
        public void Load(byte[] buffer, ref int i)
        {
            // Same 72-byte layout as StockInfo; in the data, amount comes before rate even though
            // the fields are declared the other way round.
            byte strLen = buffer[i];
            i += sizeof(byte);

            stockcode = Encoding.Default.GetString(buffer, i, strLen);
            i += 6;    //股票代码是6个字节

            strLen = buffer[i];
            i += sizeof(byte);

            stockName = Encoding.Default.GetString(buffer, i, strLen);
            i += 52;    //股票名称是52个字节
            
            amount = BitConverter.ToSingle(buffer, i);
            i += sizeof(Single);

            rate = BitConverter.ToSingle(buffer, i);
            i += sizeof(Single);

            money = BitConverter.ToSingle(buffer, i);
            i += sizeof(Single);
        }
    }

    #endregion




    #region 当前股东私募揭密
    /// <summary>
    /// 当前股东持有的最重仓的股票详解类
    /// </summary>
    public class HistoryHolderStock
    {
        private int date;
        /// <summary>
        /// 更新日期
        /// </summary>
        public int Date
        {
            get { return date; }
        }

        private int securityId;
        public int SecurityId
        {
            get { return securityId; }
        }

        private string securityName;
        public string SecurityName
        {
            get { return securityName; }
        }

        private float amount; //持有股数
        public float Amount
        {
            get { return amount; }
        }

        private float rate;//占总股本比例
        public float Rate
        {
            get { return rate; }
        }

        private byte exchange;//交易量
        public byte Exchange
        {
            get { return exchange; }
        }

        private float addNum;//增持额
        public float AddNum
        {
            get { return addNum; }
        }

        private byte orderId;
        /// <summary>
        /// 名次纪录
        /// </summary>
        public byte OrderId
        {
            get { return orderId; }
        }

        public void Load(byte[] buffer, ref int i)
        {
            // Reads one 40-byte record: date and securityId as 4-byte ints, a length byte, a
            // 10-byte name field, one byte stepped over, amount and rate as floats, a 4-byte slot
            // whose first byte is exchange, addNum as a float, and a 4-byte slot whose first byte
            // is orderId.
            date = BitConverter.ToInt32(buffer, i);
            i += sizeof(Int32);

            securityId = BitConverter.ToInt32(buffer, i);
            i += sizeof(Int32);

            byte strLen = buffer[i];
            i += sizeof(byte);

            securityName = Encoding.Default.GetString(buffer, i, strLen);
            i += 10;

            i += 1;//客户类型字段

            amount = BitConverter.ToSingle(buffer, i);
            i += sizeof(Single);

            rate = BitConverter.ToSingle(buffer, i);
            i += sizeof(Single);

            exchange = buffer[i];
            // Only the first byte of this 4-byte slot is kept; the other three are stepped over.
            i += sizeof(UInt32);

            addNum = BitConverter.ToSingle(buffer, i);
            i += sizeof(Single);

            orderId = buffer[i];
            i += sizeof(UInt32);
        }
    }



    /// <summary>
    /// Name is what the grid's 历史 link compares with the 姓名 cell.
    /// </summary>
    public class HistroyHolders
    {
        private string name;
        public string Name
        {
            get { return name; }
        }

        private List<HistoryHolderStock> items = new List<HistoryHolderStock>();
        public List<HistoryHolderStock> Items
        {
            get { return items; }
        }

        public void Load(byte[] buffer, ref int i)
        {
            // Layout: a length byte, a 50-byte name field, a 4-byte count, then that many 40-byte
            // HistoryHolderStock records; a count of 2 makes the record 1 + 50 + 4 + 80 = 135
            // bytes.
            byte strLen = buffer[i];
            i += sizeof(byte);

            name = Encoding.Default.GetString(buffer, i, strLen);
            i += 50;

            int count = BitConverter.ToInt32(buffer, i);
            i += sizeof(Int32);
            for (int j = 0; j < count; j++)
            {
                HistoryHolderStock item = new HistoryHolderStock();
                item.Load(buffer, ref i);
                items.Add(item);
            }
        }
    }



    public class Histroys
    {
        private List<HistroyHolders> items = new List<HistroyHolders>();
        public List<HistroyHolders> Items
        {
            get { return items; }
        }

        public void Load(byte[] buffer, ref int i)
        {
            // Unlike HolderInfos and StatisticsStocks, this reads the count at the offset passed
            // in rather than at 0, then parses that many HistroyHolders in sequence.
            int count = BitConverter.ToInt32(buffer, i);
            i += sizeof(Int32);
            for (int j = 0; j < count; j++)
            {
                HistroyHolders item = new HistroyHolders();
                item.Load(buffer, ref i);
                items.Add(item);
            }
        }
    }
    #endregion
}
