/*
 * A dashboard panel that lists new stocks by weekday. When an InitView event names this type, it
 * builds two fixed columns plus one column for each weekday from today to six days ahead. It then
 * fetches a table of new stocks through the remoting service and, for each stock, writes the name
 * of every date-valued table column into the cell for that date's weekday. The background delegate
 * and the completion delegate share the local dt, and the completion delegate also reads
 * firstdatetime, which must be set before the call. Both injected properties must be set before
 * InitView arrives. When the table has no rows, a centred label is shown instead of the grid.
 */
using System;
using System.Windows.Forms;
using BRITEZA.XTrend.Services;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Common;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// Lists new stocks with one column per weekday in the seven days from today. The data is
    /// fetched asynchronously through the remoting service.
    /// </summary>
    [CombineInfo("情报提示 -- 新股日历")]
    [SmartPart]
    public class NewShareCalendarCombine : UserControl
    {
        #region Services
        /// <summary>
        /// Set through the RemotingService property and read only inside the background delegate in
        /// OnInitView.
        /// </summary>
        RemotingService remoting = null;
        #endregion

        /// <summary>
        /// Receives progress updates from the background, completion and error delegates, so it
        /// must be injected before InitView.
        /// </summary>
        ViewController viewController = null;

        /// <summary>
        /// The grid and the label overlap in Controls, and whichever is brought to front is the one
        /// seen.
        /// </summary>
        private MultiDataGridView NewShareCalenderGridView;
        private Label jLabel1;
        private IContainer components = null;

        [ServiceDependency]
        public RemotingService RemotingService
        {
            set
            {
                this.remoting = value;
            }
        }

        /// <summary>
        /// Write-only, so the injected controller cannot be read back from outside.
        /// </summary>
        [CreateNew]
        public ViewController ViewController
        {
            set
            {
                this.viewController = value;
            }
        }

        public NewShareCalendarCombine()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Centres the empty-data label, e.g. a 462x368 control and a 200x100 label give
            // (131,134).
            this.jLabel1.Location = new Point(this.Width / 2 - jLabel1.Width / 2, this.Height / 2 - jLabel1.Height / 2);
        }
    
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The grid docks itself, but the label does not, so it is re-centred on every resize.
            this.jLabel1.Location = new Point(this.Width / 2 - jLabel1.Width / 2, this.Height / 2 - jLabel1.Height / 2);
        }

        /// <summary>
        /// Handles the InitView topic. e.Data.ID is compared with this type's full name before
        /// anything is built.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<BRITEZA.XTrend.Common.Target> e)
        {
            // Only the InitView aimed at this type builds the columns.
            if (e.Data.ID == this.GetType().FullName)
            {
                this.NewShareCalenderGridView.Columns.Add("股票代码","股票代码");
                this.NewShareCalenderGridView.Columns.Add("股票简称","股票简称");

                TimeSpan day = new TimeSpan(1, 0, 0, 0);
                DateTime systemdatetime = DateTime.Now;
                // Overwritten by the loop below, because three steps always reach a weekday.
                DateTime firstdatetime = new DateTime();
                // A separate copy, since DateTime is a value type, so systemdatetime still starts
                // at today for the column loop.
                DateTime searchdatetime = systemdatetime;
                
                // Three steps always reach a weekday: from Saturday, j=0 is Saturday, j=1 Sunday
                // and j=2 Monday.
                for (int j = 0; j < 3; j++)
                {
                    if (searchdatetime.DayOfWeek == DayOfWeek.Saturday || searchdatetime.DayOfWeek == DayOfWeek.Sunday)
                    {
                        searchdatetime += day;
                        continue;
                    }
                    else      
                    {
                        // Keeps the time of day from DateTime.Now. Later matches compare only
                        // ToShortDateString, so the time part has no effect.
                        firstdatetime = searchdatetime;
                        break;
                    }
                }

                // Weekday columns for today through today+6, usually five of them. The key
                // (English weekday + long date) must match the lookup in the fill loop. The header
                // is the Chinese weekday, a newline and the short date.
                for (int i = 0; i < 7; i++)
                {
                    if (systemdatetime.DayOfWeek == DayOfWeek.Saturday || systemdatetime.DayOfWeek == DayOfWeek.Sunday) { }
                    else
                    {
                        // Starting on a Wednesday, this adds Wednesday, Thursday, Friday, Monday
                        // and Tuesday, giving five columns after the two fixed ones. Key and
                        // header both come from culture-dependent date strings.
                        this.NewShareCalenderGridView.Columns.Add(systemdatetime.DayOfWeek.ToString() + systemdatetime.ToLongDateString(), ConvertDayOfWeekToZh(systemdatetime.DayOfWeek) + "\n" + systemdatetime.ToShortDateString());
                    }
                    systemdatetime += day;                   
                }

                //异步获取数据
                DataTable dt = null;
                // Its only output is dt. The completion delegate reads that variable, so dt is
                // meaningful only after this delegate has finished.
                BRITEZA.XTrend.Common.Action backgroundfunc = delegate()
                {
                    viewController.SetProgress(1, 2, "正在获取新股日历");
                    dt = this.remoting.GetIntelligencePrompt().GetNoticeNewStocks();
                };
                BRITEZA.XTrend.Common.Action backgroudOK = delegate()
                {
                    // Index of the grid row being filled. It tracks the table row because exactly
                    // one grid row is added per table row.
                    int colbegin = 0;
                    DateTime templatedate = new DateTime();
                    // No rows: the label replaces the grid.
                    if (dt.Rows.Count == 0)
                    {
                        this.jLabel1.BringToFront();
                        this.jLabel1.Visible = true;
                    }
                    else
                    {
                        this.jLabel1.Visible = false;
                        this.NewShareCalenderGridView.BringToFront();

                        foreach (DataRow item in dt.Rows)
                        {
                            this.NewShareCalenderGridView.Rows.Add();
                            // Columns 0 and 1 of each row are the code and short name. Every later
                            // column holds a date, and its column name is written into the cell
                            // for that day.
                            this.NewShareCalenderGridView.Rows[colbegin].Cells[0].Value = item.ItemArray.GetValue(0);
                            this.NewShareCalenderGridView.Rows[colbegin].Cells[1].Value = item.ItemArray.GetValue(1);

                            // Table columns from index 2 on are treated as dates. A DBNull leaves
                            // the cell null, and the template's NullValue shows it as "--".
                            for (int j = 2; j < item.ItemArray.Length; j++)
                            {
                                // Reset for each table column, so every date value is checked
                                // against the same seven days.
                                templatedate = firstdatetime;
                                if (item.ItemArray.GetValue(j) != DBNull.Value)
                                {
                                    // Checks the seven consecutive days starting at firstdatetime.
                                    for (int i = 1; i < 8; i++)
                                    {
                                        string columnname = templatedate.DayOfWeek.ToString() + templatedate.ToLongDateString();
                                        // Matches when the value's day is this day and the day has a
                                        // column; Saturday and Sunday have none and are skipped.
                                        if (Convert.ToDateTime(item.ItemArray.GetValue(j)).ToShortDateString() == templatedate.ToShortDateString() && this.NewShareCalenderGridView.Columns.Contains(columnname))
                                        {
                                            string value = null;
                                            // Several entries on the same day are joined with
                                            // ",\n".
                                            if (this.NewShareCalenderGridView.Rows[colbegin].Cells[this.NewShareCalenderGridView.Columns[columnname].Index].Value != null)
                                            {
                                                // If table columns X and Y both fall on one Monday,
                                                // the cell first reads "X" and then "X,\nY".
                                                value = this.NewShareCalenderGridView.Rows[colbegin].Cells[this.NewShareCalenderGridView.Columns[columnname].Index].Value.ToString() + ",\n" + dt.Columns[j].ColumnName;
                                            }
                                            else
                                            {
                                                value = dt.Columns[j].ColumnName;
                                            }

                                            this.NewShareCalenderGridView.Rows[colbegin].Cells[this.NewShareCalenderGridView.Columns[columnname].Index].Value = value;
                                        }
                                        // Advances one day, so i=1..7 covers firstdatetime through
                                        // firstdatetime+6.
                                        templatedate = templatedate + new TimeSpan(1, 0, 0, 0);
                                    }
                                }
                            }
                            // Moved forward only after every date column of this row has been
                            // handled.
                            colbegin++;
                        }
                      
                        // Shades every second row (indices 1, 3, 5…) grey.
                        for (int j = 1; j < this.NewShareCalenderGridView.Rows.Count; j = j + 2)
                        {
                            // Runs after all rows are added, so Rows.Count is final. Odd indices
                            // get grey and even ones keep the template's white.
                            this.NewShareCalenderGridView.Rows[j].DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
                        }
                    }
                    // Step 2 of 2 ends the progress that the background delegate started at step
                    // 1.
                    viewController.SetProgress(2, 2, String.Empty);

                };
                System.Action<Exception> backgroundError = delegate(Exception ex)
                {
                    // The progress bar is completed on failure too, so it never stays half-filled.
                    viewController.SetProgress(2, 2, String.Empty);
                    MessageBox.Show(ex.Message);
                };

                // The three delegates are handed over together with the grid. Nothing after this
                // call in the handler reads dt.
                Utility.ExecuteAsync(backgroundfunc, backgroudOK, backgroundError, NewShareCalenderGridView);//异步获取数据
            }

        }

        /// <summary>
        /// Maps by numeric value, Sunday being 0. A value outside 0–6 yields an empty string.
        /// </summary>
        public string ConvertDayOfWeekToZh(DayOfWeek dw)
        {
            // Stays empty when no case below matches.
            string day = "";
            // "D" formats the enum as its decimal value, so Wednesday becomes "3" and matches the
            // fourth case.
            switch (dw.ToString("D"))
            { 
                case "0":
                    day = "星期日";
                    break;
                case "1":
                    day = "星期一";
                    break;
                case "2":
                    day = "星期二";
                    break;
                case "3":
                    day = "星期三";
                    break;
                case "4":
                    day = "星期四";
                    break;
                case "5":
                    day = "星期五";
                    break;
                case "6":
                    day = "星期六";
                    break;
                default :
                    break;
            }
            return day;
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created and disposal is explicit.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label is added before the grid and starts hidden. The header's WrapMode True lets
        /// the "\n" in weekday headers break onto two lines. NullValue "--" fills days with no
        /// entry.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            this.NewShareCalenderGridView = new MultiDataGridView();
            this.jLabel1 = new Label();
            ((ISupportInitialize)(this.NewShareCalenderGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // NewShareCalenderGridView
            // 
            this.NewShareCalenderGridView.AllowUserToAddRows = false;
            this.NewShareCalenderGridView.AllowUserToDeleteRows = false;
            this.NewShareCalenderGridView.AllowUserToResizeColumns = false;
            this.NewShareCalenderGridView.AllowUserToResizeRows = false;
            this.NewShareCalenderGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.NewShareCalenderGridView.BackgroundColor = SystemColors.Window;
            this.NewShareCalenderGridView.BorderStyle = BorderStyle.None;
            this.NewShareCalenderGridView.CellBorderStyle = DataGridViewCellBorderStyle.None;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = SystemColors.ControlText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.NewShareCalenderGridView.ColumnHeadersDefaultCellStyle = headerStyle;
            this.NewShareCalenderGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = SystemColors.Highlight;
            cellStyle.SelectionForeColor = SystemColors.HighlightText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.NewShareCalenderGridView.DefaultCellStyle = cellStyle;
            this.NewShareCalenderGridView.Dock = DockStyle.Fill;
            this.NewShareCalenderGridView.GridColor = Color.FromArgb(201, 201, 201);
            this.NewShareCalenderGridView.Location = new Point(0, 0);
            this.NewShareCalenderGridView.Margin = new Padding(0);
            this.NewShareCalenderGridView.Name = "NewShareCalenderGridView";
            this.NewShareCalenderGridView.ReadOnly = true;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = SystemColors.Control;
            rowHeaderStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rowHeaderStyle.ForeColor = SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.NewShareCalenderGridView.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.NewShareCalenderGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.NewShareCalenderGridView.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.NewShareCalenderGridView.RowTemplate.DefaultCellStyle.BackColor = Color.White;
            this.NewShareCalenderGridView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.NewShareCalenderGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(187, 217, 245);
            this.NewShareCalenderGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            this.NewShareCalenderGridView.RowTemplate.Height = 23;
            this.NewShareCalenderGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.NewShareCalenderGridView.Size = new Size(462, 368);
            this.NewShareCalenderGridView.TabIndex = 0;
            // 
            // jLabel1
            // 
            this.jLabel1.AutoSize = true;
            this.jLabel1.BackColor = Color.FromArgb(230, 239, 251);
            this.jLabel1.Font = new Font("宋体", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.jLabel1.Location = new Point(131, 134);
            this.jLabel1.Margin = new Padding(0);
            this.jLabel1.MinimumSize = new Size(200, 100);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new Size(200, 100);
            this.jLabel1.TabIndex = 1;
            this.jLabel1.Text = "近7天无新股日历";
            this.jLabel1.TextAlign = ContentAlignment.MiddleCenter;
            this.jLabel1.Visible = false;
            // 
            // NewShareCalendarCombine
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ActiveCaptionText;
            this.Controls.Add(this.jLabel1);
            this.Controls.Add(this.NewShareCalenderGridView);
            this.Name = "NewShareCalendarCombine";
            this.Size = new Size(462, 368);
            ((ISupportInitialize)(this.NewShareCalenderGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
