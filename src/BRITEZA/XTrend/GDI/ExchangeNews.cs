/*
 * Sorts the items of a NewsMine into three read-only grids on three tabs by news type, last list
 * item first, and reports the row the user is on through InfoDate, InfoTitle and InfoUrl. The
 * constructor builds one three-column table per type and binds each to its grid through
 * InitDataGridView. It then opens the tab and row of the first item whose date equals the date
 * argument, recording that grid and row in dgv and dr. Afterwards gv_SelectionChanged and
 * jTabs1_SelectedIndexChanged copy the current row into the three info fields and raise
 * InfoSelected, the latter also TabChanged, so a host reads the properties inside its handlers.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
    public partial class ExchangeNews : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Source of the items; in this class it is read only in the constructor.
        /// </summary>
        private NewsMine newsMine;

        /// <summary>
        /// Set to the fixed news base URL followed by the current row's url column, or to empty
        /// when no row is selected or the shown tab has no rows; starts empty.
        /// </summary>
        public string InfoUrl
        {
            get { return infoUrl; }
        }
        private string infoUrl = string.Empty;
        /// <summary>
        /// Title column of the current row, kept in step with InfoUrl and InfoDate and emptied
        /// under the same conditions.
        /// </summary>
        public string InfoTitle
        {
            get { return infoTitle; }
        }
        private string infoTitle = string.Empty;
        /// <summary>
        /// Date column text of the current row, already formatted by Functions.Convert with
        /// DateTimeType.Day when the table was built.
        /// </summary>
        public string InfoDate
        {
            get { return infoDate; }
        }
        private string infoDate = string.Empty;
        /// <summary>
        /// dgv and dr record the grid and row chosen at construction. Returning to that
        /// grid's tab reselects that row; every other tab falls back to its first row.
        /// </summary>
        private DataGridView dgv = new DataGridView();
        private DataRow dr;
        /// <summary>
        /// date is compared for equality with each item's Date, so only an exact match picks a
        /// starting tab and row.
        /// </summary>
        public ExchangeNews(NewsMine newsMine,int date)
        {
            InitializeComponent();
            this.newsMine = newsMine;
            // The three tables share one layout, and the column order matters because
            // InitDataGridView sizes and hides columns by index 0, 1 and 2.
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("日期");
            dt1.Columns.Add("标题");
            dt1.Columns.Add("url");
            DataTable dt2 = new DataTable();
            dt2.Columns.Add("日期");
            dt2.Columns.Add("标题");
            dt2.Columns.Add("url");
            DataTable dt3 = new DataTable();
            dt3.Columns.Add("日期");
            dt3.Columns.Add("标题");
            dt3.Columns.Add("url");
            // Walks the list from the end, so grid row 0 holds the last item of its type; items
            // whose NType is none of the three handled types appear in no grid.
            for(int i=newsMine.newsMineInfoList.Count-1;i>=0;i--)
            {
                if (newsMine.newsMineInfoList[i].NType == NewsType.HGSJ)
                {
                    // This writes to the dr field, not a local, so after the loop the field holds
                    // the last row built by any branch until the switch below assigns it.
                    dr = dt1.NewRow();
                    dr["日期"] = Functions.Convert(newsMine.newsMineInfoList[i].Date, DateTimeType.Day);
                    dr["标题"] = newsMine.newsMineInfoList[i].InfoTitle;
                    // The url column keeps a folder prefix per type; for example, an item URL of
                    // a.htm becomes HGSJ/a.htm, which the selection handlers later append to the
                    // fixed base URL.
                    dr["url"] = "HGSJ/" + newsMine.newsMineInfoList[i].URL;
                    dt1.Rows.Add(dr);
                }
                // JRTS items go to the second table and so to gvJYSXX on the second tab.
                if (newsMine.newsMineInfoList[i].NType == NewsType.JRTS)
                {
                    dr = dt2.NewRow();
                    dr["日期"] = Functions.Convert(newsMine.newsMineInfoList[i].Date, DateTimeType.Day);
                    dr["标题"] = newsMine.newsMineInfoList[i].InfoTitle;
                    dr["url"] = "JRTS/" + newsMine.newsMineInfoList[i].URL;
                    dt2.Rows.Add(dr);
                }
                // YZBW items go to the third table, shown in gvYZJYBW on the third tab.
                if (newsMine.newsMineInfoList[i].NType == NewsType.YZBW)
                {
                    dr = dt3.NewRow();
                    dr["日期"] = Functions.Convert(newsMine.newsMineInfoList[i].Date, DateTimeType.Day);
                    dr["标题"] = newsMine.newsMineInfoList[i].InfoTitle;
                    dr["url"] = "YZBW/" + newsMine.newsMineInfoList[i].URL;
                    dt3.Rows.Add(dr);
                }
            }
            // Binding has to come before the selection below, because CurrentCell is set on grid
            // rows that exist only once each table is bound.
            InitDataGridView(this.gvHGSJ, dt1);
            InitDataGridView(this.gvJYSXX, dt2);
            InitDataGridView(this.gvYZJYBW, dt3);
            // If no item has this date, infomodel stays a fresh instance and its NType alone
            // decides which case runs. dgv and dr then keep their initial values: an
            // unattached grid and null.
            NewsMineInfo infomodel=new NewsMineInfo ();
            // Searches in list order, not the reversed grid order, and stops at the first match,
            // so when several items share the date the earliest one in the list wins.
            foreach (NewsMineInfo info in newsMine.newsMineInfoList )
            {
                if (info.Date == date)
                {
                    infomodel = info;
                    break;
                }
            }
            // Each case selects the tab for that type and looks for the row whose title and
            // formatted date text both match. If none matches, the tab still opens, but dgv and dr
            // are not assigned here.
            switch (infomodel.NType)
            {
                case NewsType.HGSJ:
                    this.jTabs1.SelectedTab = this.jTabs1.TabPages[0];
                    this.jTabs1.SelectedTab.Show();
                    foreach (DataRow dr in dt1.Rows)
                    {
                        if (dr["标题"].ToString() == infomodel.InfoTitle && dr["日期"].ToString() == Functions.Convert(infomodel.Date, DateTimeType.Day))
                        {
                            // IndexOf gives the table position, which equals the grid row index
                            // here because the grid has not been sorted yet; later lookups use
                            // GridRowIndex instead.
                            this.gvHGSJ.CurrentCell = this.gvHGSJ.Rows[dt1.Rows.IndexOf(dr)].Cells[0];
                            this.dgv = this.gvHGSJ;
                            // this.dr is the field; the unqualified dr in this loop is the loop
                            // variable that hides it.
                            this.dr = dr;
                            break;
                        }
                    }
                    break;
                // JRTS maps to the second tab, TabPages[1], which holds gvJYSXX.
                case NewsType.JRTS:
                    this.jTabs1.SelectedTab = this.jTabs1.TabPages[1];
                    this.jTabs1.SelectedTab.Show();
                    foreach (DataRow dr in dt2.Rows)
                    {
                        if (dr["标题"].ToString() == infomodel.InfoTitle && dr["日期"].ToString() == Functions.Convert(infomodel.Date, DateTimeType.Day))
                        {
                            this.gvJYSXX.CurrentCell = this.gvJYSXX.Rows[dt2.Rows.IndexOf(dr)].Cells[0];
                            this.dgv = this.gvJYSXX;
                            this.dr = dr;
                            break;
                        }
                    }
                    break;
                // YZBW maps to the third tab, TabPages[2], which holds gvYZJYBW.
                case NewsType.YZBW:
                    this.jTabs1.SelectedTab = this.jTabs1.TabPages[2];
                    this.jTabs1.SelectedTab.Show();
                    foreach (DataRow dr in dt3.Rows)
                    {
                        if (dr["标题"].ToString() == infomodel.InfoTitle && dr["日期"].ToString() == Functions.Convert(infomodel.Date, DateTimeType.Day))
                        {
                            this.gvYZJYBW.CurrentCell = this.gvYZJYBW.Rows[dt3.Rows.IndexOf(dr)].Cells[0];
                            this.dgv = this.gvYZJYBW;
                            this.dr = dr;
                            break;
                        }
                    }
                    break;
            }
            
        }
        /// <summary>
        /// Columns are generated in table order. 日期 at index 0 gets a quarter of the grid's current
        /// width, so a 439-pixel grid gives 109. 标题 fills the rest, and url is hidden but still
        /// readable through Cells["url"]. Each call adds another SelectionChanged subscription, and
        /// the constructor calls this once per grid.
        /// </summary>
        private void InitDataGridView(DataGridView gv, DataTable dt)
        {
            gv.AutoGenerateColumns = true;
            gv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gv.DataSource = dt;
            gv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            gv.Columns[0].Width = gv.Width / 4;
            gv.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            gv.Columns[2].Visible = false;
            gv.BorderStyle = BorderStyle.Fixed3D;
            gv.SelectionChanged += new EventHandler(gv_SelectionChanged);
            gv.Show();
        }
        /// <summary>
        /// Shared by all three grids, with sender naming the one that changed. Under FullRowSelect
        /// the first selected row is the whole current row. Both branches raise InfoSelected, so a
        /// cleared selection is reported too, with all three fields empty.
        /// </summary>
        private void gv_SelectionChanged(object sender, EventArgs e)
        {
            if (((DataGridView)sender).SelectedRows.Count != 0)
            {
                string url = ((DataGridView)sender).SelectedRows[0].Cells["url"].Value.ToString();
                this.infoDate = ((DataGridView)sender).SelectedRows[0].Cells["日期"].Value.ToString();
                this.infoTitle = ((DataGridView)sender).SelectedRows[0].Cells["标题"].Value.ToString();
                // For example, a url cell of HGSJ/a.htm yields the fixed base URL followed by
                // HGSJ/a.htm.
                this.infoUrl = "http://203.0.113.10/NewsMineA/" + url;
                if (InfoSelected != null)
                {
                    InfoSelected(this, new System.EventArgs());
                }
            }
            else
            {
                this.infoDate = "";
                this.infoTitle = "";
                this.infoUrl = "";
                if (InfoSelected != null)
                {
                    InfoSelected(this, new System.EventArgs());
                }
            }
        }
        /// <summary>
        /// The grid row showing `row`, wherever a sort has put it; -1 if none does.
        /// </summary>
        internal static int GridRowIndex(DataGridView gv, DataRow row)
        {
            // Matches by reference against each row's bound DataRowView.Row, in a linear scan over
            // the grid rows.
            foreach (DataGridViewRow gr in gv.Rows)
            {
                DataRowView drv = gr.DataBoundItem as DataRowView;
                if (drv != null && drv.Row == row) return gr.Index;
            }
            return -1;
        }
        /// <summary>
        /// Raised after the three info fields change, both on row selection and on tab change; the
        /// EventArgs carry nothing, so subscribers read the properties.
        /// </summary>
        public event EventHandler InfoSelected;
        /// <summary>
        /// Raised only from jTabs1_SelectedIndexChanged, after InfoSelected.
        /// </summary>
        public event EventHandler TabChanged;

        /// <summary>
        /// Only one of the three blocks matches the selected tab. For a non-empty grid it moves to
        /// the remembered row when that grid is dgv, otherwise to row 0, and copies that row's
        /// date, title and url into the fields. For an empty grid it clears them.
        /// </summary>
        private void jTabs1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((TabControl)sender).SelectedTab.Equals(this.tpHGSJ))
            {
                if (this.gvHGSJ.Rows.Count != 0)
                {
                    if (this.dgv == this.gvHGSJ)
                    {
                        // dr belongs to the grid stored in dgv, so its row is looked up only when
                        // that grid is the one being shown.
                        this.gvHGSJ.CurrentCell = this.gvHGSJ.Rows[GridRowIndex(this.gvHGSJ, this.dr)].Cells[0];
                        this.infoDate = this.gvHGSJ.Rows[GridRowIndex(this.gvHGSJ, this.dr)].Cells["日期"].Value.ToString();
                        this.infoTitle = this.gvHGSJ.Rows[GridRowIndex(this.gvHGSJ, this.dr)].Cells["标题"].Value.ToString();
                        string url = this.gvHGSJ.Rows[GridRowIndex(this.gvHGSJ, this.dr)].Cells["url"].Value.ToString();
                        this.infoUrl = "http://203.0.113.10/NewsMineA/" + url;
                    }
                    else
                    {
                        // Any grid other than dgv always goes back to its first row, not to the
                        // row the user last picked on that tab.
                        this.gvHGSJ.CurrentCell = this.gvHGSJ.Rows[0].Cells[0];
                        this.infoDate = this.gvHGSJ.Rows[0].Cells["日期"].Value.ToString();
                        this.infoTitle = this.gvHGSJ.Rows[0].Cells["标题"].Value.ToString();
                        string url = this.gvHGSJ.Rows[0].Cells["url"].Value.ToString();
                        this.infoUrl = "http://203.0.113.10/NewsMineA/" + url;
                    }
                } 
                else{
                    this.infoDate = "";
                    this.infoTitle = "";
                    this.infoUrl = "";
                    }
               
            }
            if (((TabControl)sender).SelectedTab.Equals(this.tpJYSXX))
            {
                if (this.gvJYSXX.Rows.Count != 0)
                {
                    if (this.dgv == this.gvJYSXX)
                    {
                        this.gvJYSXX.CurrentCell = this.gvJYSXX.Rows[GridRowIndex(this.gvJYSXX, this.dr)].Cells[0];
                        this.infoDate = this.gvJYSXX.Rows[GridRowIndex(this.gvJYSXX, this.dr)].Cells["日期"].Value.ToString();
                        this.infoTitle = this.gvJYSXX.Rows[GridRowIndex(this.gvJYSXX, this.dr)].Cells["标题"].Value.ToString();
                        string url = this.gvJYSXX.Rows[GridRowIndex(this.gvJYSXX, this.dr)].Cells["url"].Value.ToString();
                        this.infoUrl = "http://203.0.113.10/NewsMineA/" + url;
                    }
                    else
                    {
                        this.gvJYSXX.CurrentCell = this.gvJYSXX.Rows[0].Cells[0];
                        this.infoDate = this.gvJYSXX.Rows[0].Cells["日期"].Value.ToString();
                        this.infoTitle = this.gvJYSXX.Rows[0].Cells["标题"].Value.ToString();
                        string url = this.gvJYSXX.Rows[0].Cells["url"].Value.ToString();
                        this.infoUrl = "http://203.0.113.10/NewsMineA/" + url;
                    }
                }
                else
                {
                    this.infoDate = "";
                    this.infoTitle = "";
                    this.infoUrl = "";
                }
            }
            if (((TabControl)sender).SelectedTab.Equals(this.tpYZJYBW))
            {
                if (this.gvYZJYBW.Rows.Count != 0)
                {
                    if (this.dgv == this.gvYZJYBW)
                    {
                        this.gvYZJYBW.CurrentCell = this.gvYZJYBW.Rows[GridRowIndex(this.gvYZJYBW, this.dr)].Cells[0];
                        this.infoDate = this.gvYZJYBW.Rows[GridRowIndex(this.gvYZJYBW, this.dr)].Cells["日期"].Value.ToString();
                        this.infoTitle = this.gvYZJYBW.Rows[GridRowIndex(this.gvYZJYBW, this.dr)].Cells["标题"].Value.ToString();
                        string url = this.gvYZJYBW.Rows[GridRowIndex(this.gvYZJYBW, this.dr)].Cells["url"].Value.ToString();
                        this.infoUrl = "http://203.0.113.10/NewsMineA/" + url;
                    }
                    else
                    {
                        this.gvYZJYBW.CurrentCell = this.gvYZJYBW.Rows[0].Cells[0];
                        this.infoDate = this.gvYZJYBW.Rows[0].Cells["日期"].Value.ToString();
                        this.infoTitle = this.gvYZJYBW.Rows[0].Cells["标题"].Value.ToString();
                        string url = this.gvYZJYBW.Rows[0].Cells["url"].Value.ToString();
                        this.infoUrl = "http://203.0.113.10/NewsMineA/" + url;
                    }
                }
                else
                {
                    this.infoDate = "";
                    this.infoTitle = "";
                    this.infoUrl = "";
                }
            }
            // InfoSelected is raised before TabChanged, so a TabChanged handler sees the same
            // fields and acts last, for example clearing the browser when the new tab has no rows.
            if (InfoSelected != null)
            {
                InfoSelected(this, new System.EventArgs());
            }
            if (TabChanged != null)
            {
                TabChanged(this, new System.EventArgs());
            }
        }
    }
}
