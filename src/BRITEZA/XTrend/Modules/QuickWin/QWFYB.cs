/*
 * Shows one of five ranked stock lists in a grid and lets the user switch list and market. A Style
 * value from 1 to 5 picks the column spec array, rebinds the matching static cache list to the
 * Custom list for the selected market, highlights that list's button and, once an IQuickWin
 * service is set, sends the matching Request5004x call. AddCol then rebuilds the grid columns from
 * the chosen spec. Replies arrive through the event broker at OnResponse41 to OnResponse45, and
 * each fills the grid only while its own style is active. Require re-sends the current request,
 * and the cell formatting handler shows numeric columns with two decimals and colours the change
 * column.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules.QuickWin
{
    [CombineInfo("风云看盘")]
    [SmartPart]
    public partial class QWFYB : UserControl
    {
        /// <summary>
        /// Market code passed in every request. It is 1 for the first combo item (上海) and 2 for the
        /// second (深圳), taken from SelectedIndex + 1.
        /// </summary>
        private byte markettype;
        private Random rand = new Random();
        /// <summary>
        /// Scratch array for AddCol. It holds the three parts of the spec entry being turned into a
        /// column.
        /// </summary>
        private string[] split;
        /// <summary>
        /// Column spec of the active list. AddCol reads it, so the Style setter must assign it
        /// first.
        /// </summary>
        private string[] datalist;
        /// <summary>
        /// Backing field of Style. The response handlers compare against it directly to drop
        /// replies meant for other lists.
        /// </summary>
        private int style;

        /// <summary>
        /// Column the grid is sorted by after a reply. AddCol sets it only when the spec has a
        /// WPHYD or ZLHYD column, so it is non-null just for styles 2 and 3.
        /// </summary>
        private DataGridViewColumn sortcol = null;
        #region Variables
        /// <summary>
        /// Request service. It is null until the StockQuote setter runs, and the Style setter skips
        /// its request while it is null.
        /// </summary>
        private IQuickWin stockQuote;
        //竞价风云
        string[] fyblist = { "股票代码:100:SecurityID", "股票名称:150:SecurityName", "竞价能量:80:JJNL", "上榜价:80:NewPrice",
                                    "开盘价:80:OpenPrice", "市场类型:0:SecurityExchange", "上榜时间:80:SBTime" };
        //潜力股
        string[] qlglist = { "股票代码:100:SecurityID", "股票名称:150:SecurityName", "主力活跃度(%):100:ZLHYD", "主力成交额(万元):100:ZLCJE", 
                                    "上榜价:80:NewPrice", "上榜涨跌幅%:80:ZDF", "成交量(手):80:CJL", "市场类型:0:SecurityExchange", "上榜时间:80:SBTime" };
        //收官大战
        string[] sgdzlist = { "股票代码:100:SecurityID", "股票名称:150:SecurityName", "尾盘活跃度(%):100:WPHYD", "主力成交额(万元):100:ZLCJE", 
                                    "主力增仓%:100:ZLZC","上榜价:80:NewPrice", "上榜涨跌幅%:80:ZDF", "成交量(手):80:CJL", "市场类型:0:SecurityExchange", "上榜时间:80:SBTime" };
        //游资队
        string[] yjdlist = { "股票代码:100:SecurityID", "股票名称:150:SecurityName", "游资能量:80:YZNL", "游资成交额(万元):80:YZCJE", 
                                    "上榜价:80:NewPrice", "上榜涨跌幅:80:ZDF", "成交量(手):80:CJL", "市场类型:0:SecurityExchange", "上榜时间:80:SBTime" };
        //机构撤单
        string[] jgcdlist = { "股票代码:100:SecurityID", "股票名称:150:SecurityName", "主力撤单比:100:ZLCD", "主力撤单差:100:ZLCDC", 
                                    "主力成交额(万元):100:ZLCJE", "上榜价:80:NewPrice", "上榜涨跌幅%:80:ZDF", "成交量(手):80:CJL", "市场类型:0:SecurityExchange", "上榜时间:80:SBTime" };
        /// <summary>
        /// Upper bound of the busy progress bar; timer2_Tick wraps at this value.
        /// </summary>
        private int PMax = 20;
        /// <summary>
        /// Number format for displayed cells. It is built from a new CultureInfo, whose
        /// NumberFormat can be written, so the constructor can set two decimal digits.
        /// </summary>
        private System.Globalization.NumberFormatInfo nf = new System.Globalization.CultureInfo(System.Globalization.CultureInfo.CurrentCulture.Name).NumberFormat;
        /// <summary>
        /// These caches are static, so every instance of the control shares them. The Style setter
        /// points them at Custom's lists for the current market, and the SaveItem methods append to
        /// whichever list they then reference.
        /// </summary>
        private static List<QLGItems_T> l_qlg = new List<QLGItems_T>();//潜力股
        private static List<JJFYItems_T> l_jjfy = new List<JJFYItems_T>();//竞价风云
        private static List<SGDZItems_T> l_sgdz = new List<SGDZItems_T>();//收官大战
        private static List<YJDItems_T> l_yjd = new List<YJDItems_T>();//游击队
        #endregion

        #region Construction

        /// <summary>
        /// Sets up the default view: market 1 and the 潜力股 list.
        /// </summary>
        public QWFYB()
        {
            InitializeComponent();
            progressBar1.Visible = false;
            dt_Sel.Value = DateTime.Now;
            // The next line overwrites this text with the date as formatted by Functions.Convert
            // with "-".
            label1.Text = Custom.Data[Const.ExchangeOfSHA].MarketOverview.OrigDate.ToString();
            label1.Text = Data.Functions.Convert(Custom.Data[Const.ExchangeOfSHA].MarketOverview.OrigDate, "-");    
            markettype = 1;
            // Must come before AddCol, because the setter assigns datalist and AddCol reads it. No
            // request is sent here because stockQuote is still null.
            Style = 2;
            AddCol();
            // Gives the "F" format in jView_CellFormatting two decimals, so 3.456 is shown as
            // 3.46.
            nf.NumberDecimalDigits = 2;
            // Set after the Style setter has reset Value to 0. The bar then runs from 0 to 20
            // instead of the default 0 to 100.
            progressBar1.Maximum = PMax;
            jView.AllowUserToResizeColumns = true;
        }
        #endregion
        #region Members
        /// <summary>
        /// Selects a list. Each set resets the progress bar and returns all five buttons to the
        /// normal colour. For values 1 to 5 it then selects the spec array, highlights the matching
        /// button and, if the service is present, requests that list for markettype. Assigning the
        /// current value again is how callers re-send the request.
        /// </summary>
        private int Style
        {
            get { return style; }
            set
            {
                style = value;
                progressBar1.Value = 0;

                btn_FYB.BackColor = SystemColors.Control;
                btn_JGCD.BackColor = SystemColors.Control; 
                btn_QLG.BackColor = SystemColors.Control;
                btn_SGDZ.BackColor = SystemColors.Control;
                btn_YJD.BackColor = SystemColors.Control;
                switch (value)
                {
                    case 1://竞价风云
                        // The cache is rebound per market. Assigning the List reference makes
                        // l_jjfy and the Custom list the same object, so later additions land in
                        // Custom's list.
                        if (markettype == 1)
                            l_jjfy = Custom.l_jjfy;
                        else
                            l_jjfy = Custom.l_jjfy_sz;
                        datalist = fyblist;
                        btn_FYB.BackColor = Color.FromArgb(255, 192, 128);
                        if (stockQuote != null)
                        {
                            stockQuote.Request50041(markettype, 1, 1, 0, 0);
                        }
                        break;
                    case 2://潜力股
                        datalist = qlglist;
                        if (markettype == 1)
                            l_qlg = Custom.l_qlg;
                        else
                            l_qlg = Custom.l_qlg_sz;
                        btn_QLG.BackColor = Color.FromArgb(255, 192, 128);
                        if (stockQuote != null)
                        {
                            stockQuote.Request50042(markettype, 1, 1, 0, 0);
                        }
                        break;
                    case 3://收官大战
                        datalist = sgdzlist;
                        if (markettype == 1)
                            l_sgdz = Custom.l_sgdz;
                        else
                            l_sgdz = Custom.l_sgdz_sz;
                        btn_SGDZ.BackColor = Color.FromArgb(255, 192, 128);
                        if (stockQuote != null)
                        {
                            stockQuote.Request50043(markettype, 1, 1, 0, 0);
                        }
                        break;
                    case 4://游资队
                        datalist = yjdlist;
                        if (markettype == 1)
                            l_yjd = Custom.l_yjd;
                        else
                            l_yjd = Custom.l_yjd_sz;
                        btn_YJD.BackColor = Color.FromArgb(255, 192, 128);
                        if (stockQuote != null)
                        {
                            stockQuote.Request50044(markettype, 1, 1, 0, 0);
                        }
                        break;
                    // 机构撤单 has no cache list, so only the spec, the button and the request change.
                    case 5://机构撤单
                        datalist = jgcdlist;
                        btn_JGCD.BackColor = Color.FromArgb(255, 192, 128);
                        if (stockQuote != null)
                        {
                            stockQuote.Request50045(markettype, 1, 1, 0, 0);
                        }
                        break;
                }
            }
        }
        //动态增加列
        private int col = -1;
        /// <summary>
        /// Rebuilds all grid columns from datalist. Each entry is "header:width:name":
        /// "上榜价:80:NewPrice" gives a column titled 上榜价, 80 pixels wide, named NewPrice. The sorting
        /// and formatting code looks columns up by these names. It also recomputes sortcol and col
        /// for the new spec.
        /// </summary>
        protected void AddCol()
        {
            int i = 0;
            // Reset so that a spec without a ZDF column leaves no stale index for the colouring in
            // jView_CellFormatting.
            col = -1;
            // Auto sizing is off while columns are added, and Fill is switched on only after the
            // last column exists.
            jView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            jView.Columns.Clear();
            // Cleared with the columns, then reassigned below when the new spec has an activity
            // column.
            sortcol = null;
            for (i = 0; i < datalist.Length; i++)
            {
                // Headers must not contain ':', since the entry is split on it into exactly
                // header, width and name.
                split = datalist[i].Split(':');
                // Added under a temporary name, "col" plus the index, and renamed below.
                jView.Columns.Add("col" + i.ToString(), split[0]);
                // A grid column cannot be narrower than its MinimumWidth; the hidden market-type
                // column's width 0 is raised to it.
                jView.Columns[i].Width = Math.Max(jView.Columns[i].MinimumWidth, Convert.ToInt32(split[1]));
                jView.Columns[i].Name = split[2].ToString();
                // WPHYD (style 3) and ZLHYD (style 2) become the sort column used by OnResponse43
                // and OnResponse42.
                if (jView.Columns[i].Name == "WPHYD" || jView.Columns[i].Name == "ZLHYD")
                {
                    sortcol = jView.Columns[i];
                }
                // ZDF exists in styles 2 to 5. For 竞价风云, col stays -1.
                if (jView.Columns[i].Name == "ZDF")
                    col = i;//用于判断涨幅要显示的样式（正红负绿）
                // The market type column keeps its value in each row but is never shown.
                if (jView.Columns[i].Name == "SecurityExchange")
                {
                        jView.Columns[i].Visible = false;
                }

            }

            // Fill lets the visible columns share the grid's full width.
            jView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

        }
        #endregion
        protected void AddJJFY()
        {
        }
        #region U-Control Event
        /// <summary>
        /// Every button sets Style first, which assigns datalist and sends the request. AddCol then
        /// rebuilds the columns for that datalist.
        /// </summary>
        private void btn_FYB_Click(object sender, EventArgs e)
        {
            Style = 1;
            AddCol();
        }

        private void btn_QLG_Click(object sender, EventArgs e)
        {
            Style = 2;
            AddCol();
        }

        private void btn_SGDZ_Click(object sender, EventArgs e)
        {
            Style = 3;
            AddCol();
        }

        private void btn_YJD_Click(object sender, EventArgs e)
        {
            Style = 4;
            AddCol();
        }
        private void btn_JGCD_Click(object sender, EventArgs e)
        {
            Style = 5;
            AddCol();
        }
        #endregion

        /// <summary>
        /// Assigning the service re-runs the Style setter with the current value. The active list
        /// is then requested as soon as a service exists.
        /// </summary>
        public IQuickWin StockQuote
        {
            set
            {
                stockQuote = value;
                Style = Style;
            }
        }
        private LinkController linkController = null;
        /// <summary>
        /// The double-click handler needs this. Until it is set, a double click does nothing,
        /// because the resulting exception is swallowed.
        /// </summary>
        public LinkController LinkController
        {
            set { linkController = value; }
        }

        /// <summary>
        /// Makes the double-clicked row's stock current and jumps to the K-line view.
        /// </summary>
        private void jView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row give RowIndex -1.
            if ((e.RowIndex < 0))
                return;
            try
            {
                // Column 0 holds SecurityID in every spec.
                string secucode = jView.Rows[e.RowIndex].Cells[0].Value.ToString();
                byte vMarketType = 1;
                // The market comes from the code, not from the combo: "600000" gives 1 and
                // "000001" gives 2. Any code not starting with "6" is treated as market 2.
                if (secucode.StartsWith("6"))
                {
                    vMarketType = 1;
                }
                else
                {
                    vMarketType = 2;
                }
                Custom.Data.SetCurrent(vMarketType, secucode);
                linkController.JumpTo(FN.KLine);
            }
            catch { }
        }

        //短线精灵经验参考显示
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the list panel with the 短线精灵 checkbox; both start hidden.
            panel2.Visible = ((CheckBox)sender).Checked;
        }

        /// <summary>
        /// Re-sends the active list's request. It sends nothing when the control is hidden, when 实时
        /// is unchecked, or when the market overview reports Closed. Unlike the Style setter, it
        /// rereads markettype from the combo and calls stockQuote without a null check.
        /// </summary>
        public void Require()
        {
            //如果不可见，则停止更新
            if (!this.Visible)
                return;

            if (!checkBox2.Checked)
                return;

            if (Custom.Data.SED.MarketOverview.Closed)
            {
                return;
            }

            markettype = Convert.ToByte(comboBox1.SelectedIndex + 1);
            switch (style)
            {
                case 1://竞价风云
                    stockQuote.Request50041(markettype, 1, 1, 0, 0);
                    break;
                case 2://潜力股
                    // Here the last argument is 15, while the Style setter sends 0 for the same
                    // list.
                    stockQuote.Request50042(markettype, 1, 1, 0, 15);
                    break;
                case 3://收官大战
                    stockQuote.Request50043(markettype, 1, 1, 0, 0);
                    break;
                case 4://游资队
                    stockQuote.Request50044(markettype, 1, 1, 0, 0);
                    break;
                case 5://机构撤单
                    stockQuote.Request50045(markettype, 1, 1, 0, 0);
                    break;
                default:
                    break;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }
        #region 响应推送 竞价风云
        /// <summary>
        /// The event broker calls this for each 50041 reply. Replies are dropped unless 竞价风云 is
        /// showing, because otherwise the grid columns belong to another spec.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_41_RESPONSE")]
        public void OnResponse41(object sender, ResponseEventArgs<JJFY> e)
        {
            if (style != 1)
                return;
            if (e.Usable)
            {
                DataGridViewRow dgvRow = null;
                // An empty reply returns before the clear, so the grid keeps its previous rows.
                if (e.Data.count == 0)
                {
                    return;
                }
                // Rows are replaced wholesale: cleared, then one empty row added per item and
                // filled by index.
                this.jView.Rows.Clear();
                this.jView.Rows.Add(e.Data.count);
                progressBar1.Visible = true;
                double tmp = 0.00;
                for (int i = 0; i < e.Data.count; i++)
                {
                    // These cell indices follow the order of fyblist. Changing that array means
                    // changing these indices too.
                    jView.Rows[i].Cells[0].Value = e.Data.items[i].SecurityID;
                    jView.Rows[i].Cells[1].Value = e.Data.items[i].SecurityName;
                    this.jView.Rows[i].Cells[2].Value = e.Data.items[i].JJNL;
                    tmp = e.Data.items[i].NewPrice;
                    jView.Rows[i].Cells[3].Value = tmp;
                    tmp = e.Data.items[i].OpenPrice;
                    jView.Rows[i].Cells[4].Value = tmp;
                    jView.Rows[i].Cells[5].Value = e.Data.items[i].SecurityExchange;
                    // Fills the 上榜时间 column from the item's TradeDate.
                    jView.Rows[i].Cells[6].Value = Functions.ConvertShortTime(e.Data.items[i].TradeDate);
                }
            }
            // Also reached when Usable is false. An empty reply returns before this line.
            this.progressBar1.Visible = false;

        }
        /// <summary>
        /// Adds items from a 50041 reply to the cache, keyed by SecurityID. With an empty cache,
        /// every item is added without checks. Otherwise an item is added only when no cached entry
        /// has its SecurityID. Each added entry gets the current local time in SJ.
        /// </summary>
        private void SaveItem_jjfy(ResponseEventArgs<JJFY> e)
        {
            bool find = false;
            if (l_jjfy.Count == 0)
            {
                for (int i = 0; i < e.Data.count; i++)
                {
                    JJFYItems_T t = new JJFYItems_T();
                    t.SecurityID = e.Data.items[i].SecurityID;
                    t.SecurityName = e.Data.items[i].SecurityName;
                    t.JJNL = e.Data.items[i].JJNL;
                    t.NewPrice = e.Data.items[i].NewPrice;
                    t.OpenPrice = e.Data.items[i].OpenPrice;
                    t.SecurityExchange = e.Data.items[i].SecurityExchange;
                    t.SJ = System.DateTime.Now.ToLongTimeString();
                    l_jjfy.Add(t);
                }
            }
            else
            {
                for (int i = 0; i < e.Data.count; i++)
                {
                    string str = e.Data.items[i].SecurityID;
                    foreach (JJFYItems_T item in l_jjfy)
                    {
                        // Linear search: with n cached entries and m items, this makes up to n×m
                        // comparisons.
                        if (item.SecurityID == e.Data.items[i].SecurityID)
                        {
                            find = true;
                            break;
                        }
                    }
                    if (!find)
                    {
                        JJFYItems_T t = new JJFYItems_T();
                        t.SecurityID = e.Data.items[i].SecurityID;
                        t.SecurityName = e.Data.items[i].SecurityName;
                        t.JJNL = e.Data.items[i].JJNL;
                        t.NewPrice = e.Data.items[i].NewPrice;
                        t.OpenPrice = e.Data.items[i].OpenPrice;
                        t.SecurityExchange = e.Data.items[i].SecurityExchange;
                        t.SJ = System.DateTime.Now.ToLongTimeString();
                        l_jjfy.Add(t);
                    }
                    // Reset for the next incoming item.
                    find = false;
                }
            }
        }
        #endregion
        #region 响应推送 潜力股
        /// <summary>
        /// Follows the same flow as OnResponse41 for 潜力股. Values are scaled to the units in
        /// qlglist's headers, and the rows are sorted afterwards.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_42_RESPONSE")]
        public void OnResponse42(object sender, ResponseEventArgs<QLG> e)
        {
            if (style != 2)
                return;

            if (e.Usable)
            {
                DataGridViewRow dgvRow = null;
                if (e.Data.count == 0)
                {
                    return;
                }
                progressBar1.Visible = true;
                this.jView.Rows.Clear();
                this.jView.Rows.Add(e.Data.count);
                double tmp = 0.00;
                for (int i = 0; i < e.Data.count; i++)
                {
                    jView.Rows[i].Cells[0].Value = e.Data.items[i].SecurityID;
                    jView.Rows[i].Cells[1].Value = e.Data.items[i].SecurityName;
                    // The ratio is shown as a percentage: 0.125 becomes 12.5.
                    this.jView.Rows[i].Cells[2].Value = ((float)e.Data.items[i].ZLHYD) * 100;
                    // Converted to 万元 and rounded to a whole number: 1234567 becomes 123.4567,
                    // then "123", then 123.
                    tmp = Convert.ToDouble(e.Data.items[i].ZLCJE)/10000;
                    jView.Rows[i].Cells[3].Value = Convert.ToSingle(tmp.ToString("0"));
                    tmp = e.Data.items[i].NewPrice;
                    // Rounded to two decimals through text before being stored as a float: 12.3
                    // becomes "12.30", then 12.3.
                    jView.Rows[i].Cells[4].Value = Convert.ToSingle(tmp.ToString("0.00"));
                    // 0.0345 becomes 3.45, which jView_CellFormatting colours red.
                    jView.Rows[i].Cells[5].Value = Convert.ToDouble(e.Data.items[i].ZDF)*100;
                    // Divided by 100 to match the 手 unit in the header: 25000 becomes 250.
                    tmp = Convert.ToDouble(e.Data.items[i].CJL) / 100;
                    jView.Rows[i].Cells[6].Value = Convert.ToSingle(tmp.ToString("0"));
                    jView.Rows[i].Cells[7].Value = e.Data.items[i].SecurityExchange;
                    jView.Rows[i].Cells[8].Value = Functions.ConvertShortTime(e.Data.items[i].TradeDate);
                }
                // Ascending by 主力活跃度, so the lowest activity comes first.
                if (sortcol != null)
                    jView.Sort(sortcol, ListSortDirection.Ascending);
            }
            this.progressBar1.Visible = false;
        }
        /// <summary>
        /// Same merge as SaveItem_jjfy for 潜力股 items. The activity, amount, price, change and
        /// volume fields are copied unscaled.
        /// </summary>
        private void SaveItem_qlg(ResponseEventArgs<QLG> e)
        {
            bool find = false;
            if (l_qlg.Count == 0)
            {
                for (int i = 0; i < e.Data.count; i++)
                {
                    QLGItems_T t = new QLGItems_T();
                    t.SecurityID = e.Data.items[i].SecurityID;
                    t.SecurityName = e.Data.items[i].SecurityName;
                    t.ZLHYD = e.Data.items[i].ZLHYD;
                    t.ZLCJE = e.Data.items[i].ZLCJE;
                    t.NewPrice = e.Data.items[i].NewPrice;
                    t.ZDF = e.Data.items[i].ZDF;
                    t.CJL = e.Data.items[i].CJL;
                    t.SecurityExchange = e.Data.items[i].SecurityExchange;
                    t.SJ = System.DateTime.Now.ToLongTimeString();
                    l_qlg.Add(t);
                }
            }
            else
            {
                for (int i = 0; i < e.Data.count; i++)
                {
                    string str = e.Data.items[i].SecurityID;
                    foreach (QLGItems_T item in l_qlg)
                    {
                        if (item.SecurityID == e.Data.items[i].SecurityID)
                        {
                            find = true;
                            break;
                        }
                    }
                    if (!find)
                    {
                        QLGItems_T t = new QLGItems_T();
                        t.SecurityID = e.Data.items[i].SecurityID;
                        t.SecurityName = e.Data.items[i].SecurityName;
                        t.ZLHYD = e.Data.items[i].ZLHYD;
                        t.ZLCJE = e.Data.items[i].ZLCJE;
                        t.NewPrice = e.Data.items[i].NewPrice;
                        t.ZDF = e.Data.items[i].ZDF;
                        t.CJL = e.Data.items[i].CJL;
                        t.SecurityExchange = e.Data.items[i].SecurityExchange;
                        t.SJ = System.DateTime.Now.ToLongTimeString();
                        l_qlg.Add(t);
                    }
                    find = false;
                }
            }
        }
        #endregion
        #region 响应推送 收官大战
        /// <summary>
        /// Same flow as OnResponse42 for 收官大战, with cell indices following sgdzlist.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_43_RESPONSE")]
        public void OnResponse43(object sender, ResponseEventArgs<SGDZ> e)
        {
            if (style != 3)
                return;

            if (e.Usable)
            {
                DataGridViewRow dgvRow = null;
                if (e.Data.count == 0)
                {
                    return;
                }
                progressBar1.Visible = true;
                this.jView.Rows.Clear();
                this.jView.Rows.Add(e.Data.count);
                double tmp = 0.00;
                for (int i = 0; i < e.Data.count; i++)
                {
                    jView.Rows[i].Cells[0].Value = e.Data.items[i].SecurityID;
                    jView.Rows[i].Cells[1].Value = e.Data.items[i].SecurityName;
                    this.jView.Rows[i].Cells[2].Value = ((float)e.Data.items[i].WPHYD) * 100;
                    tmp = Convert.ToDouble(e.Data.items[i].ZLCJE) / 10000;
                    jView.Rows[i].Cells[3].Value = Convert.ToSingle(tmp.ToString("0"));
                    // ZLZC is scaled to a percentage, like WPHYD.
                    this.jView.Rows[i].Cells[4].Value = ((float)e.Data.items[i].ZLZC) * 100;
                    tmp = e.Data.items[i].NewPrice;
                    jView.Rows[i].Cells[5].Value = Convert.ToSingle(tmp.ToString("0.00"));
                    jView.Rows[i].Cells[6].Value = Convert.ToDouble(e.Data.items[i].ZDF) * 100;
                    tmp = Convert.ToDouble(e.Data.items[i].CJL) / 100;
                    jView.Rows[i].Cells[7].Value = Convert.ToSingle(tmp.ToString("0"));
                    jView.Rows[i].Cells[8].Value = e.Data.items[i].SecurityExchange;
                    jView.Rows[i].Cells[9].Value = Functions.ConvertShortTime(e.Data.items[i].TradeDate);
                }
                // Sorted ascending by the 尾盘活跃度 column.
                if (sortcol != null)
                    jView.Sort(sortcol, ListSortDirection.Ascending);
            }
            this.progressBar1.Visible = false;

        }
        /// <summary>
        /// Same merge as SaveItem_jjfy, for 收官大战 items.
        /// </summary>
        private void SaveItem_sgdz(ResponseEventArgs<SGDZ> e)
        {
            bool find = false;
            if (l_sgdz.Count == 0)
            {
                for (int i = 0; i < e.Data.count; i++)
                {
                    SGDZItems_T t = new SGDZItems_T();
                    t.SecurityID = e.Data.items[i].SecurityID;
                    t.SecurityName = e.Data.items[i].SecurityName;
                    t.WPHYD = e.Data.items[i].WPHYD;
                    t.ZLCJE = e.Data.items[i].ZLCJE;
                    t.ZLZC = e.Data.items[i].ZLZC;
                    t.NewPrice = e.Data.items[i].NewPrice;
                    t.ZDF = e.Data.items[i].ZDF;
                    t.CJL = e.Data.items[i].CJL;
                    t.SecurityExchange = e.Data.items[i].SecurityExchange;
                    t.SJ = System.DateTime.Now.ToLongTimeString();
                    l_sgdz.Add(t);
                }
            }
            else
            {
                for (int i = 0; i < e.Data.count; i++)
                {
                    string str = e.Data.items[i].SecurityID;
                    foreach (SGDZItems_T item in l_sgdz)
                    {
                        if (item.SecurityID == e.Data.items[i].SecurityID)
                        {
                            find = true;
                            break;
                        }
                    }
                    if (!find)
                    {
                        SGDZItems_T t = new SGDZItems_T();
                        t.SecurityID = e.Data.items[i].SecurityID;
                        t.SecurityName = e.Data.items[i].SecurityName;
                        t.WPHYD = e.Data.items[i].WPHYD;
                        t.ZLCJE = e.Data.items[i].ZLCJE;
                        t.ZLZC = e.Data.items[i].ZLZC;
                        t.NewPrice = e.Data.items[i].NewPrice;
                        t.ZDF = e.Data.items[i].ZDF;
                        t.CJL = e.Data.items[i].CJL;
                        t.SecurityExchange = e.Data.items[i].SecurityExchange;
                        t.SJ = System.DateTime.Now.ToLongTimeString();
                        l_sgdz.Add(t);
                    }
                    find = false;
                }
            }
        }
        #region 响应推送 游资队
        /// <summary>
        /// Same flow for 游击队, with cell indices following yjdlist. This spec has no sort column, so
        /// rows keep reply order.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_44_RESPONSE")]
        public void OnResponse44(object sender, ResponseEventArgs<YJD> e)
        {
            if (style != 4)
                return;

            if (e.Usable)
            {
                if (e.Data.count == 0)
                {
                    return;
                }
                progressBar1.Visible = true;
                this.jView.Rows.Clear();
                this.jView.Rows.Add(e.Data.count);
                double tmp = 0.00;
                for (int i = 0; i < e.Data.count; i++)
                {
                    jView.Rows[i].Cells[0].Value = e.Data.items[i].SecurityID;
                    jView.Rows[i].Cells[1].Value = e.Data.items[i].SecurityName;
                    this.jView.Rows[i].Cells[2].Value = e.Data.items[i].YZNL;
                    // YZCJE is scaled to 万元, like ZLCJE.
                    tmp = Convert.ToDouble(e.Data.items[i].YZCJE) / 10000;
                    jView.Rows[i].Cells[3].Value = Convert.ToSingle(tmp.ToString("0"));
                    tmp = e.Data.items[i].NewPrice;
                    jView.Rows[i].Cells[4].Value = Convert.ToSingle(tmp.ToString("0.00"));
                    jView.Rows[i].Cells[5].Value = Convert.ToDouble(e.Data.items[i].ZDF) * 100;
                    tmp = Convert.ToDouble(e.Data.items[i].CJL) / 100;
                    jView.Rows[i].Cells[6].Value = Convert.ToSingle(tmp.ToString("0"));
                    jView.Rows[i].Cells[7].Value = e.Data.items[i].SecurityExchange;
                    jView.Rows[i].Cells[8].Value = Functions.ConvertShortTime(e.Data.items[i].TradeDate);
                }
            }
            this.progressBar1.Visible = false;

        }
        /// <summary>
        /// Same merge as SaveItem_jjfy, for 游击队 items.
        /// </summary>
        private void SaveItem_yjd(ResponseEventArgs<YJD> e)
        {
            bool find = false;
            if (l_yjd.Count == 0)
            {
                for (int i = 0; i < e.Data.count; i++)
                {
                    YJDItems_T t = new YJDItems_T();
                    t.SecurityID = e.Data.items[i].SecurityID;
                    t.SecurityName = e.Data.items[i].SecurityName;
                    t.YZNL = e.Data.items[i].YZNL;
                    t.YZCJE = e.Data.items[i].YZCJE;
                    t.NewPrice = e.Data.items[i].NewPrice;
                    t.ZDF = e.Data.items[i].ZDF;
                    t.CJL = e.Data.items[i].CJL;
                    t.SecurityExchange = e.Data.items[i].SecurityExchange;
                    t.SJ = System.DateTime.Now.ToLongTimeString();
                    l_yjd.Add(t);
                }
            }
            else
            {
                for (int i = 0; i < e.Data.count; i++)
                {
                    string str = e.Data.items[i].SecurityID;
                    foreach (YJDItems_T item in l_yjd)
                    {
                        if (item.SecurityID == e.Data.items[i].SecurityID)
                        {
                            find = true;
                            break;
                        }
                    }
                    if (!find)
                    {
                        YJDItems_T t = new YJDItems_T();
                        t.SecurityID = e.Data.items[i].SecurityID;
                        t.SecurityName = e.Data.items[i].SecurityName;
                        t.YZNL = e.Data.items[i].YZNL;
                        t.YZCJE = e.Data.items[i].YZCJE;
                        t.NewPrice = e.Data.items[i].NewPrice;
                        t.ZDF = e.Data.items[i].ZDF;
                        t.CJL = e.Data.items[i].CJL;
                        t.SecurityExchange = e.Data.items[i].SecurityExchange;
                        t.SJ = System.DateTime.Now.ToLongTimeString();
                        l_yjd.Add(t);
                    }
                    find = false;
                }
            }
        }
        #endregion
        #region 响应推送 机构撤单
        /// <summary>
        /// Same flow for 机构撤单, with cell indices following jgcdlist. Rows keep reply order.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_45_RESPONSE")]
        public void OnResponse45(object sender, ResponseEventArgs<JGCD> e)
        {
            if (style != 5)
                return;

            if (e.Usable)
            {
                if (e.Data.count == 0)
                {
                    return;
                }
                progressBar1.Visible = true;
                this.jView.Rows.Clear();
                this.jView.Rows.Add(e.Data.count);
                double tmp = 0.00;
                for (int i = 0; i < e.Data.count; i++)
                {
                    jView.Rows[i].Cells[0].Value = e.Data.items[i].SecurityID;
                    jView.Rows[i].Cells[1].Value = e.Data.items[i].SecurityName;
                    // Both cancellation figures are stored unscaled. The formatting handler leaves
                    // column 2 as it is and gives column 3 two decimals.
                    jView.Rows[i].Cells[2].Value = e.Data.items[i].ZLCD;
                    jView.Rows[i].Cells[3].Value = e.Data.items[i].ZLCDC;
                    tmp = Convert.ToDouble(e.Data.items[i].ZLCJE) / 10000;
                    jView.Rows[i].Cells[4].Value = Convert.ToSingle(tmp.ToString("0"));
                    tmp = e.Data.items[i].NewPrice;
                    jView.Rows[i].Cells[5].Value = Convert.ToSingle(tmp.ToString("0.00"));
                    jView.Rows[i].Cells[6].Value = Convert.ToDouble(e.Data.items[i].ZDF) * 100;
                    tmp = Convert.ToDouble(e.Data.items[i].CJL) / 100;
                    jView.Rows[i].Cells[7].Value = Convert.ToSingle(tmp.ToString("0"));
                    jView.Rows[i].Cells[8].Value = e.Data.items[i].SecurityExchange;
                    // 50045 items carry no time of their own; the time the list came in stands in.
                    jView.Rows[i].Cells[9].Value = System.DateTime.Now.ToString("HH:mm");
                }
            }

            this.progressBar1.Visible = false;

        }
        #endregion
        #endregion

        /// <summary>
        /// Switches market. The grid is emptied and the Style setter re-run, which rebinds the
        /// cache lists to the new market and requests the active list again. Columns stay as they
        /// are, because the list itself does not change.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 (上海) gives 1; index 1 (深圳) gives 2.
            markettype = Convert.ToByte(comboBox1.SelectedIndex+1);
            {
                jView.Rows.Clear();
                Style = style;
            }

        }

        /// <summary>
        /// Changes only the displayed text. The stored cell values stay numeric, so sorting still
        /// compares the stored numbers.
        /// </summary>
        private void jView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // Leaves columns 0 to 2 (code, name and the first figure), the last column (time) and
            // CJL alone. Every other column is parsed and shown with two decimals, right aligned,
            // including the hidden market type column.
            if (e.ColumnIndex > 2 && e.ColumnIndex != (jView.Columns.Count - 1) && jView.Columns[e.ColumnIndex].Name != "CJL")
            {
                // The value's text must parse as a number; 12.3 is shown as "12.30".
                float v = Convert.ToSingle(e.Value.ToString());
                e.Value = v.ToString("F", nf);
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }

            // Applies only to the change column: positive values are red, negative ones green, and
            // zero keeps the default colour.
            if (e.ColumnIndex == col)
            {
                float tmp = Convert.ToSingle(e.Value);
                if (tmp > 0)
                    e.CellStyle.ForeColor = Color.Red;
                if (tmp < 0)
                    e.CellStyle.ForeColor = Color.Green;
            }
        }

        /// <summary>
        /// Runs at the Timer default interval of 100 ms, since the designer sets none. Each tick
        /// advances the bar one step.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Wraps at PMax: from 20 the bar goes to 1 and then to 2, so after the first pass it
            // cycles from 2 to 20.
            if (this.progressBar1.Value == PMax)
            {
                this.progressBar1.Value = 1;
            }
            this.progressBar1.Value += 1;
        }

        //排序方法
        private void jView_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            //文本列按字符串排序，其余列按数值排序
            if (jView.SortedColumn.Index < 2 || jView.SortedColumn.Index == (jView.Columns.Count - 1))
                e.SortResult = String.Compare(e.CellValue1.ToString(), e.CellValue2.ToString());
            else
                e.SortResult = Convert.ToDouble(e.CellValue1) > Convert.ToDouble(e.CellValue2) ? 1 : -1;
        }
    }
}
