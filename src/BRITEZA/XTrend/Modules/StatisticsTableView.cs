/*
 * Shared base for the statistics pages. Run splits each load into a background fetch and a
 * foreground show, reporting progress 1 of 2 before the fetch and 2 of 2 after the show. Fill
 * builds on Run to bind one query result to a grid. GetRange checks a search bar's yyyyMMdd range
 * and clamps it to the last data date, and ToDate and ToInt convert between that integer form and
 * DateTime. NameRangeQueryView adds a name drop-down, a search bar and a result grid, leaving
 * subclasses to supply the names, the query and the progress text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 股东监测、席位分析各页的共同部分：从后台（研究统计）取表，异步装进只读表格，
    /// 进度经视图控制器报告；日期区间按精锐席位的规则检查（开始晚于截止则提示），再截到数据的最后日期。
    /// </summary>
    public abstract class StatisticsTableView : JobView
    {
        /// <summary>
        /// Injected through the setter. If it is never set, Run still fetches and shows, but
        /// reports no progress.
        /// </summary>
        private ViewController viewController = null;

        [CreateNew]
        public ViewController ViewController
        {
            set { viewController = value; }
        }

        /// <summary>
        /// 研究统计数据的最后日期（yyyyMMdd）
        /// </summary>
        protected int TopviewLastDate
        {
            // Each read makes a fresh back-end call, which is why GetRange reads it once into a
            // local.
            get { return RemotingService.GetStaticsAnalysis().GetTopviewLastDate(); }
        }

        /// <summary>
        /// 在后台线程里取数据，取完在界面线程里显示
        /// </summary>
        protected void Run(string message, System.Action fetch, System.Action show)
        {
            Utility.ExecuteAsync(delegate()
            {
                if (viewController != null) viewController.SetProgress(1, 2, message);
                // show relies on whatever fetch stored in captured variables, as Fill does with
                // dt.
                fetch();
            }, delegate()
            {
                show();
                if (viewController != null) viewController.SetProgress(2, 2, string.Empty);
            }, this);
        }

        /// <summary>
        /// 在后台线程里取表，取完绑定到表格
        /// </summary>
        protected void Fill(DataGridView grid, string message, Func<DataTable> query)
        {
            DataTable dt = null;
            // dt is a local captured by both delegates, so Fill calls for different grids do not
            // share a result.
            Run(message, delegate() { dt = query(); }, delegate() { grid.DataSource = dt; });
        }

        /// <summary>
        /// 取搜索条上的区间：开始晚于截止时提示“日期选择有误！”并返回 false；两端都不晚于数据的最后日期
        /// </summary>
        protected bool GetRange(QFIISearchItem searchItem, out int begin, out int end)
        {
            begin = searchItem.BeginDate;
            end = searchItem.EndDate;
            // yyyyMMdd integers compare in calendar order because year, month and day fill
            // successively lower digits.
            if (begin > end)
            {
                MessageBox.Show("日期选择有误！");
                return false;
            }
            int tvDate = TopviewLastDate;
            // Clamping after the order check keeps begin ≤ end. For example, with tvDate on the
            // 10th and a range from the 12th to the 20th of the same month, both ends become the
            // 10th.
            if (begin > tvDate) begin = tvDate;
            if (end > tvDate) end = tvDate;
            return true;
        }

        protected static DateTime ToDate(int yyyymmdd)
        {
            // ParseExact throws FormatException for a value that is not a valid yyyyMMdd date,
            // such as one with month 13.
            return DateTime.ParseExact(yyyymmdd.ToString(), "yyyyMMdd", CultureInfo.InvariantCulture);
        }

        protected static int ToInt(DateTime date)
        {
            // The inverse of ToDate: month 3 and day 7 make the value end in 0307, after the year
            // digits.
            return date.Year * 10000 + date.Month * 100 + date.Day;
        }

        /// <summary>
        /// 统计页的只读表格（与精锐席位的表格同样式）
        /// </summary>
        protected static JDataGridView NewGrid(string name)
        {
            JDataGridView grid = new JDataGridView();
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.BackgroundColor = SystemColors.ActiveCaptionText;
            grid.BorderStyle = BorderStyle.None;
            grid.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            grid.Dock = DockStyle.Fill;
            grid.GridColor = Color.FromArgb(201, 201, 201);
            grid.Margin = new Padding(0);
            grid.Name = name;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Null cells are displayed as "--".
            grid.RowTemplate.DefaultCellStyle.NullValue = "--";
            grid.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(187, 217, 245);
            grid.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            return grid;
        }

        /// <summary>
        /// 表格上方的标题条
        /// </summary>
        protected static Label NewTitle(string text)
        {
            Label title = new Label();
            title.BackColor = Color.FromArgb(216, 228, 248);
            title.Dock = DockStyle.Top;
            title.Height = 24;
            title.Text = text;
            title.TextAlign = ContentAlignment.MiddleLeft;
            return title;
        }
    }

    /// <summary>
    /// 先选名称（股东、股票或席位，下拉表首次展开或查询时从后台取）再选日期区间的查询页
    /// </summary>
    public abstract class NameRangeQueryView : StatisticsTableView
    {
        protected readonly ComboBox cbName = new ComboBox();
        protected readonly QFIISearchItem searchItem = new QFIISearchItem();
        protected readonly JDataGridView jDataGridView = NewGrid("jDataGridView");
        protected readonly Panel panelName = new Panel();

        protected NameRangeQueryView(string nameLabel, string title)
        {
            Label lblName = new Label();
            lblName.AutoSize = true;
            lblName.Location = new Point(3, 9);
            lblName.Text = nameLabel;
            cbName.Location = new Point(80, 5);
            cbName.Size = new Size(260, 20);
            cbName.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cbName.AutoCompleteSource = AutoCompleteSource.ListItems;
            // The name list is loaded lazily on the first drop-down, not at construction.
            cbName.DropDown += delegate { LoadNames(); };
            panelName.Dock = DockStyle.Top;
            panelName.Height = 30;
            panelName.Controls.Add(lblName);
            panelName.Controls.Add(cbName);
            searchItem.Dock = DockStyle.Top;
            searchItem.OnSearchButtonClick += delegate { Search(); };

            // Added in this order so docking places, from the top, the name panel, the search bar
            // and the title, and the grid fills the rest.
            this.Controls.Add(jDataGridView);
            this.Controls.Add(NewTitle(title));
            this.Controls.Add(searchItem);
            this.Controls.Add(panelName);
            this.Size = new Size(800, 500);
        }

        /// <summary>
        /// 下拉表里的名称
        /// </summary>
        protected abstract IEnumerable<string> Names();

        /// <summary>
        /// 一个名称在区间里的结果表
        /// </summary>
        protected abstract DataTable Query(string name, int begin, int end);

        protected abstract string Progress { get; }

        private void LoadNames()
        {
            // Loads only once: after any item exists the list is never refreshed, while an empty
            // result lets the next drop-down or search try again. Nothing is loaded while
            // RemotingService is null.
            if (cbName.Items.Count > 0 || RemotingService == null) return;
            foreach (string name in Names())
            {
                cbName.Items.Add(name);
            }
        }

        /// <summary>
        /// 没有填名称时不查
        /// </summary>
        private void Search()
        {
            // Loads the list even if the drop-down was never opened. The name still comes from the
            // typed text, so it does not have to appear in the list.
            LoadNames();
            string name = cbName.Text.Trim();
            int begin, end;
            if (name.Length == 0 || !GetRange(searchItem, out begin, out end)) return;
            // name, begin and end are locals captured by the delegate, so the query uses exactly
            // the values checked above.
            Fill(jDataGridView, Progress, delegate() { return Query(name, begin, end); });
        }
    }
}
