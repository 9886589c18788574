/*
 * Shows recent active trades for one exchange in a grid and keeps adding to them as new responses
 * arrive. When a request event names this control, it asks the stock quote service for data. The
 * response is stored in the shared per-exchange Custom.Data cache. BindDataGridView then copies
 * only new items into a DataTable keyed on time, index and security id, and re-sorts the grid.
 * CellFormatting colours and formats cells using a hidden flag column. A double-click jumps to the
 * real-time view for the clicked security.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using InstrumentType = BRITEZA.XTrend.Data.InstrumentType;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.Services;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Services;
using BRITEZA.RENRILIN.IoC;

namespace BRITEZA.XTrend.Modules
{
    public partial class MarketActiveShareView : UserControl
    {
        public byte MarketID
        {
            get { return securityexchange; }
            // Setting a different exchange clears the accumulated rows so trades from two
            // exchanges never mix. Setting the same value again keeps them.
            set
            {
                securityexchange = value;
                if (!beforeMarketId.Equals(securityexchange))
                {
                    dt.Rows.Clear();
                    beforeMarketId = securityexchange;
                }
            }
        }

        /// <summary>
        /// Starts equal to securityexchange's initial value, so a first assignment of that same
        /// exchange does not clear anything.
        /// </summary>
        private Byte beforeMarketId = Const.ExchangeOfSHA;

        [CreateNew]
        public TechAnalysisController TechAnalysisController
        {
            set { this.techAnalysisController = value; }
        }

        private TechAnalysisController techAnalysisController = null;

        [ServiceDependency]
        public IStockQuote StockQuoteService
        {
            set { this.stockQuote = value; }
        }

        private IStockQuote stockQuote = null;

        /// <summary>
        /// Table behind the grid that grows across responses. Rows are removed only when MarketID
        /// changes. Its columns are named by the grid headers, in grid order.
        /// </summary>
        private DataTable dt = null;

        /// <summary>
        /// Shared style objects. CellFormatting assigns the price styles cell by cell; the name and
        /// industry styles are set per column in the constructor.
        /// </summary>
        private DataGridViewCellStyle timeColumnStyle = new DataGridViewCellStyle();
        private DataGridViewCellStyle priceUpColumnStyle = new DataGridViewCellStyle();
        private DataGridViewCellStyle priceDownColumnStyle = new DataGridViewCellStyle();
        private DataGridViewCellStyle priceEqualColumnStyle = new DataGridViewCellStyle();
        private DataGridViewCellStyle industryColumnStyle = new DataGridViewCellStyle();
        private DataGridViewCellStyle nameColumnStyle = new DataGridViewCellStyle();

        private byte securityexchange = Const.ExchangeOfSHA;

        public MarketActiveShareView()
        {
            InitializeComponent();
            this.nameColumnStyle.ForeColor = Color.Yellow;
            this.priceUpColumnStyle.ForeColor = Custom.Style.UpColor;
            this.priceUpColumnStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.priceDownColumnStyle.ForeColor = Custom.Style.DownColor;
            this.priceDownColumnStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.priceEqualColumnStyle.ForeColor = Color.White;
            this.priceEqualColumnStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.industryColumnStyle.ForeColor = Color.Red;
            dt = new DataTable();
            // Each grid column gets a table column with the same name, and DataPropertyName makes
            // binding match them by name. The hidden columns are bound too, so later code can read
            // time index, code, exchange and colour by cell index.
            foreach (DataGridViewColumn dtc in this.dgvMarketActiveShare.Columns)
            {
                dt.Columns.Add(dtc.HeaderText);
                dtc.DataPropertyName = dtc.HeaderText;
            }
            if (dt.Columns.Count > 0)
            {
                // Index 0 is time, 5 is price and 6 is hand count. An Int32 time column sorts
                // numerically, so 93000 comes before 100000; as text it would come after.
                dt.Columns[0].DataType = typeof(Int32);
                dt.Columns[5].DataType = typeof(Single);
                dt.Columns[6].DataType = typeof(Int32);
            }
            // This composite key lets Rows.Find recognise a trade that is already shown, so
            // repeated responses do not duplicate rows.
            dt.PrimaryKey = new DataColumn[] { dt.Columns[0], dt.Columns[1], dt.Columns[2] };

            this.dgvMarketActiveShare.Columns[4].DefaultCellStyle = nameColumnStyle;
            this.dgvMarketActiveShare.Columns[7].DefaultCellStyle = industryColumnStyle;
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<Object> e)
        {

            // Several views may share this topic; only the view passed as the event data sends a
            // request, for its current MarketID.
            if (this.Equals(e.Data))
            {
                this.stockQuote.RequestMarketActiveShare(this.MarketID, 500, 0, -1);
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MARKET_ACTIVE_SHARE_RESPONSE")]
        public void OnMarketActiveShareResponse(object sender, ResponseEventArgs<MarketActiveShare, MarketActiveShareResponseTag> e)
        {
            if (!this.Enabled)
            { return; }

            if (e.Usable)
            {
                // The data is cached under MarketID before binding because BindDataGridView reads
                // it back from the cache, not from the event.
                BRITEZA.XTrend.Common.Custom.Data[MarketID].MarketActiveShare = e.Data;
                this.BindDataGridView();
            }
        }
        private void BindDataGridView()
        {
            MarketActiveShare mas = BRITEZA.XTrend.Common.Custom.Data[MarketID].MarketActiveShare;
            mas.Sort();
            foreach (MarketActiveShareItem item in mas.Items)
            {
                // Items already in the table are skipped, so each response only appends trades not
                // seen before.
                if (dt.Rows.Find(new Object[] { item.Time, item.Index, item.SecurityID }) == null)
                {
                    // The static info list is copied and searched for every new item. Warrants and
                    // repos never match, so they are never listed. Items with no matching info are
                    // skipped below.
                    SecurityStaticInfo info = new List<SecurityStaticInfo>(BRITEZA.XTrend.Common.Custom.Data[securityexchange].StaticInfoList.Items).Find(delegate(SecurityStaticInfo info_)
                                                                        {
                                                                            return info_.SecurityID == item.SecurityID &&
                                                                                   info_.InstrumentType != InstrumentType.WARRANT &&
                                                                                   info_.InstrumentType != InstrumentType.REPO;
                                                                        });
                    if (info.SecurityID == null)
                    {
                        continue;
                    }

                    string name = info.Symbol;
                    // The industry code is trimmed of NUL padding so the dictionary lookup below
                    // can match it.
                    string industry = info.IndustryCode.Trim(new char[] { '\0' });
                    // Flag read by CellFormatting. For example, a previous close of 10.00 with a
                    // last price of 10.50 gives 1, 9.80 gives -1, and 10.00 gives 0.
                    int color = 0;
                    if (info.PrevClosePx < item.LastPrice)
                    {
                        color = 1;
                    }
                    else if (info.PrevClosePx > item.LastPrice)
                    {
                        color = -1;
                    }
                    
                    if (name == "")
                    {
                        continue;
                    }
                    // A known industry code is shown as its mapped name from DustryCodeList. An
                    // unknown or empty code is stored as it is.
                    if ((!string.IsNullOrEmpty(industry)) && (Const.DustryCodeList.ContainsKey(industry)))
                    {
                        dt.Rows.Add(new Object[] { item.Time, item.Index, item.SecurityID, item.SecurityExchange, name, item.LastPrice, item.Number,Const.DustryCodeList[industry], color });
                    }
                    else
                    {
                        dt.Rows.Add(new Object[] { item.Time,  item.Index ,item.SecurityID, item.SecurityExchange, name, item.LastPrice, item.Number, industry, color });
                    }

                }
            }
            // Rebinding resets the grid's sort. If the user has chosen a column and direction,
            // they are applied again; otherwise time is sorted descending, newest first.
            this.dgvMarketActiveShare.DataSource = dt;
            if (this.dgvMarketActiveShare.Columns.Count > 0)
            {
                if (this.dgvMarketActiveShare.SortedColumn == null)
                    this.dgvMarketActiveShare.Sort(this.dgvMarketActiveShare.Columns[0], ListSortDirection.Descending);
                else
                {
                    if (this.dgvMarketActiveShare.SortOrder == System.Windows.Forms.SortOrder.Ascending)
                        this.dgvMarketActiveShare.Sort(this.dgvMarketActiveShare.SortedColumn, ListSortDirection.Ascending);
                    else
                        this.dgvMarketActiveShare.Sort(this.dgvMarketActiveShare.SortedColumn, ListSortDirection.Descending);
                }
            }
        }
        /// <summary>
        /// Runs for every visible cell. It reads the hidden flag in column 8 and restyles the price
        /// and hand cells, 5 and 6, of that row.
        /// </summary>
        private void dgvMarketActiveShare_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            int color = Convert.ToInt32(dgvMarketActiveShare.Rows[e.RowIndex].Cells[8].Value);
            if (color == 1)
            {
                this.dgvMarketActiveShare.Rows[e.RowIndex].Cells[5].Style = this.priceUpColumnStyle;
                this.dgvMarketActiveShare.Rows[e.RowIndex].Cells[6].Style = this.priceUpColumnStyle;
            }
            else if (color == -1)
            {
                this.dgvMarketActiveShare.Rows[e.RowIndex].Cells[5].Style = this.priceDownColumnStyle;
                this.dgvMarketActiveShare.Rows[e.RowIndex].Cells[6].Style = this.priceDownColumnStyle;
            }
            else
            {
                this.dgvMarketActiveShare.Rows[e.RowIndex].Cells[5].Style = this.priceEqualColumnStyle;
                this.dgvMarketActiveShare.Rows[e.RowIndex].Cells[6].Style = this.priceEqualColumnStyle;
            }

            // Time is an integer with no leading zero. Six digits, such as 143000, become
            // 14:30:00; any other length is treated as a one-digit hour, so 93005 becomes 9:30:05.
            if (e.ColumnIndex == 0)
            {
                string t = e.Value.ToString();
                if (t.Length == 6)
                {
                    e.Value = string.Format("{0}:{1}:{2}", t.Substring(0, 2), t.Substring(2, 2), t.Substring(4));
                }
                else
                {
                    e.Value = string.Format("{0}:{1}:{2}", t.Substring(0, 1), t.Substring(1, 2), t.Substring(3));
                }
                e.FormattingApplied = true;
            }

            // The "F" format uses the current culture's NumberDecimalDigits to set how many
            // decimals the price shows.
            if (e.ColumnIndex == 5)
            {
                NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;
                Single p = Convert.ToSingle(e.Value);
                e.Value = p.ToString("F", nfi);
                e.FormattingApplied = true;
            }
        }

        [CreateNew]
        public LinkController LinkController
        {
            set { this.linkController = value; }
        }

        private LinkController linkController = null;

        /// <summary>
        /// Wired to CellDoubleClick. A header click has row index -1 and is ignored. The code and
        /// exchange are read from hidden columns 2 and 3, the view jumps to FN.Real, and then the
        /// security is set as current in the shared data.
        /// </summary>
        private void dgvMarketActiveShare_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            string code = dgvMarketActiveShare.Rows[e.RowIndex].Cells[2].Value.ToString();
            Byte b = Convert.ToByte(dgvMarketActiveShare.Rows[e.RowIndex].Cells[3].Value);
            linkController.JumpTo(FN.Real);
            Custom.Data.SetCurrent(b, code);
        }
    }
}
