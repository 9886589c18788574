/*
 * Builds a five-tab view of one stock's news from a NewsMine list. Items of the five NewsTypes
 * each go into their own table of date, title and relative url, and each table is bound to a grid.
 * The constructor then takes the first item with the given date, selects its tab and moves that
 * grid to the matching row, keeping the grid in dgv and the row in dr. Selection changes in any
 * grid and tab switches both refresh InfoUrl, InfoTitle and InfoDate from the chosen row and raise
 * InfoSelected; a tab switch also raises TabChanged afterwards. When the user returns to the grid
 * held in dgv, it goes back to that row; any other non-empty grid goes to row 0, and an empty one
 * clears the values.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// Tabbed lists of one stock's news items, with one grid per NewsType. InfoUrl, InfoTitle and
    /// InfoDate hold the item last selected. InfoSelected fires whenever they are refreshed,
    /// including when they are cleared to empty strings.
    /// </summary>
    public class StockNews : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Read only while the constructor fills the tables. The rows receive the converted values,
        /// and nothing rebuilds the tables, so later changes to the list do not reach the grids.
        /// </summary>
        private BRITEZA.XTrend.Data.NewsMine newsMine;

        /// <summary>
        /// Row located for the given date during construction. They are assigned nowhere
        /// else, so a tab switch can return only to that row. It stays null if no row was located.
        /// </summary>
        private DataRow dr;

        /// <summary>
        /// All three start as empty strings, so the properties never return null before the first
        /// selection.
        /// </summary>
        private string infoUrl = string.Empty;
        private string infoTitle = string.Empty;
        private string infoDate = string.Empty;
        /// <summary>
        /// Base address, then type folder, then item URL. A ZXGG item with URL "a.htm" gives the
        /// base address followed by "GG/a.htm".
        /// </summary>
        public string InfoUrl
        {
            get
            {
                return infoUrl;
            }
        }

        /// <summary>
        /// Title cell text of the selected row, or empty when the shown grid has no rows.
        /// </summary>
        public string InfoTitle
        {
            get
            {
                return infoTitle;
            }
        }

        /// <summary>
        /// Formatted text from the date cell, not the int date passed to the constructor.
        /// </summary>
        public string InfoDate
        {
            get
            {
                return infoDate;
            }
        }
        /// <summary>
        /// date is compared for equality with NewsMineInfo.Date, and the first item in list order
        /// with that date picks the tab and row. Events raised inside the constructor reach no
        /// subscriber, because none can be attached yet.
        /// </summary>
        public StockNews(BRITEZA.XTrend.Data.NewsMine newsMine, int date)
        {
            // Must run first. It creates jTabs1 and the grids the rest of the constructor uses,
            // and it attaches jTabs1_SelectedIndexChanged, so the later SelectedTab assignments
            // already run that handler.
            this.InitializeComponent();
            this.newsMine = newsMine;

            // All five tables use the same three column names in the same order. The handlers read
            // cells by these names, and InitDataGridView relies on the positions: date 0, title 1,
            // url 2.
            DataTable dt_zxgg = new DataTable(); //最新公告
            dt_zxgg.Columns.Add("日期");
            dt_zxgg.Columns.Add("标题");
            dt_zxgg.Columns.Add("url");

            DataTable dt_xgyb = new DataTable();    //xgyb-相关研报
            dt_xgyb.Columns.Add("日期");
            dt_xgyb.Columns.Add("标题");
            dt_xgyb.Columns.Add("url");

            DataTable dt_xgxwdt = new DataTable();   //相关新闻动态
            dt_xgxwdt.Columns.Add("日期");
            dt_xgxwdt.Columns.Add("标题");
            dt_xgxwdt.Columns.Add("url");

            DataTable dt_yb = new DataTable();  //研报
            dt_yb.Columns.Add("日期");
            dt_yb.Columns.Add("标题");
            dt_yb.Columns.Add("url");


            // This table feeds the grid on tab 4, and its rows get the YC/ prefix.
            DataTable dt_gppjlsycsj = new DataTable();  //股评价历史预测数据
            dt_gppjlsycsj.Columns.Add("日期");
            dt_gppjlsycsj.Columns.Add("标题");
            dt_gppjlsycsj.Columns.Add("url");

            // Walks the list from its end, so each table holds its items in reverse list order.
            // With list order A, B, C the grid shows C, B, A.
            for (int i = newsMine.newsMineInfoList.Count - 1; i >= 0; i--)
            {
                //下面的DataRow 记住不能写在外面，否则数据相互影响，也不能清除
                if (newsMine.newsMineInfoList[i].NType == NewsType.ZXGG)
                {
                    // NewRow ties the row to dt_zxgg; adding that same row to another table
                    // throws.
                    DataRow nr = dt_zxgg.NewRow();
                    // The locate step below compares against this same Convert output, so both
                    // places must use the same DateTimeType.
                    nr["日期"] = Functions.Convert(newsMine.newsMineInfoList[i].Date, DateTimeType.Date);
                    // Stored unchanged. The locate step compares it with InfoTitle by plain string
                    // equality, so any trimming here would break the match.
                    nr["标题"] = newsMine.newsMineInfoList[i].InfoTitle;
                    // The prefix names the type's folder under the base address, which is added at
                    // selection time: GG, XGYB, XW, YB, YC. URL "a.htm" is stored here as
                    // "GG/a.htm".
                    nr["url"] = "GG/" + newsMine.newsMineInfoList[i].URL;
                    dt_zxgg.Rows.Add(nr);
                }


                // These are separate ifs rather than else-if. Each item has one NType, so at most
                // one block runs per item, and items of any other type appear in no table.
                if (newsMine.newsMineInfoList[i].NType == NewsType.XGYB)
                {
                    DataRow nr = dt_xgyb.NewRow();
                    nr["日期"] = Functions.Convert(newsMine.newsMineInfoList[i].Date, DateTimeType.Date);
                    nr["标题"] = newsMine.newsMineInfoList[i].InfoTitle;
                    // XGYB rows end up in gvXGYJBG on the tab tpXGYJBG.
                    nr["url"] = "XGYB/" + newsMine.newsMineInfoList[i].URL;
                    dt_xgyb.Rows.Add(nr);
                }

                if (newsMine.newsMineInfoList[i].NType == NewsType.XGXWDT)
                {
                    DataRow nr = dt_xgxwdt.NewRow();
                    nr["日期"] = Functions.Convert(newsMine.newsMineInfoList[i].Date, DateTimeType.Date);
                    nr["标题"] = newsMine.newsMineInfoList[i].InfoTitle;
                    nr["url"] = "XW/" + newsMine.newsMineInfoList[i].URL;
                    dt_xgxwdt.Rows.Add(nr);
                }

                if (newsMine.newsMineInfoList[i].NType == NewsType.YB)
                {
                    DataRow nr = dt_yb.NewRow();
                    nr["日期"] = Functions.Convert(newsMine.newsMineInfoList[i].Date, DateTimeType.Date);
                    nr["标题"] = newsMine.newsMineInfoList[i].InfoTitle;
                    nr["url"] = "YB/" + newsMine.newsMineInfoList[i].URL;
                    dt_yb.Rows.Add(nr);
                }

                if (newsMine.newsMineInfoList[i].NType == NewsType.GPPJLSYCSJ)
                {
                    DataRow nr = dt_gppjlsycsj.NewRow();
                    nr["日期"] = Functions.Convert(newsMine.newsMineInfoList[i].Date, DateTimeType.Date);
                    nr["标题"] = newsMine.newsMineInfoList[i].InfoTitle;
                    nr["url"] = "YC/" + newsMine.newsMineInfoList[i].URL;
                    dt_gppjlsycsj.Rows.Add(nr);
                }

            }

            // Each grid is bound exactly once. A second call would attach gv_SelectionChanged
            // again and raise InfoSelected twice per change.
            this.InitDataGridView(this.gvZXGG, dt_zxgg);
            // The binding order does not matter here; the tab order comes only from the
            // Controls.Add calls in InitializeComponent.
            this.InitDataGridView(this.gvGPPJLSYCSJ, dt_gppjlsycsj);
            this.InitDataGridView(this.gvXGXWDT, dt_xgxwdt);
            this.InitDataGridView(this.gvXGYJBG, dt_xgyb);
            this.InitDataGridView(this.gvYB, dt_yb);

            // If no item has the given date, this fresh instance is used as is, with the NType and
            // title its constructor leaves.
            BRITEZA.XTrend.Data.NewsMineInfo newsInfo = new BRITEZA.XTrend.Data.NewsMineInfo();
            // The search runs in forward list order. With list A(ZXGG, date 5) then B(YB, date 5)
            // and date 5, A wins: tab 1 is selected and the ZXGG row for A is located.
            foreach (BRITEZA.XTrend.Data.NewsMineInfo news in newsMine.newsMineInfoList)
            {
                // Plain int equality, so the caller's date must use the same encoding as
                // NewsMineInfo.Date.
                if (news.Date == date)
                {
                    newsInfo = news;
                    break;
                }
            }

            // Declared once outside the switch, so each case's loop can reuse it.
            DataRow clickRow;

            // Tab indexes must follow the Controls.Add order in InitializeComponent: XGXWDT 0,
            // ZXGG 1, YB 2, XGYJBG 3, GPPJLSYCSJ 4. Selecting a different tab fires
            // jTabs1_SelectedIndexChanged while dgv is still the placeholder, which puts that grid
            // on row 0. The match below then moves it to the located row, so the tab must be
            // selected first.
            switch (newsInfo.NType)
            {
                case NewsType.XGXWDT:   //区分新闻类别
                    jTabs1.SelectedTab = jTabs1.TabPages[0];    //定位
                    jTabs1.SelectedTab.Show();

                    //找到设定行,让当前行在可视区域内
                    foreach (object o in dt_xgxwdt.Rows)    //定位
                    {
                        // DataRowCollection enumerates as object, hence the cast.
                        clickRow = (DataRow)o;
                        // Rows are matched by title and formatted date, not by reference, so the
                        // first of several rows with the same title and date wins.
                        if (clickRow["标题"].ToString() == newsInfo.InfoTitle && clickRow["日期"].ToString() == Functions.Convert(newsInfo.Date, DateTimeType.Date))
                        {
                            // The table index is used as the grid row index, which holds only
                            // while the grid shows the table in its own order. With FullRowSelect,
                            // setting CurrentCell selects the whole row and scrolls it into view.
                            gvXGXWDT.CurrentCell = gvXGXWDT.Rows[dt_xgxwdt.Rows.IndexOf(clickRow)].Cells[0];
                            // Recording this grid lets jTabs1_SelectedIndexChanged put it back on
                            // this row when the user returns to the tab.
                            dgv = gvXGXWDT;
                            dr = clickRow;
                            // If the loop ends without a match, dgv stays the placeholder and dr
                            // stays null.
                            break;
                        }
                    }

                    break;
                case NewsType.ZXGG:
                    jTabs1.SelectedTab = jTabs1.TabPages[1];
                    jTabs1.SelectedTab.Show();

                    //找到设定行,让当前行在可视区域内
                    foreach (object o in dt_zxgg.Rows)
                    {
                        clickRow = (DataRow)o;
                        if (clickRow["标题"].ToString() == newsInfo.InfoTitle && clickRow["日期"].ToString() == Functions.Convert(newsInfo.Date, DateTimeType.Date))
                        {
                            // Moving CurrentCell raises SelectionChanged, because InitDataGridView
                            // has already attached gv_SelectionChanged, so the three values are
                            // filled from this row before the constructor returns.
                            gvZXGG.CurrentCell = gvZXGG.Rows[dt_zxgg.Rows.IndexOf(clickRow)].Cells[0];
                            dgv = gvZXGG;
                            dr = clickRow;
                            break;
                        }
                    }
                    break;
                case NewsType.YB:
                    jTabs1.SelectedTab = jTabs1.TabPages[2];
                    jTabs1.SelectedTab.Show();

                    //找到设定行,让当前行在可视区域内
                    foreach (object o in dt_yb.Rows)
                    {
                        clickRow = (DataRow)o;
                        if (clickRow["标题"].ToString() == newsInfo.InfoTitle && clickRow["日期"].ToString() == Functions.Convert(newsInfo.Date, DateTimeType.Date))
                        {
                            // Same locate step as the other cases, against dt_yb and gvYB.
                            gvYB.CurrentCell = gvYB.Rows[dt_yb.Rows.IndexOf(clickRow)].Cells[0];
                            dgv = gvYB;
                            dr = clickRow;
                            break;
                        }
                    }
                    break;
                case NewsType.XGYB:
                    jTabs1.SelectedTab = jTabs1.TabPages[3];
                    jTabs1.SelectedTab.Show();

                    //找到设定行,让当前行在可视区域内
                    foreach (object o in dt_xgyb.Rows)
                    {
                        clickRow = (DataRow)o;
                        if (clickRow["标题"].ToString() == newsInfo.InfoTitle && clickRow["日期"].ToString() == Functions.Convert(newsInfo.Date, DateTimeType.Date))
                        {
                            // The grid recorded for XGYB items is gvXGYJBG, because that is where
                            // dt_xgyb was bound.
                            gvXGYJBG.CurrentCell = gvXGYJBG.Rows[dt_xgyb.Rows.IndexOf(clickRow)].Cells[0];
                            dgv = gvXGYJBG;
                            dr = clickRow;
                            break;
                        }
                    }

                    break;
                case NewsType.GPPJLSYCSJ:
                    jTabs1.SelectedTab = jTabs1.TabPages[4];
                    jTabs1.SelectedTab.Show();

                    //找到设定行,让当前行在可视区域内
                    foreach (object o in dt_gppjlsycsj.Rows)
                    {
                        clickRow = (DataRow)o;
                        if (clickRow["标题"].ToString() == newsInfo.InfoTitle && clickRow["日期"].ToString() == Functions.Convert(newsInfo.Date, DateTimeType.Date))
                        {
                            // Same locate step as the other cases, against dt_gppjlsycsj and
                            // gvGPPJLSYCSJ.
                            gvGPPJLSYCSJ.CurrentCell = gvGPPJLSYCSJ.Rows[dt_gppjlsycsj.Rows.IndexOf(clickRow)].Cells[0];
                            dgv = gvGPPJLSYCSJ;
                            dr = clickRow;
                            break;
                        }
                    }

                    // Any NType outside these five cases matches nothing, so the tab stays at
                    // index 0 and no row is located.
                    break;
            }
        }

        /// <summary>
        /// DataSource must be set before Columns is touched, because the three columns are
        /// generated from the table at that point. Columns[2] (url) is only hidden, so the handlers
        /// can still read it by name. The date column takes a quarter of the current width: 120
        /// pixels for the designer width of 480.
        /// </summary>
        private void InitDataGridView(DataGridView gv, DataTable dt)
        {
            // With this set to true, assigning DataSource builds one grid column for each table
            // column, which the Columns indexes below depend on.
            gv.AutoGenerateColumns = true;
            gv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gv.DataSource = dt;
            // Row height follows the content of the cells.
            gv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            gv.Columns[0].Width = gv.Width / 4;
            // The title column fills whatever width is left after the date column.
            gv.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            gv.Columns[2].Visible = false;

            gv.BorderStyle = BorderStyle.Fixed3D;
            gv.SelectionChanged += new EventHandler(this.gv_SelectionChanged);    //委托选择
            gv.Show();
        }

        /// <summary>
        /// Placeholder that equals no grid until the constructor records the located one.
        /// jTabs1_SelectedIndexChanged compares against it to choose between the located row and
        /// row 0.
        /// </summary>
        DataGridView dgv = new DataGridView();      //公用存储变量

        /// <summary>
        /// Shared by all five grids. The url cell holds a relative path, and the stored InfoUrl
        /// gets the base address in front. An empty selection clears all three values and still
        /// raises InfoSelected.
        /// </summary>
        private void gv_SelectionChanged(object sender, EventArgs e)
        {
            // A grid whose table is empty has no selected row, which leads to the else branch.
            if (((DataGridView)sender).SelectedRows.Count != 0)
            {
                // This local shadows the field, so only the prefixed form is stored in
                // this.infoUrl. Value.ToString needs a non-null cell, and the constructor sets all
                // three columns in every row it adds.
                string infoUrl = ((DataGridView)sender).SelectedRows[0].Cells["url"].Value.ToString();
                this.infoDate = ((DataGridView)sender).SelectedRows[0].Cells["日期"].Value.ToString();
                this.infoTitle = ((DataGridView)sender).SelectedRows[0].Cells["标题"].Value.ToString();
                // The relative path such as "GG/a.htm" gets the base address in front of it.
                this.infoUrl = "http://203.0.113.27/NewsMineA/" + infoUrl;


                // The null check covers the constructor, where selection changes happen before
                // anyone can subscribe.
                if (this.InfoSelected != null)
                {
                    this.InfoSelected(this, new EventArgs());
                }
            }
            else  //当前选中的tab页如果为空，则传递空字符串过去
            {
                // Empty strings, not null, so readers of the properties need no null checks.
                this.infoDate = "";
                this.infoTitle = "";
                this.infoUrl = "";
                if (this.InfoSelected != null)
                {
                    this.InfoSelected(this, new EventArgs());
                }
            }

        }

        //用以在切换tab时重新定位新闻标题列表
        public event System.EventHandler TabChanged;

        /// <summary>
        /// Carries no data; subscribers read InfoUrl, InfoTitle and InfoDate after it fires.
        /// </summary>
        public event EventHandler InfoSelected;

        /// <summary>
        /// Exactly one of the blocks below matches, since SelectedTab is a single page. Setting
        /// CurrentCell can itself raise SelectionChanged, so subscribers may receive InfoSelected
        /// twice for one switch.
        /// </summary>
        private void jTabs1_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Shadows the field; only this.infoUrl gets the base address.
            string infoUrl;


            // TabPage does not override Equals, so this compares page references; each of the five
            // blocks tests one page.
            if (((TabControl)sender).SelectedTab.Equals(tpGPPJLSYCSJ))
            {
                // A grid with no rows clears the values instead of selecting a row.
                if (gvGPPJLSYCSJ.Rows.Count != 0)
                {
                    //修正切换TAB页时可能没有定位的问题
                    if (dgv == gvGPPJLSYCSJ)
                    {
                        // dr is looked up only inside this branch, where dgv is the grid that
                        // holds it.
                        gvGPPJLSYCSJ.CurrentCell = gvGPPJLSYCSJ.Rows[ExchangeNews.GridRowIndex(gvGPPJLSYCSJ, dr)].Cells[0];
                        // The row index is looked up again for each cell read; every lookup passes
                        // the same grid and dr.
                        infoDate = gvGPPJLSYCSJ.Rows[ExchangeNews.GridRowIndex(gvGPPJLSYCSJ, dr)].Cells["日期"].Value.ToString();
                        infoTitle = gvGPPJLSYCSJ.Rows[ExchangeNews.GridRowIndex(gvGPPJLSYCSJ, dr)].Cells["标题"].Value.ToString();
                        infoUrl = gvGPPJLSYCSJ.Rows[ExchangeNews.GridRowIndex(gvGPPJLSYCSJ, dr)].Cells["url"].Value.ToString();
                        this.infoUrl = "http://203.0.113.27/NewsMineA/" + infoUrl;

                    }
                    else
                    {
                        // Any grid other than the recorded one falls back to its top row each time
                        // its tab is shown.
                        gvGPPJLSYCSJ.CurrentCell = gvGPPJLSYCSJ.Rows[0].Cells[0];
                        infoDate = gvGPPJLSYCSJ.Rows[0].Cells["日期"].Value.ToString();
                        infoTitle = gvGPPJLSYCSJ.Rows[0].Cells["标题"].Value.ToString();
                        infoUrl = gvGPPJLSYCSJ.Rows[0].Cells["url"].Value.ToString();
                        this.infoUrl = "http://203.0.113.27/NewsMineA/" + infoUrl;
                    }
                }
                else    //当没有该类新闻的时候，全部清空
                {
                    // infoDate and infoTitle here are the fields. The local infoUrl shadows only
                    // the url field, which is why that one is written through this.
                    infoDate = "";
                    infoTitle = "";
                    this.infoUrl = "";
                }
            }

            // Same pattern for the tab at index 0.
            if (((TabControl)sender).SelectedTab.Equals(tpXGXWDT))
            {
                if (gvXGXWDT.Rows.Count != 0)
                {
                    //修正切换TAB页时可能没有定位的问题
                    if (dgv == gvXGXWDT)
                    {
                        // Restores the row located by the constructor for the XGXWDT tab.
                        gvXGXWDT.CurrentCell = gvXGXWDT.Rows[ExchangeNews.GridRowIndex(gvXGXWDT, dr)].Cells[0];
                        infoDate = gvXGXWDT.Rows[ExchangeNews.GridRowIndex(gvXGXWDT, dr)].Cells["日期"].Value.ToString();
                        infoTitle = gvXGXWDT.Rows[ExchangeNews.GridRowIndex(gvXGXWDT, dr)].Cells["标题"].Value.ToString();
                        infoUrl = gvXGXWDT.Rows[ExchangeNews.GridRowIndex(gvXGXWDT, dr)].Cells["url"].Value.ToString();
                        this.infoUrl = "http://203.0.113.27/NewsMineA/" + infoUrl;
                    }
                    else
                    {
                        gvXGXWDT.CurrentCell = gvXGXWDT.Rows[0].Cells[0];
                        infoDate = gvXGXWDT.Rows[0].Cells["日期"].Value.ToString();
                        infoTitle = gvXGXWDT.Rows[0].Cells["标题"].Value.ToString();
                        infoUrl = gvXGXWDT.Rows[0].Cells["url"].Value.ToString();
                        this.infoUrl = "http://203.0.113.27/NewsMineA/" + infoUrl;
                    }
                }
                else
                {
                    infoDate = "";
                    infoTitle = "";
                    this.infoUrl = "";
                }
            }

            // tpXGYJBG holds the XGYB items.
            if (((TabControl)sender).SelectedTab.Equals(tpXGYJBG))
            {
                if (gvXGYJBG.Rows.Count != 0)
                {
                    //修正切换TAB页时可能没有定位的问题
                    if (dgv == gvXGYJBG)
                    {
                        gvXGYJBG.CurrentCell = gvXGYJBG.Rows[ExchangeNews.GridRowIndex(gvXGYJBG, dr)].Cells[0];
                        infoDate = gvXGYJBG.Rows[ExchangeNews.GridRowIndex(gvXGYJBG, dr)].Cells["日期"].Value.ToString();
                        infoTitle = gvXGYJBG.Rows[ExchangeNews.GridRowIndex(gvXGYJBG, dr)].Cells["标题"].Value.ToString();
                        infoUrl = gvXGYJBG.Rows[ExchangeNews.GridRowIndex(gvXGYJBG, dr)].Cells["url"].Value.ToString();
                        this.infoUrl = "http://203.0.113.27/NewsMineA/" + infoUrl;
                    }
                    else
                    {
                        gvXGYJBG.CurrentCell = gvXGYJBG.Rows[0].Cells[0];
                        infoDate = gvXGYJBG.Rows[0].Cells["日期"].Value.ToString();
                        infoTitle = gvXGYJBG.Rows[0].Cells["标题"].Value.ToString();
                        infoUrl = gvXGYJBG.Rows[0].Cells["url"].Value.ToString();
                        this.infoUrl = "http://203.0.113.27/NewsMineA/" + infoUrl;
                    }
                }
                else
                {
                    infoDate = "";
                    infoTitle = "";
                    this.infoUrl = "";
                }
            }

            // Same pattern for the YB tab at index 2.
            if (((TabControl)sender).SelectedTab.Equals(tpYB))
            {
                if (gvYB.Rows.Count != 0)
                {
                    //修正切换TAB页时可能没有定位的问题
                    if (dgv == gvYB)
                    {
                        gvYB.CurrentCell = gvYB.Rows[ExchangeNews.GridRowIndex(gvYB, dr)].Cells[0];
                        infoDate = gvYB.Rows[ExchangeNews.GridRowIndex(gvYB, dr)].Cells["日期"].Value.ToString();
                        infoTitle = gvYB.Rows[ExchangeNews.GridRowIndex(gvYB, dr)].Cells["标题"].Value.ToString();
                        infoUrl = gvYB.Rows[ExchangeNews.GridRowIndex(gvYB, dr)].Cells["url"].Value.ToString();
                        this.infoUrl = "http://203.0.113.27/NewsMineA/" + infoUrl;
                    }
                    else
                    {
                        gvYB.CurrentCell = gvYB.Rows[0].Cells[0];
                        infoDate = gvYB.Rows[0].Cells["日期"].Value.ToString();
                        infoTitle = gvYB.Rows[0].Cells["标题"].Value.ToString();
                        infoUrl = gvYB.Rows[0].Cells["url"].Value.ToString();
                        this.infoUrl = "http://203.0.113.27/NewsMineA/" + infoUrl;
                    }
                }
                else
                {
                    infoDate = "";
                    infoTitle = "";
                    this.infoUrl = "";
                }
            }

            // Same pattern for the ZXGG tab at index 1.
            if (((TabControl)sender).SelectedTab.Equals(tpZXGG))
            {
                if (gvZXGG.Rows.Count != 0)
                {
                    //修正切换TAB页时可能没有定位的问题
                    if (dgv == gvZXGG)
                    {
                        gvZXGG.CurrentCell = gvZXGG.Rows[ExchangeNews.GridRowIndex(gvZXGG, dr)].Cells[0];
                        infoDate = gvZXGG.Rows[ExchangeNews.GridRowIndex(gvZXGG, dr)].Cells["日期"].Value.ToString();
                        infoTitle = gvZXGG.Rows[ExchangeNews.GridRowIndex(gvZXGG, dr)].Cells["标题"].Value.ToString();
                        infoUrl = gvZXGG.Rows[ExchangeNews.GridRowIndex(gvZXGG, dr)].Cells["url"].Value.ToString();
                        this.infoUrl = "http://203.0.113.27/NewsMineA/" + infoUrl;
                    }
                    else
                    {
                        gvZXGG.CurrentCell = gvZXGG.Rows[0].Cells[0];
                        infoDate = gvZXGG.Rows[0].Cells["日期"].Value.ToString();
                        infoTitle = gvZXGG.Rows[0].Cells["标题"].Value.ToString();
                        infoUrl = gvZXGG.Rows[0].Cells["url"].Value.ToString();
                        this.infoUrl = "http://203.0.113.27/NewsMineA/" + infoUrl;
                    }
                }
                else
                {
                    infoDate = "";
                    infoTitle = "";
                    this.infoUrl = "";
                }
            }

            // Raised before TabChanged, so TabChanged listeners already see the new values.
            if (this.InfoSelected != null)
            {
                // Raised on every switch, even when the values were just cleared because the new
                // tab's grid is empty.
                this.InfoSelected(this, new EventArgs());
            }

            //当切换tab时通知父窗口并重新定位新闻标题列表
            if (this.TabChanged != null)
            {
                // Listeners are told after the three values already reflect the new tab.
                this.TabChanged(this, new EventArgs());
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.Windows.Forms.TabControl jTabs1;
        /// <summary>
        /// Pages and grids pair by suffix: tpXGXWDT holds gvXGXWDT, and so on.
        /// </summary>
        private System.Windows.Forms.TabPage tpXGXWDT;
        private System.Windows.Forms.TabPage tpZXGG;
        private System.Windows.Forms.TabPage tpYB;
        private System.Windows.Forms.TabPage tpXGYJBG;
        private System.Windows.Forms.TabPage tpGPPJLSYCSJ;
        /// <summary>
        /// These grids are bound only through InitDataGridView in the constructor; the designer
        /// sets layout and style only.
        /// </summary>
        private System.Windows.Forms.DataGridView gvXGXWDT;
        private System.Windows.Forms.DataGridView gvZXGG;
        private System.Windows.Forms.DataGridView gvYB;
        private System.Windows.Forms.DataGridView gvXGYJBG;
        private System.Windows.Forms.DataGridView gvGPPJLSYCSJ;

        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. The tabs and grids are child
            // controls, which base.Dispose disposes.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // This must run on both paths so that Control releases its handle and its children.
            base.Dispose(disposing);
        }

        /// <summary>
        ///        设计器支持所需的方法 - 不要使用代码编辑器修改
        ///        此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.jTabs1 = new System.Windows.Forms.TabControl();
            this.tpXGXWDT = new System.Windows.Forms.TabPage();
            this.gvXGXWDT = new System.Windows.Forms.DataGridView();
            this.tpZXGG = new System.Windows.Forms.TabPage();
            this.gvZXGG = new System.Windows.Forms.DataGridView();
            this.tpYB = new System.Windows.Forms.TabPage();
            this.gvYB = new System.Windows.Forms.DataGridView();
            this.tpXGYJBG = new System.Windows.Forms.TabPage();
            this.gvXGYJBG = new System.Windows.Forms.DataGridView();
            this.tpGPPJLSYCSJ = new System.Windows.Forms.TabPage();
            this.gvGPPJLSYCSJ = new System.Windows.Forms.DataGridView();
            this.jTabs1.SuspendLayout();
            this.tpXGXWDT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvXGXWDT)).BeginInit();
            this.tpZXGG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvZXGG)).BeginInit();
            this.tpYB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvYB)).BeginInit();
            this.tpXGYJBG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvXGYJBG)).BeginInit();
            this.tpGPPJLSYCSJ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvGPPJLSYCSJ)).BeginInit();
            this.SuspendLayout();
            // 
            // jTabs1
            // 
            this.jTabs1.Controls.Add(this.tpXGXWDT);
            this.jTabs1.Controls.Add(this.tpZXGG);
            this.jTabs1.Controls.Add(this.tpYB);
            this.jTabs1.Controls.Add(this.tpXGYJBG);
            this.jTabs1.Controls.Add(this.tpGPPJLSYCSJ);
            this.jTabs1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTabs1.Location = new System.Drawing.Point(0, 0);
            this.jTabs1.Name = "jTabs1";
            this.jTabs1.SelectedIndex = 0;
            this.jTabs1.Size = new System.Drawing.Size(494, 150);
            this.jTabs1.TabIndex = 0;
            this.jTabs1.SelectedIndexChanged += new System.EventHandler(this.jTabs1_SelectedIndexChanged);
            // 
            // tpXGXWDT
            // 
            this.tpXGXWDT.Controls.Add(this.gvXGXWDT);
            this.tpXGXWDT.Location = new System.Drawing.Point(4, 21);
            this.tpXGXWDT.Name = "tpXGXWDT";
            this.tpXGXWDT.Padding = new System.Windows.Forms.Padding(3);
            this.tpXGXWDT.Size = new System.Drawing.Size(486, 125);
            this.tpXGXWDT.TabIndex = 0;
            this.tpXGXWDT.Text = "相关新闻动态";
            this.tpXGXWDT.UseVisualStyleBackColor = true;
            // 
            // gvXGXWDT
            // 
            this.gvXGXWDT.AllowUserToAddRows = false;
            this.gvXGXWDT.AllowUserToDeleteRows = false;
            this.gvXGXWDT.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvXGXWDT.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvXGXWDT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvXGXWDT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvXGXWDT.Location = new System.Drawing.Point(3, 3);
            this.gvXGXWDT.Name = "gvXGXWDT";
            this.gvXGXWDT.ReadOnly = true;
            this.gvXGXWDT.RowHeadersVisible = false;
            this.gvXGXWDT.RowTemplate.Height = 23;
            this.gvXGXWDT.Size = new System.Drawing.Size(480, 119);
            this.gvXGXWDT.TabIndex = 0;
            // 
            // tpZXGG
            // 
            this.tpZXGG.Controls.Add(this.gvZXGG);
            this.tpZXGG.Location = new System.Drawing.Point(4, 21);
            this.tpZXGG.Name = "tpZXGG";
            this.tpZXGG.Padding = new System.Windows.Forms.Padding(3);
            this.tpZXGG.Size = new System.Drawing.Size(486, 125);
            this.tpZXGG.TabIndex = 1;
            this.tpZXGG.Text = "最新公告";
            this.tpZXGG.UseVisualStyleBackColor = true;
            // 
            // gvZXGG
            // 
            this.gvZXGG.AllowUserToAddRows = false;
            this.gvZXGG.AllowUserToDeleteRows = false;
            this.gvZXGG.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvZXGG.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gvZXGG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvZXGG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvZXGG.Location = new System.Drawing.Point(3, 3);
            this.gvZXGG.Name = "gvZXGG";
            this.gvZXGG.ReadOnly = true;
            this.gvZXGG.RowHeadersVisible = false;
            this.gvZXGG.RowTemplate.Height = 23;
            this.gvZXGG.Size = new System.Drawing.Size(480, 119);
            this.gvZXGG.TabIndex = 1;
            // 
            // tpYB
            // 
            this.tpYB.Controls.Add(this.gvYB);
            this.tpYB.Location = new System.Drawing.Point(4, 21);
            this.tpYB.Name = "tpYB";
            this.tpYB.Padding = new System.Windows.Forms.Padding(3);
            this.tpYB.Size = new System.Drawing.Size(486, 125);
            this.tpYB.TabIndex = 2;
            this.tpYB.Text = " 研报";
            this.tpYB.UseVisualStyleBackColor = true;
            // 
            // gvYB
            // 
            this.gvYB.AllowUserToAddRows = false;
            this.gvYB.AllowUserToDeleteRows = false;
            this.gvYB.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvYB.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gvYB.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvYB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvYB.Location = new System.Drawing.Point(3, 3);
            this.gvYB.Name = "gvYB";
            this.gvYB.ReadOnly = true;
            this.gvYB.RowHeadersVisible = false;
            this.gvYB.RowTemplate.Height = 23;
            this.gvYB.Size = new System.Drawing.Size(480, 119);
            this.gvYB.TabIndex = 1;
            // 
            // tpXGYJBG
            // 
            this.tpXGYJBG.Controls.Add(this.gvXGYJBG);
            this.tpXGYJBG.Location = new System.Drawing.Point(4, 21);
            this.tpXGYJBG.Name = "tpXGYJBG";
            this.tpXGYJBG.Padding = new System.Windows.Forms.Padding(3);
            this.tpXGYJBG.Size = new System.Drawing.Size(486, 125);
            this.tpXGYJBG.TabIndex = 3;
            this.tpXGYJBG.Text = "相关研究报告";
            this.tpXGYJBG.UseVisualStyleBackColor = true;
            // 
            // gvXGYJBG
            // 
            this.gvXGYJBG.AllowUserToAddRows = false;
            this.gvXGYJBG.AllowUserToDeleteRows = false;
            this.gvXGYJBG.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvXGYJBG.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gvXGYJBG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvXGYJBG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvXGYJBG.Location = new System.Drawing.Point(3, 3);
            this.gvXGYJBG.Name = "gvXGYJBG";
            this.gvXGYJBG.ReadOnly = true;
            this.gvXGYJBG.RowHeadersVisible = false;
            this.gvXGYJBG.RowTemplate.Height = 23;
            this.gvXGYJBG.Size = new System.Drawing.Size(480, 119);
            this.gvXGYJBG.TabIndex = 1;
            // 
            // tpGPPJLSYCSJ
            // 
            this.tpGPPJLSYCSJ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tpGPPJLSYCSJ.Controls.Add(this.gvGPPJLSYCSJ);
            this.tpGPPJLSYCSJ.Location = new System.Drawing.Point(4, 21);
            this.tpGPPJLSYCSJ.Name = "tpGPPJLSYCSJ";
            this.tpGPPJLSYCSJ.Padding = new System.Windows.Forms.Padding(3);
            this.tpGPPJLSYCSJ.Size = new System.Drawing.Size(486, 125);
            this.tpGPPJLSYCSJ.TabIndex = 4;
            this.tpGPPJLSYCSJ.Text = "股票评级历史预测数据";
            this.tpGPPJLSYCSJ.UseVisualStyleBackColor = true;
            // 
            // gvGPPJLSYCSJ
            // 
            this.gvGPPJLSYCSJ.AllowUserToAddRows = false;
            this.gvGPPJLSYCSJ.AllowUserToDeleteRows = false;
            this.gvGPPJLSYCSJ.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvGPPJLSYCSJ.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.gvGPPJLSYCSJ.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvGPPJLSYCSJ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvGPPJLSYCSJ.Location = new System.Drawing.Point(3, 3);
            this.gvGPPJLSYCSJ.Name = "gvGPPJLSYCSJ";
            this.gvGPPJLSYCSJ.ReadOnly = true;
            this.gvGPPJLSYCSJ.RowHeadersVisible = false;
            this.gvGPPJLSYCSJ.RowTemplate.Height = 23;
            this.gvGPPJLSYCSJ.Size = new System.Drawing.Size(480, 119);
            this.gvGPPJLSYCSJ.TabIndex = 1;
            // 
            // StockNews
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jTabs1);
            this.Name = "StockNews";
            this.Size = new System.Drawing.Size(494, 150);
            this.jTabs1.ResumeLayout(false);
            this.tpXGXWDT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvXGXWDT)).EndInit();
            this.tpZXGG.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvZXGG)).EndInit();
            this.tpYB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvYB)).EndInit();
            this.tpXGYJBG.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvXGYJBG)).EndInit();
            this.tpGPPJLSYCSJ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvGPPJLSYCSJ)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
