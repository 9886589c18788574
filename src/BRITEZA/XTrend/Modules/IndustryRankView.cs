/*
 * Shows two rankings for one exchange: industries sorted by turnover rate on the left, and the
 * stocks of the selected industry on the right. Requests go out through the injected stock quote
 * service. Responses arrive as broker events, which store their data in Custom.Data for the
 * current exchange and then rebind the grids from it. Both grids are bound to DataTables whose
 * column names equal the grid header texts, so the bindings, the sort expression and the key
 * lookups all depend on those texts. Choosing an industry records its code, sets flag and requests
 * that industry's shares, and the next share response rebuilds the right-hand table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Common;
using BRITEZA.RENRILIN.MVC.EventBroker;

namespace BRITEZA.XTrend.Modules
{
    public partial class IndustryRankView : UserControl
    {
        /// <summary>
        /// Backing table of the industry grid (code, name, turnover rate), keyed on the code
        /// column.
        /// </summary>
        DataTable dt = null;
        /// <summary>
        /// Backing table of the share grid, keyed on the security id and exchange pair.
        /// </summary>
        DataTable table = null;
        /// <summary>
        /// Set when a new industry is chosen, so the next share binding clears table before adding
        /// rows. Without it, rows of the previous industry would stay, because the other path only
        /// adds rows that are missing.
        /// </summary>
        private bool flag = false;

        /// <summary>
        /// Code of the industry whose shares are shown. It is used to skip repeat requests and to
        /// reselect the row after a rebind.
        /// </summary>
        string currentIndustryCode = string.Empty;
        /// <summary>
        /// Offset kept above the reselected row when scrolling. At its initial 0, the matched row
        /// becomes the first displayed row.
        /// </summary>
        int displayedRowIndex = 0;


        DataGridViewCellStyle timeColumnStyle = new DataGridViewCellStyle();

        /// <summary>
        /// Styles for the price and change cells, chosen per row from its colour flag: 1 means up,
        /// -1 means down, and any other value means unchanged.
        /// </summary>
        DataGridViewCellStyle priceUpColumnStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle priceDownColumnStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle priceEqualColumnStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle industryColumnStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle nameColumnStyle = new DataGridViewCellStyle();

        public IndustryRankView()
        {
            InitializeComponent();

            nameColumnStyle.ForeColor = Color.Yellow;

            priceUpColumnStyle.ForeColor = Custom.Style.UpColor;
            priceUpColumnStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            priceDownColumnStyle.ForeColor = Custom.Style.DownColor;
            priceDownColumnStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            priceEqualColumnStyle.ForeColor = Color.White;
            priceEqualColumnStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            industryColumnStyle.ForeColor = Color.Red;

            // Each data column takes the grid column's header text as its name, and the grid
            // column binds to it through DataPropertyName. Renaming a header therefore changes
            // both the binding and the sort expression in BindIndustryDataGridView.
            dt = new DataTable();

            foreach (DataGridViewColumn column in dgvIndustryRank.Columns)
            {
                dt.Columns.Add(column.HeaderText);
                column.DataPropertyName = column.HeaderText;
            }

            if (dt.Columns.Count > 0)
            {
                // Turnover rate is stored as a float, so the DataView sorts it as a number rather
                // than as text.
                dt.Columns[2].DataType = typeof(System.Single);
            }

            dt.PrimaryKey = new DataColumn[1] { dt.Columns[0] };

            dgvIndustryRank.Columns[0].DefaultCellStyle = nameColumnStyle;

            table = new DataTable();

            foreach (DataGridViewColumn column in dgvIndustryShareRank.Columns)
            {
                table.Columns.Add(column.HeaderText);
                column.DataPropertyName = column.HeaderText;
            }

            if (table.Columns.Count > 0)
            {
                // Price and change percent are stored as floats, so the formatting handlers
                // receive numbers.
                table.Columns[3].DataType = typeof(System.Single);
                table.Columns[4].DataType = typeof(System.Single);
            }

            // The composite key lets Rows.Find look up a security by id plus exchange.
            table.PrimaryKey = new DataColumn[2] { table.Columns[0], table.Columns[1] };

            dgvIndustryShareRank.Columns[2].DefaultCellStyle = nameColumnStyle;
        }

        /// <summary>
        /// Last applied exchange. The setter compares against it, so setting the same MarketID
        /// again keeps the loaded data.
        /// </summary>
        byte beforeMarketId = Const.ExchangeOfSHA;

        byte securityexchange = Const.ExchangeOfSHA;
        public byte MarketID
        {
            get { return securityexchange; }
            set
            {
                // On an exchange change, both tables and the chosen industry are reset. This keeps
                // rows of two exchanges from mixing and lets the next rank response start a fresh
                // selection.
                securityexchange = value;
                if (beforeMarketId != securityexchange)
                {
                    dt.Rows.Clear();
                    table.Rows.Clear();
                    currentIndustryCode = string.Empty;
                    beforeMarketId = securityexchange;
                }
            }
        }

        public string CurrentIndustryCode
        {
            get { return currentIndustryCode; }
            set { currentIndustryCode = value; }
        }

        TechAnalysisController techAnalysisController = null;

        [CreateNew]
        public TechAnalysisController TechAnalysisController
        {
            set { techAnalysisController = value; }
        }

        IStockQuote stockQuote = null;

        [ServiceDependency]
        public IStockQuote StockQuoteService
        {
            set { stockQuote = value; }
        }

        /// <summary>
        /// Asks for the industry ranking of the current exchange when the broadcast target covers
        /// this view.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                stockQuote.RequestIndustryRank(MarketID);
            }
        }
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<Object> e)
        {
            // Reacts only when the event payload is this very control instance.
            if (Equals(e.Data))
            {
                stockQuote.RequestIndustryRank(MarketID);
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/INDUSTRY_RANK_RESPONSE")]
        public void OnIndustryRankResponse(object sender, ResponseEventArgs<IndustryRank> e)
        {
            // A disabled view ignores responses, and a response for another exchange is dropped
            // before it is stored.
            if (!Enabled) return;

            if (e.Usable)
            {
                if (MarketID != e.Data.SecurityExchange) return;
                Custom.Data[securityexchange].IndustryRank = e.Data;
                BindIndustryDataGridView();
            }
            // Runs even when the response was not usable. The selected row gets its shares
            // requested again, and flag forces the share table to be rebuilt.
            if (dgvIndustryRank.SelectedRows.Count > 0)
            {
                flag = true;
                string CurrentIndustryCode = dgvIndustryRank.SelectedRows[0].Cells[0].Value.ToString();
                if (!string.IsNullOrEmpty(CurrentIndustryCode))
                {
                    currentIndustryCode = CurrentIndustryCode;
                    stockQuote.RequestIndustryShareRank(CurrentIndustryCode, MarketID);
                }
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/INDUSTRY_SHARE_RANK_RESPONSE")]
        public void OnIndustryShareRankResponse(object sender, ResponseEventArgs<IndustryShareRank> e)
        {
            if (!Enabled) return;
            if (e.Usable)
            {
                // Stored under MarketID, while BindIndustryShareDataGridView reads under
                // securityexchange; both name the same field, since the property reads it.
                Custom.Data[MarketID].IndustryShareRank = e.Data;
                BindIndustryShareDataGridView();
            }
        }
        /// <summary>
        /// Fills table from the stored share ranking. With flag set, the first item clears the
        /// table and resets flag, so later items fall through to the add-if-missing path. Without
        /// flag, existing rows keep their old values and only new securities are added. Symbol and
        /// previous close come from the exchange's static info list, matched by security id, and
        /// items with an empty symbol are skipped.
        /// </summary>
        private void BindIndustryShareDataGridView()
        {
            IndustryShareRank list = Custom.Data[securityexchange].IndustryShareRank;
            foreach (IndustryShareRankItem item in list.Items)
            {
                // An item from a different exchange ends the whole binding, so table is not
                // assigned to the grid on that call.
                if (item.SecurityExchange != MarketID) return;
                if (flag)
                {
                    flag = false;
                    table.Rows.Clear();
                    List<SecurityStaticInfo> _staticInfoList = new List<SecurityStaticInfo>(Custom.Data[securityexchange].StaticInfoList.Items);

                    SecurityStaticInfo info = _staticInfoList.Find(
                        delegate(SecurityStaticInfo info1)
                        {
                            return info1.SecurityID == item.SecurityID;
                        });
                    string sName = info.Symbol;
                    float upRange = 0;
                    if (info.PrevClosePx > 0)
                    {
                        // Change percent against previous close: last 10.5 and close 10.0 give
                        // (0.5 / 10.0) * 100 = 5. A previous close of 0 or less leaves it at 0.
                        upRange = (item.LastPrice - info.PrevClosePx) / info.PrevClosePx * 100;
                    }
                    // Colour flag: 1 when the last price is above the previous close, -1 when
                    // below, and 0 when equal.
                    int colorIndex = 0;
                    if (info.PrevClosePx < item.LastPrice)
                    {
                        colorIndex = 1;
                    }
                    else if (info.PrevClosePx > item.LastPrice)
                    {
                        colorIndex = -1;
                    }
                    if (sName == "") continue;
                    table.Rows.Add(item.SecurityID, item.SecurityExchange, sName, item.LastPrice, upRange, colorIndex);
                }
                else
                {
                    if (table.Rows.Find(new object[2] { item.SecurityID,item.SecurityExchange}) == null)
                    {
                        List<SecurityStaticInfo> _StaticInfoList = new List<SecurityStaticInfo>(Custom.Data[securityexchange].StaticInfoList.Items);
                        SecurityStaticInfo info = _StaticInfoList.Find(
                            delegate(SecurityStaticInfo info1)
                            {
                                return info1.SecurityID == item.SecurityID;
                            });
                        string sName = info.Symbol;
                        float upRange = 0;
                        if (info.PrevClosePx > 0)
                        {
                            upRange = (item.LastPrice - info.PrevClosePx) / info.PrevClosePx * 100;
                        }
                        int colorIndex = 0;
                        if (info.PrevClosePx < item.LastPrice)
                        {
                            colorIndex = 1;
                        }
                        else if (info.PrevClosePx > item.LastPrice)
                        {
                            colorIndex = -1;
                        }
                        if (sName == "") continue;
                        table.Rows.Add(item.SecurityID, item.SecurityExchange, sName, item.LastPrice, upRange, colorIndex);
                    }
                }
            }
            dgvIndustryShareRank.DataSource = table;
        }

        /// <summary>
        /// Merges the stored ranking into dt. New codes are added with their display name from
        /// Const.DustryCodeList, or with the code itself when it is not listed; known codes only
        /// get their turnover rate updated, so rows are never removed here. The grid then shows a
        /// view sorted by turnover descending, and the previously chosen industry is reselected and
        /// scrolled into view.
        /// </summary>
        private void BindIndustryDataGridView()
        {
            IndustryRank list = Custom.Data[securityexchange].IndustryRank;

            foreach (IndustryRankItem item in list.Items)
            {
                if (dt.Rows.Find(item.IndustryCode) == null)
                {
                    if (!string.IsNullOrEmpty(item.IndustryCode) && Const.DustryCodeList.ContainsKey(item.IndustryCode))
                    {
                        dt.Rows.Add(item.IndustryCode, Const.DustryCodeList[item.IndustryCode], item.IndustryHandRate);
                    }
                    else
                    {
                        dt.Rows.Add(item.IndustryCode, item.IndustryCode, item.IndustryHandRate);
                    }
                }
                else
                {
                    dt.Rows.Find(item.IndustryCode)[2] = item.IndustryHandRate;
                }
            }
            // The sort names the turnover column by its header text, which is also its DataTable
            // column name.
            DataView viewdt = new DataView(dt, string.Empty, "换手率（%） DESC", DataViewRowState.CurrentRows);

            dgvIndustryRank.DataSource = viewdt;
            if (currentIndustryCode != "")
            {
                // Cell 0 is the hidden code column. Matching on it keeps the selection on the same
                // industry even after the sort moves its row.
                for (int i = 0; i < dgvIndustryRank.RowCount; i++)
                {
                    if (object.Equals(dgvIndustryRank.Rows[i].Cells[0].Value, currentIndustryCode))
                    {
                        dgvIndustryRank.Rows[i].Selected = true;
                        // The current cell is set on column 1 because column 0 is hidden.
                        dgvIndustryRank.CurrentCell = dgvIndustryRank[1, i];
                        if (i - displayedRowIndex >= 0)
                        {
                            dgvIndustryRank.FirstDisplayedScrollingRowIndex = i - displayedRowIndex;
                        }
                    }
                }
            }
        }

        private void dgvIndustryRank_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means the header. Flag is set for any data row, even when no
            // request follows.
            if (e.RowIndex < 0) return;
            flag = true;
            string CurrentIndustryCode = ((DataGridView)sender).Rows[e.RowIndex].Cells[0].Value.ToString();
            // Only the selected row triggers a request, and only when its code differs from the
            // shown industry, which prevents repeated requests on each rebind.
            if (!string.IsNullOrEmpty(CurrentIndustryCode) && dgvIndustryRank.Rows[e.RowIndex].Selected && currentIndustryCode != CurrentIndustryCode)
            {
                currentIndustryCode = CurrentIndustryCode;
                stockQuote.RequestIndustryShareRank(CurrentIndustryCode, MarketID);
            }
        }

        /// <summary>
        /// Colours the price and change cells of the share grid row at the same index. It then
        /// prints values from the turnover column, or any value containing a dot, as fixed-point
        /// text; values that fail to convert are left as they are.
        /// </summary>
        private void dgvIndustryRank_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            ////////////设置色盘
            if (dgvIndustryShareRank.Columns.Count == 6)
            {
                if (e.RowIndex < dgvIndustryShareRank.Rows.Count)
                {
                    int colorIndex =
                        Convert.ToInt32(dgvIndustryShareRank.Rows[e.RowIndex].Cells[5].Value);//6 ColorIndex
                    if (colorIndex == 1)
                    {
                        dgvIndustryShareRank.Rows[e.RowIndex].Cells[3].Style = priceUpColumnStyle;
                        dgvIndustryShareRank.Rows[e.RowIndex].Cells[4].Style = priceUpColumnStyle;
                    }
                    else if (colorIndex == -1)
                    {
                        dgvIndustryShareRank.Rows[e.RowIndex].Cells[3].Style = priceDownColumnStyle;
                        dgvIndustryShareRank.Rows[e.RowIndex].Cells[4].Style = priceDownColumnStyle;
                    }
                    else
                    {
                        dgvIndustryShareRank.Rows[e.RowIndex].Cells[3].Style = priceEqualColumnStyle;
                        dgvIndustryShareRank.Rows[e.RowIndex].Cells[4].Style = priceEqualColumnStyle;
                    }
                }
            }
            if (DBNull.Value.Equals(e.Value))
            {

            }
            else
            {
                if (e.Value != null)
                {
                    ////////////////////////修改指定列格式///////////////////////////////////////
                    if (e.ColumnIndex == 2 || e.Value.ToString().Contains("."))
                    {
                        double value = 0;
                        try
                        {
                            value = Convert.ToDouble(e.Value);
                        }
                        catch
                        {
                            return;
                        }

                        // "F" without a precision uses the current culture's default number of
                        // decimals.
                        e.Value = string.Format("{0:F}", value);
                        e.FormattingApplied = true;
                    }
                }
            }
        }
        /// <summary>
        /// Colours price (cell 3) and change (cell 4) from the hidden flag in cell 5. It then
        /// formats those two columns, and any value containing a dot, as fixed-point text.
        /// </summary>
        private void dgvIndustryShareRank_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dgvIndustryShareRank.Columns.Count == 6)
            {//设置色盘
                if (e.RowIndex < dgvIndustryShareRank.Rows.Count)
                {
                    // ColorIndex is stored as an int, so Convert.ToInt32 reads it back. Any value
                    // other than 1 or -1 gets the unchanged style.
                    int colorIndex =
                        Convert.ToInt32(dgvIndustryShareRank.Rows[e.RowIndex].Cells[5].Value);
                    if (colorIndex == 1)
                    {
                        dgvIndustryShareRank.Rows[e.RowIndex].Cells[3].Style = priceUpColumnStyle;
                        dgvIndustryShareRank.Rows[e.RowIndex].Cells[4].Style = priceUpColumnStyle;
                    }
                    else if (colorIndex == -1)
                    {
                        dgvIndustryShareRank.Rows[e.RowIndex].Cells[3].Style = priceDownColumnStyle;
                        dgvIndustryShareRank.Rows[e.RowIndex].Cells[4].Style = priceDownColumnStyle;
                    }
                    else
                    {
                        dgvIndustryShareRank.Rows[e.RowIndex].Cells[3].Style = priceEqualColumnStyle;
                        dgvIndustryShareRank.Rows[e.RowIndex].Cells[4].Style = priceEqualColumnStyle;
                    }
                }
            }
            if (DBNull.Value.Equals(e.Value))
            {
            }
            else
            {
                if (e.Value != null)
                {
                    if (e.ColumnIndex == 3 || e.ColumnIndex == 4 || e.Value.ToString().Contains("."))
                    {
                        double value = 0;
                        try
                        {
                            value = Convert.ToDouble(e.Value);
                        }
                        catch
                        {
                            return;
                        }
                        e.Value = string.Format("{0:F}", value);
                        e.FormattingApplied = true;
                    }
                }
            }
        }

        LinkController linkController = null;
        [CreateNew]
        public LinkController LinkController
        {
            set { linkController = value; }
        }


        /// <summary>
        /// Wired to the share grid's double-click. It opens the real-time view through
        /// linkController, then makes the clicked security current using the hidden id and exchange
        /// cells.
        /// </summary>
        private void dgvIndustryShareRank_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            string securityID = dgvIndustryShareRank.Rows[e.RowIndex].Cells[0].Value.ToString();
            byte securityExchange = Convert.ToByte(dgvIndustryShareRank.Rows[e.RowIndex].Cells[1].Value);
            linkController.JumpTo(FN.Real);
            Custom.Data.SetCurrent(securityExchange, securityID);
        }

        /// <summary>
        /// Besides requesting the new industry, this unbinds the share grid, so the old shares
        /// disappear until the response arrives.
        /// </summary>
        private void dgvIndustryRank_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            flag = true;
            string CurrentIndustryCode = ((DataGridView)sender).Rows[e.RowIndex].Cells[0].Value.ToString();
            if (!string.IsNullOrEmpty(CurrentIndustryCode) && currentIndustryCode != CurrentIndustryCode)
            {
                currentIndustryCode = CurrentIndustryCode;
                dgvIndustryShareRank.DataSource = null;
                stockQuote.RequestIndustryShareRank(CurrentIndustryCode, MarketID);
            }
        }

        /// <summary>
        /// Unlike the content-click handler, this sets no flag and leaves the share grid bound
        /// while the new industry is requested.
        /// </summary>
        private void dgvIndustryRank_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            string CurrentIndustryCode = ((DataGridView)sender).Rows[e.RowIndex].Cells[0].Value.ToString();
            if (!string.IsNullOrEmpty(CurrentIndustryCode) && currentIndustryCode != CurrentIndustryCode)
            {
                currentIndustryCode = CurrentIndustryCode;
                stockQuote.RequestIndustryShareRank(CurrentIndustryCode, MarketID);
            }
        }

    }
}
