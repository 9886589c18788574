/*
 * Runs a download panel for day-line and 5-minute K-line data, with two option tabs, a
 * start/cancel button and a progress control. Each tab keeps its state in one DownLoadKLineInfo: a
 * date range plus the security list SDS. The checkbox, date-picker and stock-list handlers keep
 * those objects in step. The begin click checks them against kLineType, hands them and the
 * injected quote service to kLineProgress, and uses the button's own text as the idle/running
 * flag. OnLoad must run first, because it binds the whole-market lists and captures the default
 * dates that later date checks restore.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    public partial class JDataDownLoad : JUserControl
    {
        public JDataDownLoad()
        {
            // InitializeComponent sets the scope boxes' Checked and the begin pickers' Value
            // before it attaches their handlers, so none of this class's event handlers run during
            // construction.
            InitializeComponent();
        }

        /// <summary>
        /// Write-only injection point. The value is only stored here and passed to kLineProgress at
        /// each begin click, so a service that was never injected reaches it as null.
        /// </summary>
        [ServiceDependency]
        public IStockQuote StockQuoteService
        {
            set { stockQuote = value; }
        }
        #region ======================================== 自定义方法 ========================================

        /// <summary>
        /// 控件加载函数
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // BindStocks runs before the dates are read. With both scope boxes checked as the
            // designer leaves them, both info objects leave here holding one shared whole-market
            // list.
            base.OnLoad(e);

            //绑定股票
            this.BindStocks();

            //根据类型导入属性实体Day
            dayKLineInfo.BeginDate = this.dateTimePickerBegin.Value;
            // The info objects are seeded from the pickers by hand because the pickers' designer
            // values were set before their ValueChanged handlers were attached.
            dayKLineInfo.EndDate = this.dateTimePickerEnd.Value;
            // These four defaults are the restore point that dateTimePicker_ValueChanged uses for
            // an invalid range. The end pickers have no designer value, so their default is the
            // date and time each picker was created.
            this.defaultBeginTimeDay = this.dateTimePickerBegin.Value;
            this.defaultEndTimeDay = this.dateTimePickerEnd.Value;

            //根据类型导入属性实体Minute
            minuteKLineInfo.BeginDate = this.dateTimePickerBMinute.Value;
            minuteKLineInfo.EndDate = this.dateTimePickerEMinute.Value;
            this.defaultBeginTimeMinute = this.dateTimePickerBMinute.Value;
            this.defaultEndTimeMinute = this.dateTimePickerEMinute.Value;

            // Both lists feed one handler, which updates the day and minute info objects together,
            // whichever list raised the event.
            this.stockListControlDay.OnIDsChanged += new EventHandler<IDsEventArgs>(stockListControl_OnIDsChanged);
            this.stockListControlMinute.OnIDsChanged += new EventHandler<IDsEventArgs>(stockListControl_OnIDsChanged);
        }

        /// <summary>
        /// 对于断开连接消息的反应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/Disconnected")]
        public void OnDisconnected(Object sender, EventArgs e)
        {
            // Runs whenever the broker publishes the disconnect topic, whether or not a download
            // is in progress. It sets Cancel, then restores the same idle state as the over
            // handler attached in jButtonBegin_Click.
            MessageBox.Show("网络连接已断开， 请检查网络连接！", "K线数据下载", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            kLineProgress.Cancel = true;
            this.jButtonClose.Enabled = true;
            this.jButtonBegin.Text = "开始下载";
            this.jPanelDay.Enabled = true;
            this.jPanelMinute.Enabled = true;
            kLineProgress.OnOver(sender, e);
        }

        /// <summary>
        /// 获取下载关闭按钮
        /// </summary>
        /// <returns></returns>
        public Button GetDownLoadClose()
        {
            return jButtonClose;
        }

        /// <summary>
        /// 返回ProgressBar
        /// </summary>
        public KLineProgress GetKLineProgress
        {
            get
            {
                return kLineProgress;
            }
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure wins: at least one data type ticked,
        /// then a non-empty list for each ticked type, then the date ranges chosen by kLineType.
        /// They run before the button text is read, so a cancel click passes through them too.
        /// </summary>
        private void jButtonBegin_Click(object sender, EventArgs e)
        {
            //判断K线下载的类型
            bool iskLineDownLoad = (jCheckBoxDay.Checked || jCheckBoxMinute.Checked) ? true : false;
            if (!iskLineDownLoad) //没有进行K线下载
            {
                // Init with false reports the message through the progress control. Returning here
                // leaves the button text and the panels unchanged.
                kLineProgress.Init(false, "请选择下载项！");
                return;
            }

            //判断列表是否为空
            if ((jCheckBoxDay.Checked && dayKLineInfo.SDS.Count == 0) || (jCheckBoxMinute.Checked && minuteKLineInfo.SDS.Count == 0))
            {
                // Example: day ticked with three stocks and minute ticked with an empty list is
                // rejected, even though the day list alone could be downloaded.
                kLineProgress.Init(false, "请添加要下载的股票！");
                return;
            }
            // kLineType follows the two type boxes; All falls to default, which checks both
            // ranges. A range is valid when begin is not after end and neither date is later than
            // now. For example, begin 2007-01-01 with end tomorrow is rejected.
            switch (kLineType)
            {
                case DownLoadKlineType.DayKline:
                    #region 当用户进行日K线下载时
                    //判断日期的选取
                    if (dayKLineInfo.BeginDate > DateTime.Now || dayKLineInfo.EndDate > DateTime.Now || dayKLineInfo.BeginDate > dayKLineInfo.EndDate)
                    {
                        kLineProgress.Init(false, "日K线日期选取不合理！");
                        return;
                    }

                    #endregion
                    break;
                case DownLoadKlineType.MinuteKline:
                    #region 当用户进行5分钟K线下载时
                    //判断日期的选取
                    if (minuteKLineInfo.BeginDate > DateTime.Now || minuteKLineInfo.EndDate > DateTime.Now || minuteKLineInfo.BeginDate > minuteKLineInfo.EndDate)
                    {
                        kLineProgress.Init(false, "5分钟K线日期选取不合理！");
                        return;
                    }

                    #endregion
                    break;
                default:
                    #region 当用户进行日K线和5分钟K线下载时
                    //判断日期的选取
                    if (dayKLineInfo.BeginDate > DateTime.Now || dayKLineInfo.EndDate > DateTime.Now || dayKLineInfo.BeginDate > dayKLineInfo.EndDate)
                    {
                        kLineProgress.Init(false, "日K线日期选取不合理！");
                        return;
                    }

                    //判断日期的选取
                    if (minuteKLineInfo.BeginDate > DateTime.Now || minuteKLineInfo.EndDate > DateTime.Now || minuteKLineInfo.BeginDate > minuteKLineInfo.EndDate)
                    {
                        kLineProgress.Init(false, "5分钟K线日期选取不合理！");
                        return;
                    }
                    #endregion
                    break;
            }
            // The service is handed over on every click, start or cancel, before the button text
            // is inspected.
            kLineProgress.StockQuoteService = stockQuote;
            // The button text is the only state flag: "开始下载" means idle and "取消下载" means running.
            // Any other text makes the click do nothing once the checks have passed.
            Button jButton = (Button)sender;
            //选择下载
            if (jButton.Text == "开始下载")
            {
                #region 当按钮上的文字为开始下载时

                kLineProgress.KLineType = kLineType;

                //下载时的标签文字
                minuteKLineInfo.Message = string.Format("{0}[{1}{2}{3}]", "正在下载分钟数据...", minuteKLineInfo.BeginDate.ToShortDateString(), "—", minuteKLineInfo.EndDate.ToShortDateString());
                // Both messages are built whichever type runs, as prefix + "[" + begin + "—" + end
                // + "]" with culture-dependent short dates, e.g. "正在下载日线数据...[2007/1/1—2008/3/5]"
                // under a Chinese culture.
                dayKLineInfo.Message = string.Format("{0}[{1}{2}{3}]", "正在下载日线数据...", dayKLineInfo.BeginDate.ToShortDateString(), "—", dayKLineInfo.EndDate.ToShortDateString());

                kLineProgress.DayKLineInfo = dayKLineInfo;
                kLineProgress.MinuteKLineInfo = minuteKLineInfo;
                kLineProgress.Init(true, string.Empty);

                // When the progress control raises over, this restores the idle UI and calls
                // OnOver with the e from this click. The handler is attached on every start click
                // and is not detached in this class.
                kLineProgress.over += delegate
                {
                    this.jButtonClose.Enabled = true;
                    this.jButtonBegin.Text = "开始下载";
                    this.jPanelDay.Enabled = true;
                    this.jPanelMinute.Enabled = true;
                    kLineProgress.OnOver(this, e);
                };

                // Locks the options while a download runs. The panels are disabled so dates, boxes
                // and lists cannot change under kLineProgress, and Close stays disabled until the
                // download ends or is cancelled.
                jButtonBegin.Text = "取消下载";
                this.jButtonClose.Enabled = false;
                this.jPanelDay.Enabled = false;
                this.jPanelMinute.Enabled = false;
                #endregion
            }
            else if (jButton.Text == "取消下载")
            {
                #region 当按钮上的文字为取消下载时
                // Answering No changes nothing, and the download keeps running.
                if (DialogResult.Yes == MessageBox.Show("正在下载，是否取消？", "K线数据下载", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // Cancel is raised before OnOver. OnOver is called here only while IsFinished
                    // is false, so a download that has already ended is not ended again from this
                    // path.
                    kLineProgress.Cancel = true;
                    if (!kLineProgress.IsFinished)
                    {
                        kLineProgress.OnOver(this, e);
                    }
                    this.jButtonClose.Enabled = true;
                    jButtonBegin.Text = "开始下载";
                    this.jPanelDay.Enabled = true;
                    this.jPanelMinute.Enabled = true;
                }
                #endregion
            }
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jButtonClose_Click(object sender, EventArgs e)
        {
            // ParentForm is null when the control is not hosted on a form, and this line then
            // throws NullReferenceException.
            this.ParentForm.Close();
        }

        /// <summary>
        /// 绑定初始证券数据
        /// </summary>
        private void BindStocks()
        {
            // Builds two parallel lists over the first exchange's static entries, then the
            // second's: scopeInfos, with symbols, for the display controls, and targetSDS for the
            // download. Example: 900 and 1200 entries give 2100 items in each list, the first
            // exchange's first.
            List<SecurityData> targetSDS = new List<SecurityData>();

            List<StaticScopeInfo> scopeInfos = new List<StaticScopeInfo>();
            //上海
            for (int i = 0; i < Custom.Data[Const.ExchangeOfSHA].StaticInfoList.Count; i++)
            {
                SecurityStaticInfo info = Custom.Data[Const.ExchangeOfSHA].StaticInfoList[i];
                scopeInfos.Add(new StaticScopeInfo(Const.ExchangeOfSHA, info.SecurityID, info.Symbol));

                targetSDS.Add(new SecurityData(Const.ExchangeOfSHA, info.SecurityID));
            }
            //深圳
            for (int i = 0; i < Custom.Data[Const.ExchangeOfSZA].StaticInfoList.Count; i++)
            {
                SecurityStaticInfo info = Custom.Data[Const.ExchangeOfSZA].StaticInfoList[i];
                scopeInfos.Add(new StaticScopeInfo(Const.ExchangeOfSZA, info.SecurityID, info.Symbol));

                targetSDS.Add(new SecurityData(Const.ExchangeOfSZA, info.SecurityID));
            }

            // Only the lists whose whole-market box is checked take the market; a list of
            // hand-picked stocks is kept. When both boxes are checked, both info objects get the
            // very same list instance. Clearing it or adding to it through one is seen by the other.
            if (jCheckBoxDayScope.Checked)
                this.dayKLineInfo.SDS = targetSDS;
            if (jCheckBoxMinuteScope.Checked)
                this.minuteKLineInfo.SDS = targetSDS;

            //绑定
            if (jCheckBoxDayScope.Checked)
                stockListControlDay.Init(scopeInfos);
            // A display control is re-initialised only when its scope box is checked. An unchecked
            // box's list of hand-picked stocks is left untouched.
            if (jCheckBoxMinuteScope.Checked)
                stockListControlMinute.Init(scopeInfos);
        }

        /// <summary>
        /// 整个市场的下载列表
        /// </summary>
        private List<SecurityData> GetMarketSecurities()
        {
            // Gives the same security order as BindStocks, but as a new list on each call, so the
            // caller gets an instance not shared with the other info object.
            List<SecurityData> sds = new List<SecurityData>();
            for (int i = 0; i < Custom.Data[Const.ExchangeOfSHA].StaticInfoList.Count; i++)
            {
                sds.Add(new SecurityData(Const.ExchangeOfSHA, Custom.Data[Const.ExchangeOfSHA].StaticInfoList[i].SecurityID));
            }
            for (int i = 0; i < Custom.Data[Const.ExchangeOfSZA].StaticInfoList.Count; i++)
            {
                sds.Add(new SecurityData(Const.ExchangeOfSZA, Custom.Data[Const.ExchangeOfSZA].StaticInfoList[i].SecurityID));
            }
            return sds;
        }

        /// <summary>
        /// 当选股的时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void stockListControl_OnIDsChanged(object sender, IDsEventArgs e)
        {
            // scopeInfos collects only stocks that are new to the download lists; stocks already
            // present are skipped.
            List<StaticScopeInfo> scopeInfos = new List<StaticScopeInfo>();

            foreach (var sd in e.IDs)
            {
                SecurityStaticInfo info = Custom.Data[sd.SecurityExchange].StaticInfoList[sd.SecurityID];
                // Only the day list is tested for null; the minute list is used without a check.
                if (!(null == dayKLineInfo.SDS))
                {
                    // Duplicate test: when the day scope box is checked, the day list is the whole
                    // market, so the minute list is searched instead; otherwise the day list is
                    // searched. A match needs both the exchange and the SecurityID to be equal.
                    int isHas = (jCheckBoxDayScope.Checked ? minuteKLineInfo.SDS : dayKLineInfo.SDS).FindIndex(
                        delegate(SecurityData s)
                        {
                            return s.SecurityExchange.Equals(sd.SecurityExchange) && s.SecurityID.Equals(sd.SecurityID);
                        });

                    if (isHas == -1)
                    {
                        scopeInfos.Add(new StaticScopeInfo(sd.SecurityExchange, info.SecurityID, info.Symbol));
                        // A new stock goes into the day list only when that list is not the whole
                        // market, and always into the minute list. Example: day scope checked,
                        // minute unchecked, stock X not in the minute list, so X is added to the
                        // minute list only.
                        if (!jCheckBoxDayScope.Checked)
                            dayKLineInfo.SDS.Add(new SecurityData(sd.SecurityExchange, info.SecurityID));
                        minuteKLineInfo.SDS.Add(new SecurityData(sd.SecurityExchange, info.SecurityID));
                    }
                }
            }

            // Both display controls receive the same list of new items, whichever control raised
            // the event. With no new stocks they receive an empty list.
            stockListControlDay.Init(scopeInfos);
            stockListControlMinute.Init(scopeInfos);
        }

        /// <summary>
        /// 使用精灵向下载控件添加股票
        /// </summary>
        /// <param name="sd"></param>
        public void AddStockUseJKeywizard(SecurityData sd)
        {
            //判断是否为全部股票
            if (jCheckBoxDayScope.Checked && jCheckBoxMinuteScope.Checked)
            {
                // With both scope boxes checked, both download lists already hold the whole
                // market, so nothing is added or rebound.
                return;
            }

            List<StaticScopeInfo> scopeInfos = new List<StaticScopeInfo>();

            // Uses the same duplicate test and insertion rules as stockListControl_OnIDsChanged,
            // for a single security. New entries take sd.SecurityID directly rather than the
            // looked-up info's ID.
            SecurityStaticInfo info = Custom.Data[sd.SecurityExchange].StaticInfoList[sd.SecurityID];
            if (!(null == dayKLineInfo.SDS))
            {
                int isHas = (jCheckBoxDayScope.Checked ? minuteKLineInfo.SDS : dayKLineInfo.SDS).FindIndex(
                    delegate(SecurityData s)
                    {
                        return s.SecurityExchange.Equals(sd.SecurityExchange) && s.SecurityID.Equals(sd.SecurityID);
                    });

                if (isHas == -1)
                {
                    scopeInfos.Add(new StaticScopeInfo(sd.SecurityExchange, sd.SecurityID, info.Symbol));
                    if (!jCheckBoxDayScope.Checked)
                        dayKLineInfo.SDS.Add(new SecurityData(sd.SecurityExchange, sd.SecurityID));
                    minuteKLineInfo.SDS.Add(new SecurityData(sd.SecurityExchange, sd.SecurityID));
                }
            }

            stockListControlDay.Init(scopeInfos);
            stockListControlMinute.Init(scopeInfos);
        }

        /// <summary>
        /// 设置选股内股票器和下载器结束时间选择的时候容错
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            // Wired to every picker's Validated event and called from the MouseMove handlers. It
            // copies the sender's value into the matching info object, chosen by the control's
            // Name string, which must match the designer names. It then checks both ranges, not
            // just the sender's.
            DateTimePicker daytime = sender as DateTimePicker;
            // The as cast yields null for a sender that is not a DateTimePicker, and reading Name
            // then throws NullReferenceException.
            switch (daytime.Name)
            {
                case "dateTimePickerBegin":
                    dayKLineInfo.BeginDate = daytime.Value;
                    break;
                case "dateTimePickerEnd":
                    dayKLineInfo.EndDate = daytime.Value;
                    break;
                case "dateTimePickerBMinute":
                    minuteKLineInfo.BeginDate = daytime.Value;
                    break;
                case "dateTimePickerEMinute":
                    minuteKLineInfo.EndDate = daytime.Value;
                    break;
                default:
                    break;
            }

            //检查日线项
            if (dayKLineInfo.BeginDate > DateTime.Now || dayKLineInfo.EndDate > DateTime.Now || dayKLineInfo.BeginDate > dayKLineInfo.EndDate)
            {
                //初始化属性实体
                dayKLineInfo.BeginDate = defaultBeginTimeDay;
                // An invalid range is reset as a pair to the OnLoad defaults, in both the info
                // object and the pickers. Setting a picker's Value raises ValueChanged, which
                // writes the same default into the info object again. Example: moving the day
                // begin past the end returns both day pickers to their load-time values and shows
                // a message box.
                dayKLineInfo.EndDate = defaultEndTimeDay;
                dateTimePickerBegin.Value = defaultBeginTimeDay;
                dateTimePickerEnd.Value = defaultEndTimeDay;
                MessageBox.Show("日期选取不合理", "选择下载日期", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }


            //检查分钟线项
            if (minuteKLineInfo.BeginDate > DateTime.Now || minuteKLineInfo.EndDate > DateTime.Now || minuteKLineInfo.BeginDate > minuteKLineInfo.EndDate)
            {
                //初始化属性实体
                minuteKLineInfo.BeginDate = defaultBeginTimeMinute;
                // The minute range is checked on its own, so if both ranges are invalid, two
                // message boxes appear one after the other.
                minuteKLineInfo.EndDate = defaultEndTimeMinute;
                dateTimePickerBMinute.Value = defaultBeginTimeMinute;
                dateTimePickerEMinute.Value = defaultEndTimeMinute;
                MessageBox.Show("日期选取不合理", "选择下载日期", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void dateTimePickerBegin_MouseMove(object sender, MouseEventArgs e)
        {
            // Runs the full date check on each mouse move over the picker, so an invalid range is
            // reset and reported as soon as the pointer moves over any of the four pickers. The
            // MouseEventArgs is passed on as plain EventArgs.
            this.dateTimePicker_ValueChanged(sender, e);
        }

        private void dateTimePickerEnd_MouseMove(object sender, MouseEventArgs e)
        {
            this.dateTimePicker_ValueChanged(sender, e);
        }

        private void dateTimePickerBMinute_MouseMove(object sender, MouseEventArgs e)
        {
            this.dateTimePicker_ValueChanged(sender, e);
        }

        private void dateTimePickerEMinute_MouseMove(object sender, MouseEventArgs e)
        {
            this.dateTimePicker_ValueChanged(sender, e);
        }

        /// <summary>
        /// 时间控件的时间选择函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateTimePickerBegin_ValueChanged(object sender, EventArgs e)
        {
            // Attached to all four pickers' ValueChanged despite its name. It only copies the
            // value, without any check, so the info objects can hold an invalid range until
            // Validated, a mouse move or the begin click checks it.
            DateTimePicker dateTimePicker = sender as DateTimePicker;
            switch (dateTimePicker.Name)
            {
                case "dateTimePickerBegin":
                    dayKLineInfo.BeginDate = dateTimePicker.Value;
                    break;
                case "dateTimePickerEnd":
                    dayKLineInfo.EndDate = dateTimePicker.Value;
                    break;
                case "dateTimePickerBMinute":
                    minuteKLineInfo.BeginDate = dateTimePicker.Value;
                    break;
                case "dateTimePickerEMinute":
                    minuteKLineInfo.EndDate = dateTimePicker.Value;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 复选按钮的选择函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jCheckBoxKLineType_CheckedChanged(object sender, EventArgs e)
        {
            // Enables or disables the toggled type's date pickers and scope box, then derives
            // kLineType from both type boxes.
            CheckBox checkBox = sender as CheckBox;
            switch (checkBox.Name)
            {
                case "jCheckBoxMinute":
                    // This value is provisional: the checks after the switch override it whenever
                    // at least one type box is ticked.
                    kLineType = DownLoadKlineType.MinuteKline;
                    if (jCheckBoxMinute.Checked)
                    {
                        this.dateTimePickerBMinute.Enabled = true;
                        this.dateTimePickerEMinute.Enabled = true;
                        this.jCheckBoxMinuteScope.Enabled = true;
                    }
                    else
                    {
                        this.dateTimePickerBMinute.Enabled = false;
                        this.dateTimePickerEMinute.Enabled = false;
                        this.jCheckBoxMinuteScope.Enabled = false;
                    }
                    break;
                case "jCheckBoxDay":
                    // Example: tick minute, then day, giving All; untick minute, giving DayKline;
                    // untick day, leaving neither ticked, so the DayKline set here stays, and the
                    // begin click rejects that state.
                    kLineType = DownLoadKlineType.DayKline;
                    if (jCheckBoxDay.Checked)
                    {
                        this.dateTimePickerBegin.Enabled = true;
                        this.dateTimePickerEnd.Enabled = true;
                        this.jCheckBoxDayScope.Enabled = true;
                    }
                    else
                    {
                        this.dateTimePickerBegin.Enabled = false;
                        this.dateTimePickerEnd.Enabled = false;
                        this.jCheckBoxDayScope.Enabled = false;
                    }
                    break;
                default:
                    // Reached only if some other checkbox is wired to this handler.
                    kLineType = DownLoadKlineType.All;
                    break;
            }

            //按实际勾选的项确定下载类型
            if (jCheckBoxDay.Checked && jCheckBoxMinute.Checked)
                kLineType = DownLoadKlineType.All;
            else if (jCheckBoxDay.Checked)
                kLineType = DownLoadKlineType.DayKline;
            else if (jCheckBoxMinute.Checked)
                kLineType = DownLoadKlineType.MinuteKline;
        }

        /// <summary>
        /// 下载整个市场的改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jCheckBoxScope_CheckedChanged(object sender, EventArgs e)
        {
            //先清空
            if (sender == jCheckBoxDayScope)
                this.dayKLineInfo.SDS.Clear();
            // Each list is cleared before the new state is examined and before any confirmation.
            // When the lists are shared, as BindStocks leaves them when both boxes are checked,
            // clearing one empties the other too, and the branches below rebuild it.
            if (sender == jCheckBoxMinuteScope)
                this.minuteKLineInfo.SDS.Clear();

            CheckBox checkBox = sender as CheckBox;
            switch (checkBox.Name)
            {
                case "jCheckBoxMinuteScope":
                    if (jCheckBoxMinuteScope.Checked) //下载所有股票数据
                    {
                        // Disables the first two child controls of the stock list, so this depends
                        // on StockListControl's child order. Hand-picking is blocked while the
                        // whole market is selected.
                        this.stockListControlMinute.Controls[0].Enabled = false;
                        this.stockListControlMinute.Controls[1].Enabled = false;
                        // BindStocks builds a fresh market list for every checked scope box, so
                        // both lists are refilled, and they share one instance again when both
                        // boxes are checked.
                        this.BindStocks();
                    }
                    else
                    {
                        // On Cancel the box is checked again, which re-enters this handler with
                        // Checked true. The list is cleared again and BindStocks refills it with
                        // the whole market.
                        DialogResult result = MessageBox.Show("下载部分股票数据, 可能会造成市场选股和排行的片面性, \n 你确定吗?", BRITEZA.XTrend.Common.Resx.GetObject<string>("Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        if (result == DialogResult.OK)
                        {
                            this.stockListControlMinute.Controls[0].Enabled = true;
                            this.stockListControlMinute.Controls[1].Enabled = true;
                            // The display is emptied, and the hand-picked list starts from
                            // nothing.
                            this.stockListControlMinute.Clear();
                            // Unchecking either scope box gives the box's own list a new, empty
                            // list. The day list takes a separate whole-market list while its scope
                            // box is checked (the shared one was just cleared), else it keeps its
                            // hand-picked stocks.
                            if (jCheckBoxDayScope.Checked)
                                this.dayKLineInfo.SDS = this.GetMarketSecurities();
                            this.minuteKLineInfo.SDS = new List<SecurityData>();
                        }
                        else
                        {
                            this.jCheckBoxMinuteScope.Checked = true;
                        }
                    }
                    break;
                case "jCheckBoxDayScope":
                    if (jCheckBoxDayScope.Checked) //下载所有股票数据
                    {
                        this.stockListControlDay.Controls[0].Enabled = false;
                        this.stockListControlDay.Controls[1].Enabled = false;
                        this.BindStocks();
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("下载部分股票数据, 可能会造成市场选股和排行的片面性, \n 你确定吗?", BRITEZA.XTrend.Common.Resx.GetObject<string>("Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        if (result == DialogResult.OK)
                        {
                            this.stockListControlDay.Controls[0].Enabled = true;
                            this.stockListControlDay.Controls[1].Enabled = true;
                            this.stockListControlDay.Clear();
                            // The day list starts empty. If the minute scope box is still checked,
                            // its list was the shared one just cleared at the top, so it gets a
                            // fresh whole-market list that is not shared with the day list.
                            this.dayKLineInfo.SDS = new List<SecurityData>();
                            if (jCheckBoxMinuteScope.Checked)
                                this.minuteKLineInfo.SDS = this.GetMarketSecurities();
                        }
                        else
                        {
                            // Same as the minute branch: checking the box again re-enters this
                            // handler and restores the whole-market list.
                            this.jCheckBoxDayScope.Checked = true;
                        }
                    }
                    break;
                default:
                    break;
            }

        }
        #endregion

        
    }
}
