/*
 * Draws a two-part report, and provides a dialog that adds the current security to a user-defined
 * group. WareHouseReport splits its bounds into a position-ratio bar chart on the left and a list
 * of the latest trades on the right, reusing TransactionDetailTable.FormatTime for the times. Both
 * parts read their data fresh on every draw: the bars from QWGuideData.CwData and the trades from
 * SED. FrmAddToUDSGroup loads the groups from XML when it is built and keeps that object for the
 * form's lifetime. It writes the groups back only when a security is actually added, and disposes
 * them with the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;

    /// <summary>
    /// 仓位报告：左边为各交易日的仓位比例柱（颜色按仓位画法 CWStyle，99 不画），顶行标出最近一日的仓位；
    /// 右边列出最近的逐笔成交（时间、价格、手数）。
    /// </summary>
    public class WareHouseReport : JBoundsDiagram
    {
        /// <summary>
        /// Upper limit on the trade list's width; the list also never takes more than half the
        /// report.
        /// </summary>
        private const float TransactionWidth = 180;

        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            // E.g. a width of 300 gives a 150-wide list and a 150-wide chart; a width of 800 gives
            // 180 and 620.
            float listWidth = Math.Min(TransactionWidth, bounds.Width / 2);
            RectangleF chartBounds = new RectangleF(bounds.X, bounds.Y, bounds.Width - listWidth, bounds.Height);
            RectangleF listBounds = new RectangleF(chartBounds.Right, bounds.Y, listWidth, bounds.Height);
            DrawPositions(chartBounds, g);
            DrawTransactions(listBounds, g);
        }

        private void DrawPositions(RectangleF bounds, Graphics g)
        {
            DataCW cw = QWGuideData.CwData;
            // A missing data object is treated as an empty series, which still draws the title and
            // the frame.
            CWDataItem[] items = cw == null ? new CWDataItem[0] : cw.Items;
            string title = "仓位";
            if (items.Length > 0)
            {
                CWDataItem last = items[items.Length - 1];
                // The title adds the last day's date, with its digits grouped 4-2-2 by the custom
                // format, and its ratio as a percentage, e.g. 0.375 shows as 37.50%.
                title += string.Format(" {0}  {1:F2}%", last.TradeDate.ToString("####-##-##"), last.CWValue * 100);
            }
            DrawString(title, bounds.X + Style.TextSpace, bounds.Y + Style.RowHeight / 2f, StringAlignment.Near, Style.TitleColor, Style.DefaultFont, g);

            // Inset by TextSpace on both sides, starting below the title row and stopping one row
            // above the bottom, where the date labels go.
            RectangleF area = new RectangleF(bounds.X + Style.TextSpace, bounds.Y + Style.RowHeight, bounds.Width - Style.TextSpace * 2, bounds.Height - Style.RowHeight * 2);
            // When the area has no room, everything is skipped, including the border.
            if (area.Width <= 0 || area.Height <= 0)
                return;
            DrawRectangle(area, Style.ForeColor, DrawMode.DrawBorder, g);
            if (items.Length == 0)
                return;

            using (XYStatus xyStatus = new XYStatus())
            using (XYFrame xyFrame = new XYFrame())
            {
                // Count, Amount and End span every item, so the whole series fits the frame with
                // one X slot per trading day.
                xyStatus.Count = items.Length;
                xyStatus.Amount = items.Length;
                xyStatus.End = items.Length - 1;
                xyFrame.SetBounds(area);
                xyFrame.X_Bounds = xyStatus.Amount;
                // 仓位为 0～1 的比例，柱画其百分数
                xyFrame.Y_Bounds = 100;
                xyFrame.Y_OffSet = 0;
                Drawer.DrawMultiDiagram<CWBars, CWDataItem>(g, items, xyFrame, xyStatus,
                    Color.Yellow, DrawMode.WHITE, Style.KDownColor, DrawMode.WHITE, Color.Red, DrawMode.WHITE);
                // The dates of the first and last shown items label the bottom-left and
                // bottom-right corners, in the row left free below the area.
                DrawString(items[xyStatus.Begin].TradeDate.ToString("####-##-##"), area.X, area.Bottom + Style.RowHeight / 2f, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                DrawString(items[xyStatus.End].TradeDate.ToString("####-##-##"), area.Right, area.Bottom + Style.RowHeight / 2f, StringAlignment.Far, Style.TagColor, Style.DefaultFont, g);
            }
        }

        private void DrawTransactions(RectangleF bounds, Graphics g)
        {
            DrawString("成交", bounds.X + Style.TextSpace, bounds.Y + Style.RowHeight / 2f, StringAlignment.Near, Style.TitleColor, Style.DefaultFont, g);
            DrawHLine(bounds.Y + Style.RowHeight, bounds.X, bounds.Right, 1, Style.ForeColor, DashStyle.Solid, g);
            TransactionItem[] items = SED.Transaction.Items;
            float prevClose = SED.CurrentStaticInfo.PrevClosePx;
            // Rows that fit below the header; this is zero when the bounds are shorter than two
            // rows, and the list then stays empty.
            int rows = Math.Max(0, (int)((bounds.Height - Style.RowHeight) / Style.RowHeight));
            // Shows the newest trades, oldest at the top: with 50 trades and 12 rows, items 38 to
            // 49 are drawn.
            int first = Math.Max(0, items.Length - rows);
            float y = bounds.Y + Style.RowHeight * 1.5f;
            for (int i = first; i < items.Length; i++)
            {
                DrawString(TransactionDetailTable.FormatTime(items[i].TradeTime), bounds.X + Style.TextSpace, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                // The price goes through the overload that takes the price and the previous close,
                // placed at 70% of the list width.
                DrawString(items[i].TradePrice.ToString("F" + Style.Decimals), bounds.X + bounds.Width * 0.7f, y, items[i].TradePrice, prevClose, g);
                // Quantity is divided by 100, the same as in TransactionDetailTable's rows.
                DrawString((items[i].TradeQty / 100).ToString("F0"), bounds.Right - Style.TextSpace, y, StringAlignment.Far, Style.VolumnColor, Style.DefaultFont, g);
                y += Style.RowHeight;
            }
        }
    }

    /// <summary>
    /// Chart control that hosts a WareHouseReport and adds no behaviour of its own.
    /// </summary>
    public class WareHouseReportChart : JStyleChart<WareHouseReport>
    {
    }

    /// <summary>
    /// 加入到板块：把当前证券加入选中的自定义板块并存盘。
    /// </summary>
    public class FrmAddToUDSGroup : FrmDialog
    {
        private ListBox lbGroups = new ListBox();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();
        private Label lbSecurity = new Label();
        /// <summary>
        /// Group data owned by this form: loaded in the constructor, saved in btnOK_Click and
        /// disposed in Dispose.
        /// </summary>
        private UserDefinedStockGroup groups = new UserDefinedStockGroup();

        public FrmAddToUDSGroup()
        {
            this.Text = "加入到板块";
            this.Icon = GetFormIcon();
            this.ClientSize = new Size(240, 260);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            lbSecurity.SetBounds(10, 8, 220, 20);
            lbSecurity.Text = string.Format("{0}[{1}]", Data.SED.CurrentStaticInfo.Symbol, Data.SecurityID);
            lbGroups.SetBounds(10, 32, 220, 180);
            btnOK.SetBounds(70, 222, 75, 25);
            btnOK.Text = "确定";
            btnCancel.SetBounds(155, 222, 75, 25);
            btnCancel.Text = "取消";
            // The OK button has no DialogResult of its own; only btnOK_Click sets one, so Enter
            // with no selection keeps the dialog open. Double-clicking a group takes the same
            // path.
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Click += delegate { this.DialogResult = DialogResult.Cancel; };
            lbGroups.DoubleClick += new EventHandler(btnOK_Click);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new Control[] { lbSecurity, lbGroups, btnOK, btnCancel });

            // Names are listed in the order StockGroupNameList gives them, and the first is
            // preselected so OK or Enter works at once.
            groups.LoadFromXml();
            foreach (string name in groups.StockGroupNameList)
            {
                lbGroups.Items.Add(name);
            }
            if (lbGroups.Items.Count > 0)
                lbGroups.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lbGroups.SelectedItem == null)
            {
                MessageBox.Show("请选择一个板块！", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Looks the group up by the name shown in the list.
            UserDefinedStockGroupItem group = groups[(string)lbGroups.SelectedItem];
            SecurityData current = new SecurityData(Data.SecurityExchange, Data.SecurityID);
            // Matches on exchange and ID together; when the security is already in the group
            // nothing is written, yet the dialog still closes with OK.
            if (!group.StockList.Exists(delegate(SecurityData s) { return s.Equals(current.SecurityExchange, current.SecurityID); }))
            {
                group.StockList.Add(current);
                groups.SaveToXml();
            }
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            // The group data is disposed only on a call from Dispose(), not on the finalizer path.
            if (disposing)
                groups.Dispose();
            base.Dispose(disposing);
        }
    }
}
