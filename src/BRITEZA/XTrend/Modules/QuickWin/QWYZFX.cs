/*
 * Shows recent institutional stock recommendations in an upper grid and one institution's
 * recommendation history in a lower grid, which sits below a splitter. Assigning LinkController
 * triggers GetData. GetData fetches rows from the remoting service, fills the upper grid, then
 * calls ShowSubItem with the first row's institution to fill and reveal the lower panel. Clicking
 * an institution cell reloads the lower grid, and double-clicking a stock code sets the current
 * stock and jumps to the K-line view. The CellFormatting handlers turn stored numbers into star
 * ratings, colours and shortened text at display time, leaving cell values numeric.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Data;
using static BRITEZA.XTrend.Common.Custom;
using BRITEZA.RENRILIN.IoC;

namespace BRITEZA.XTrend.Modules.QuickWin
{
    public partial class QWYZFX : UserControl
    {

        /// <summary>
        /// Holds the table from the latest GetData call; each fetch replaces it.
        /// </summary>
        private DataTable data = new DataTable();
        /// <summary>
        /// Null until the LinkController setter runs; GetData returns early while it is null.
        /// </summary>
        LinkController linkController = null;

        public QWYZFX()
        {
            InitializeComponent();
            jDataGridView2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.label1.Text = "";
            // One empty row is shown until GetData clears the grid; its null cells render as the
            // row template's "--" NullValue.
            jDataGridView1.Rows.Add();
            jDataGridView1.AllowUserToResizeColumns = true;
            jDataGridView2.AllowUserToResizeColumns = true;
        }


        /// <summary>
        /// Assigning the controller immediately fetches data and fills both grids, so this setter
        /// is what loads the control.
        /// </summary>
        [CreateNew]
        public LinkController LinkController
        {
            set
            {
                linkController = value;
                GetData();
            }
        }

        /// <summary>
        /// Any exception while fetching or filling is logged, the upper grid is emptied and the "no
        /// records" label is shown.
        /// </summary>
        private void GetData()
        {
            try
            {
                if (linkController == null)
                {
                    return;
                }

                jDataGridView1.Rows.Clear();
                DataGridViewRow jDataGridViewRow = null;

                int i = 0;

                label2.Visible = false;

                // The returned table replaces data; an empty result shows label2 and leaves the
                // upper grid cleared.
                data = linkController.WorkItem.Services.Get<RemotingService>().GetLevel2DeepToDig().GetOrgAnaly(1, 5);

                if (data.Rows.Count == 0)
                {
                    label2.Visible = true;
                    return;
                }

                // The first row's TradeDate is read as an integer and formatted by
                // Functions.Convert with a "-" separator for the header label.
                this.label1.Text = Functions.Convert(Convert.ToInt32(data.Rows[0]["TradeDate"]), "-");

                // All rows are added in one call and then filled by index; i follows the foreach
                // position.
                jDataGridView1.Rows.Add(data.Rows.Count);

                foreach (DataRow dr in data.Rows)
                {

                    jDataGridViewRow = jDataGridView1.Rows[i];
                    jDataGridViewRow.Cells[stockcode.Index].Value = dr["StockCode"].ToString();
                    jDataGridViewRow.Cells[Column2.Index].Value = dr["StockName"].ToString();
                    jDataGridViewRow.Cells[Column3.Index].Value = dr["LastestPrice"];
                    jDataGridViewRow.Cells[Column4.Index].Value = dr["UpDownRatio"];
                    // Both ratios are stored multiplied by 100, and the star thresholds in
                    // CellFormatting apply to the scaled value. For example, 0.012 is stored as
                    // 1.2 and shows three stars.
                    jDataGridViewRow.Cells[col_ljzj.Index].Value = Convert.ToSingle(dr["NetInRatio"]) * 100;
                    jDataGridViewRow.Cells[col_zjlr.Index].Value = Convert.ToSingle(dr["CurrNetInRatio"]) * 100;
                    jDataGridViewRow.Cells[Column7.Index].Value = dr["DateRecom"];
                    jDataGridViewRow.Cells[col_tjjg.Index].Value = dr["OrgRecom"];
                    jDataGridViewRow.Cells[col_tjr.Index].Value = dr["Recommended"];
                    jDataGridViewRow.Cells[isstar.Index].Value = dr["IsStar"];
                    i++;
                }

                if (jDataGridView1.Rows.Count > 0)
                {
                    // Reads the raw cell value, the full institution name, not the four-character
                    // text shown by CellFormatting.
                    string funCode = jDataGridView1.Rows[0].Cells[col_tjjg.Index].Value.ToString();
                    ShowSubItem(funCode);
                }
            }
            catch (Exception ex)
            {
                Writelog(ex.Message);
                jDataGridView1.Rows.Clear();
                label2.Visible = true;
            }
        }

        /// <summary>
        /// Only clicks on the institution column reload the lower grid; header rows and the code
        /// column are ignored.
        /// </summary>
        private void jDataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            if (e.ColumnIndex == stockcode.Index)
            {
                return;
            }

            if (e.ColumnIndex == col_tjjg.Index)
            {
                string funCode = jDataGridView1.Rows[e.RowIndex].Cells[col_tjjg.Index].Value.ToString();
                ShowSubItem(funCode);
            }
        }

        /// <summary>
        /// Loads one institution's history. An empty result returns early, so the lower panel keeps
        /// its previous rows and caption. Cells are filled by position 0–8, which must match the
        /// designer column order Column10, Column11, tjrq, Column12 through Column17.
        /// </summary>
        private void ShowSubItem(string name)
        {
            DataTable dt = new DataTable();
            dt = linkController.WorkItem.Services.Get<RemotingService>().GetLevel2DeepToDig().GetOrgAnalyStock(name);
            // The loop is bounded by DefaultView.Count but reads dt.Rows[i]; the two match only
            // while the view has no filter or sort.
            if (dt.DefaultView.Count == 0)
            {
                return;
            }

            panel2.Visible = true;
            jDataGridView2.Rows.Clear();
            jDataGridView2.Rows.Add(dt.DefaultView.Count);
            for (int i = 0; i < dt.DefaultView.Count; i++)
            {
                double ZJNetInmb = 0;
                jDataGridView2.Rows[i].Cells[0].Value = dt.Rows[i]["StockCode"];
                jDataGridView2.Rows[i].Cells[1].Value = dt.Rows[i]["StockName"];
                jDataGridView2.Rows[i].Cells[2].Value = dt.Rows[i]["DECLAREDATE"];
                // Converts ZJNetIn to millions to match the header, then rounds to two decimals
                // through a string round-trip. For example, 12345678 becomes 12.345678, then
                // "12.35", then 12.35.
                ZJNetInmb = Convert.ToSingle(dt.Rows[i]["ZJNetIn"]) / 1000000;
                jDataGridView2.Rows[i].Cells[3].Value = Convert.ToSingle(ZJNetInmb.ToString("0.00"));
                // Scaled by 100; jDataGridView2_CellFormatting renders column 4 as stars.
                jDataGridView2.Rows[i].Cells[4].Value = Convert.ToSingle(dt.Rows[i]["ZJNetInCmp"]) * 100;
                jDataGridView2.Rows[i].Cells[5].Value = Convert.ToSingle(dt.Rows[i]["InOutValueRatio"]) * 100;
                jDataGridView2.Rows[i].Cells[6].Value = dt.Rows[i]["DLNL"];
                jDataGridView2.Rows[i].Cells[7].Value = Convert.ToSingle(dt.Rows[i]["ZLZPBBH"]) * 100;
                jDataGridView2.Rows[i].Cells[8].Value = Convert.ToSingle(dt.Rows[i]["ZLZPBZS"]) * 100;
            }
            this.label3.Text = name + "历史荐股";
        }

        /// <summary>
        /// Sets label2's position from jDataGridView1's width and height; it is rerun on every grid
        /// resize.
        /// </summary>
        private void AdjustPost()
        {
            label2.Left = (jDataGridView1.Width - label2.Width) / 2;
            label2.Top = (jDataGridView1.Height - label2.Height) / 2;
        }

        /// <summary>
        /// Only the code column of the lower grid responds. Codes starting with "6" get market byte
        /// 1 and all others get 2, so "600000" gives 1 and "000001" gives 2. SetCurrent runs before
        /// the jump, and any exception from JumpTo is swallowed.
        /// </summary>
        private void jDataGridView2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == 0)
            {
                if (jDataGridView2.Rows[e.RowIndex].Cells[0].Value == null)
                {
                    return;
                }
                string code = jDataGridView2.Rows[e.RowIndex].Cells[0].Value.ToString();
                byte ccode = 1;
                if (code.StartsWith("6"))
                {
                    ccode = 1;
                }
                else
                {
                    ccode = 2;
                }
                BRITEZA.XTrend.Common.Custom.Data.SetCurrent(ccode, code);
                try
                {
                    linkController.JumpTo(FN.KLine);
                }
                catch { }
            }
        }

        private void jDataGridView1_Resize(object sender, EventArgs e)
        {
            AdjustPost();
        }

        /// <summary>
        /// Institution names are cut to four characters for display. Institution and recommender
        /// cells are left-aligned and turn red when the hidden isstar cell's text is "True".
        /// </summary>
        private void jDataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            string strValue = "";

            if (e.RowIndex == -1)
            {
                return;
            }

            if (e.ColumnIndex == col_tjjg.Index || e.ColumnIndex == col_tjr.Index)
            {
                if (e.ColumnIndex == col_tjjg.Index)
                {
                    string orgName = jDataGridView1.Rows[e.RowIndex].Cells["col_tjjg"].Value.ToString();
                    e.Value = orgName.Length > 4 ? orgName.Substring(0, 4) : orgName;
                }
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                strValue = jDataGridView1.Rows[e.RowIndex].Cells["isstar"].Value.ToString();
                if (strValue == "True")
                {
                    e.CellStyle.ForeColor = Color.Red;
                }
                e.FormattingApplied = true;
            }

            // A value of 0 or less shows "-", and each further 0.5 adds a star up to five at 2 or
            // more; for example, 0.7 shows two stars. Convert.ToSingle turns a null value into 0,
            // which shows "-".
            if (e.ColumnIndex == col_zjlr.Index)
            {
                float ff = Convert.ToSingle(e.Value);

                if (ff <= 0)
                    e.Value = "-";
                else if (ff > 0 && ff < 0.5)
                    e.Value = "★";
                else if (ff >= 0.5 && ff < 1)
                    e.Value = "★★";
                else if (ff >= 1 && ff < 1.5)
                    e.Value = "★★★";
                else if (ff >= 1.5 && ff < 2)
                    e.Value = "★★★★";
                else if (ff >= 2)
                    e.Value = "★★★★★";

            }

            // Index 3 is Column4, the cumulative change: positive values are red, negative values
            // green, and zero keeps the default colour.
            if (e.ColumnIndex == 3)
            {
                float ff = Convert.ToSingle(e.Value);
                if (ff > 0)
                    e.CellStyle.ForeColor = Color.Red;
                if (ff < 0)
                    e.CellStyle.ForeColor = Color.Green;
            }

        }

        /// <summary>
        /// Shows a hand cursor over institution cells and the default cursor over other data cells;
        /// moving over header cells leaves the cursor unchanged.
        /// </summary>
        private void jDataGridView1_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            jDataGridView1.Cursor = Cursors.Default;
            if (e.ColumnIndex == col_tjjg.Index)
            {
                jDataGridView1.Cursor = Cursors.Hand;
            }
        }

        private void jDataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            if (e.ColumnIndex == tjrq.Index)
            {
                // The date is parsed with Convert.ToDateTime and displayed as yyyy-MM-dd; the
                // stored cell value is unchanged.
                string strdate = jDataGridView2.Rows[e.RowIndex].Cells["tjrq"].Value.ToString();
                DateTime tempTime = Convert.ToDateTime(strdate);
                e.Value = tempTime.ToString("yyyy-MM-dd");
            }
            // Uses the same star thresholds as the upper grid's rating column.
            if (e.ColumnIndex == 4)
            {
                float ff = Convert.ToSingle(e.Value);

                if (ff <= 0)
                    e.Value = "-";
                else if (ff > 0 && ff < 0.5)
                    e.Value = "★";
                else if (ff >= 0.5 && ff < 1)
                    e.Value = "★★";
                else if (ff >= 1 && ff < 1.5)
                    e.Value = "★★★";
                else if (ff >= 1.5 && ff < 2)
                    e.Value = "★★★★";
                else if (ff >= 2)
                    e.Value = "★★★★★";
            }
        }

        /// <summary>
        /// Double-clicking any cell of a row with a non-null code uses the same market choice and
        /// K-line jump as the lower grid.
        /// </summary>
        private void jDataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            if (jDataGridView1.Rows[e.RowIndex].Cells[0].Value == null)
            {
                return;
            }

            {


                string code = jDataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();
                byte ccode = 1;
                if (code.StartsWith("6"))
                {
                    ccode = 1;
                }
                else
                {
                    ccode = 2;
                }
                BRITEZA.XTrend.Common.Custom.Data.SetCurrent(ccode, code);
                try
                {
                    linkController.JumpTo(FN.KLine);
                }
                catch { }
            }
        }
    }
}
