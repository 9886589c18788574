using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRITEZA.XTrend.Services;
namespace BRITEZA.XTrend.Modules
{
    partial class JDataDownLoad
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlDownLoad = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.jPanelDay = new System.Windows.Forms.Panel();
            this.richTextBox = new System.Windows.Forms.RichTextBox();
            this.stockListControlDay = new BRITEZA.XTrend.Modules.StockListControl();
            this.jCheckBoxDayScope = new System.Windows.Forms.CheckBox();
            this.jLabel1 = new System.Windows.Forms.Label();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerBegin = new System.Windows.Forms.DateTimePicker();
            this.jCheckBoxDay = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.jPanelMinute = new System.Windows.Forms.Panel();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.stockListControlMinute = new BRITEZA.XTrend.Modules.StockListControl();
            this.jCheckBoxMinuteScope = new System.Windows.Forms.CheckBox();
            this.jLabel3 = new System.Windows.Forms.Label();
            this.dateTimePickerEMinute = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerBMinute = new System.Windows.Forms.DateTimePicker();
            this.jCheckBoxMinute = new System.Windows.Forms.CheckBox();
            this.jButtonBegin = new System.Windows.Forms.Button();
            this.jButtonClose = new System.Windows.Forms.Button();
            this.kLineProgress = new BRITEZA.XTrend.Modules.KLineProgress();
            this.tabControlDownLoad.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.jPanelDay.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.jPanelMinute.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlDownLoad
            // 
            this.tabControlDownLoad.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlDownLoad.Controls.Add(this.tabPage1);
            this.tabControlDownLoad.Controls.Add(this.tabPage2);
            this.tabControlDownLoad.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabControlDownLoad.Location = new System.Drawing.Point(3, 6);
            this.tabControlDownLoad.Name = "tabControlDownLoad";
            this.tabControlDownLoad.SelectedIndex = 0;
            this.tabControlDownLoad.Size = new System.Drawing.Size(480, 253);
            this.tabControlDownLoad.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage1.Controls.Add(this.jPanelDay);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(472, 225);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "日线数据";
            // 
            // jPanelDay
            // 
            this.jPanelDay.BackColor = System.Drawing.Color.Transparent;
            this.jPanelDay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jPanelDay.Controls.Add(this.richTextBox);
            this.jPanelDay.Controls.Add(this.stockListControlDay);
            this.jPanelDay.Controls.Add(this.jCheckBoxDayScope);
            this.jPanelDay.Controls.Add(this.jLabel1);
            this.jPanelDay.Controls.Add(this.dateTimePickerEnd);
            this.jPanelDay.Controls.Add(this.dateTimePickerBegin);
            this.jPanelDay.Controls.Add(this.jCheckBoxDay);
            this.jPanelDay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jPanelDay.Location = new System.Drawing.Point(3, 3);
            this.jPanelDay.Name = "jPanelDay";
            this.jPanelDay.Size = new System.Drawing.Size(462, 215);
            this.jPanelDay.TabIndex = 0;
            // 
            // richTextBox
            // 
            this.richTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox.Location = new System.Drawing.Point(11, 111);
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.ReadOnly = true;
            this.richTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox.Size = new System.Drawing.Size(260, 99);
            this.richTextBox.TabIndex = 7;
            this.richTextBox.Text = "下载数据覆盖盘上原有数据。所有选股，报表分析和脱机分析等功能需要这些数据，请即时下载补充。\n如果是拨号用户，下载可能耗时较长，请酌情下载。";
            // 
            // stockListControlDay
            // 
            this.stockListControlDay.Location = new System.Drawing.Point(291, 5);
            this.stockListControlDay.Margin = new System.Windows.Forms.Padding(0);
            this.stockListControlDay.Name = "stockListControlDay";
            this.stockListControlDay.Size = new System.Drawing.Size(160, 205);
            this.stockListControlDay.TabIndex = 6;
            // 
            // jCheckBoxDayScope
            // 
            this.jCheckBoxDayScope.AutoSize = true;
            this.jCheckBoxDayScope.BackColor = System.Drawing.Color.Transparent;
            this.jCheckBoxDayScope.Checked = true;
            this.jCheckBoxDayScope.CheckState = System.Windows.Forms.CheckState.Checked;
            this.jCheckBoxDayScope.Enabled = false;
            this.jCheckBoxDayScope.Location = new System.Drawing.Point(11, 88);
            this.jCheckBoxDayScope.Name = "jCheckBoxDayScope";
            this.jCheckBoxDayScope.Size = new System.Drawing.Size(120, 16);
            this.jCheckBoxDayScope.TabIndex = 4;
            this.jCheckBoxDayScope.Text = "下载所有股票数据";
            this.jCheckBoxDayScope.UseVisualStyleBackColor = true;
            this.jCheckBoxDayScope.CheckedChanged += new System.EventHandler(this.jCheckBoxScope_CheckedChanged);
            // 
            // jLabel1
            // 
            this.jLabel1.AutoSize = true;
            this.jLabel1.BackColor = System.Drawing.Color.Transparent;
            this.jLabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jLabel1.Location = new System.Drawing.Point(127, 53);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new System.Drawing.Size(31, 12);
            this.jLabel1.TabIndex = 3;
            this.jLabel1.Text = "——";
            this.jLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.Enabled = false;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(164, 49);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(107, 21);
            this.dateTimePickerEnd.TabIndex = 2;
            this.dateTimePickerEnd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dateTimePickerEnd_MouseMove);
            this.dateTimePickerEnd.ValueChanged += new System.EventHandler(this.dateTimePickerBegin_ValueChanged);
            this.dateTimePickerEnd.Validated += new System.EventHandler(this.dateTimePicker_ValueChanged);
            // 
            // dateTimePickerBegin
            // 
            this.dateTimePickerBegin.Enabled = false;
            this.dateTimePickerBegin.Location = new System.Drawing.Point(11, 49);
            this.dateTimePickerBegin.Name = "dateTimePickerBegin";
            this.dateTimePickerBegin.Size = new System.Drawing.Size(108, 21);
            this.dateTimePickerBegin.TabIndex = 1;
            this.dateTimePickerBegin.Value = new System.DateTime(2007, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerBegin.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dateTimePickerBegin_MouseMove);
            this.dateTimePickerBegin.ValueChanged += new System.EventHandler(this.dateTimePickerBegin_ValueChanged);
            this.dateTimePickerBegin.Validated += new System.EventHandler(this.dateTimePicker_ValueChanged);
            // 
            // jCheckBoxDay
            // 
            this.jCheckBoxDay.AutoSize = true;
            this.jCheckBoxDay.BackColor = System.Drawing.SystemColors.Control;
            this.jCheckBoxDay.Location = new System.Drawing.Point(11, 18);
            this.jCheckBoxDay.Name = "jCheckBoxDay";
            this.jCheckBoxDay.Size = new System.Drawing.Size(108, 16);
            this.jCheckBoxDay.TabIndex = 0;
            this.jCheckBoxDay.Text = "日线和行情数据";
            this.jCheckBoxDay.UseVisualStyleBackColor = false;
            this.jCheckBoxDay.CheckedChanged += new System.EventHandler(this.jCheckBoxKLineType_CheckedChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage2.Controls.Add(this.jPanelMinute);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(472, 225);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "5分钟数据";
            // 
            // jPanelMinute
            // 
            this.jPanelMinute.BackColor = System.Drawing.Color.Transparent;
            this.jPanelMinute.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jPanelMinute.Controls.Add(this.richTextBox2);
            this.jPanelMinute.Controls.Add(this.stockListControlMinute);
            this.jPanelMinute.Controls.Add(this.jCheckBoxMinuteScope);
            this.jPanelMinute.Controls.Add(this.jLabel3);
            this.jPanelMinute.Controls.Add(this.dateTimePickerEMinute);
            this.jPanelMinute.Controls.Add(this.dateTimePickerBMinute);
            this.jPanelMinute.Controls.Add(this.jCheckBoxMinute);
            this.jPanelMinute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jPanelMinute.Location = new System.Drawing.Point(3, 3);
            this.jPanelMinute.Name = "jPanelMinute";
            this.jPanelMinute.Size = new System.Drawing.Size(462, 215);
            this.jPanelMinute.TabIndex = 1;
            // 
            // richTextBox2
            // 
            this.richTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox2.Location = new System.Drawing.Point(11, 111);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.ReadOnly = true;
            this.richTextBox2.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox2.Size = new System.Drawing.Size(258, 99);
            this.richTextBox2.TabIndex = 7;
            this.richTextBox2.Text = "下载数据覆盖盘上原有数据。所有选股，报表分析和脱机分析等功能需要这些数据，请即时下载补充。\n如果是拨号用户，下载可能耗时较长，请酌情下载。";
            // 
            // stockListControlMinute
            // 
            this.stockListControlMinute.Location = new System.Drawing.Point(291, 5);
            this.stockListControlMinute.Margin = new System.Windows.Forms.Padding(0);
            this.stockListControlMinute.Name = "stockListControlMinute";
            this.stockListControlMinute.Size = new System.Drawing.Size(167, 205);
            this.stockListControlMinute.TabIndex = 6;
            // 
            // jCheckBoxMinuteScope
            // 
            this.jCheckBoxMinuteScope.AutoSize = true;
            this.jCheckBoxMinuteScope.BackColor = System.Drawing.Color.Transparent;
            this.jCheckBoxMinuteScope.Checked = true;
            this.jCheckBoxMinuteScope.CheckState = System.Windows.Forms.CheckState.Checked;
            this.jCheckBoxMinuteScope.Enabled = false;
            this.jCheckBoxMinuteScope.Location = new System.Drawing.Point(11, 88);
            this.jCheckBoxMinuteScope.Name = "jCheckBoxMinuteScope";
            this.jCheckBoxMinuteScope.Size = new System.Drawing.Size(120, 16);
            this.jCheckBoxMinuteScope.TabIndex = 4;
            this.jCheckBoxMinuteScope.Text = "下载所有股票数据";
            this.jCheckBoxMinuteScope.UseVisualStyleBackColor = true;
            this.jCheckBoxMinuteScope.CheckedChanged += new System.EventHandler(this.jCheckBoxScope_CheckedChanged);
            // 
            // jLabel3
            // 
            this.jLabel3.AutoSize = true;
            this.jLabel3.BackColor = System.Drawing.Color.Transparent;
            this.jLabel3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jLabel3.Location = new System.Drawing.Point(125, 53);
            this.jLabel3.Name = "jLabel3";
            this.jLabel3.Size = new System.Drawing.Size(31, 12);
            this.jLabel3.TabIndex = 3;
            this.jLabel3.Text = "——";
            this.jLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dateTimePickerEMinute
            // 
            this.dateTimePickerEMinute.Enabled = false;
            this.dateTimePickerEMinute.Location = new System.Drawing.Point(162, 49);
            this.dateTimePickerEMinute.Name = "dateTimePickerEMinute";
            this.dateTimePickerEMinute.Size = new System.Drawing.Size(107, 21);
            this.dateTimePickerEMinute.TabIndex = 2;
            this.dateTimePickerEMinute.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dateTimePickerEMinute_MouseMove);
            this.dateTimePickerEMinute.ValueChanged += new System.EventHandler(this.dateTimePickerBegin_ValueChanged);
            this.dateTimePickerEMinute.Validated += new System.EventHandler(this.dateTimePicker_ValueChanged);
            // 
            // dateTimePickerBMinute
            // 
            this.dateTimePickerBMinute.Enabled = false;
            this.dateTimePickerBMinute.Location = new System.Drawing.Point(11, 49);
            this.dateTimePickerBMinute.Name = "dateTimePickerBMinute";
            this.dateTimePickerBMinute.Size = new System.Drawing.Size(108, 21);
            this.dateTimePickerBMinute.TabIndex = 1;
            this.dateTimePickerBMinute.Value = new System.DateTime(2008, 1, 1, 14, 27, 0, 0);
            this.dateTimePickerBMinute.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dateTimePickerBMinute_MouseMove);
            this.dateTimePickerBMinute.ValueChanged += new System.EventHandler(this.dateTimePickerBegin_ValueChanged);
            this.dateTimePickerBMinute.Validated += new System.EventHandler(this.dateTimePicker_ValueChanged);
            // 
            // jCheckBoxMinute
            // 
            this.jCheckBoxMinute.AutoSize = true;
            this.jCheckBoxMinute.BackColor = System.Drawing.SystemColors.Control;
            this.jCheckBoxMinute.Location = new System.Drawing.Point(11, 18);
            this.jCheckBoxMinute.Name = "jCheckBoxMinute";
            this.jCheckBoxMinute.Size = new System.Drawing.Size(78, 16);
            this.jCheckBoxMinute.TabIndex = 0;
            this.jCheckBoxMinute.Text = "5分钟数据";
            this.jCheckBoxMinute.UseVisualStyleBackColor = false;
            this.jCheckBoxMinute.CheckedChanged += new System.EventHandler(this.jCheckBoxKLineType_CheckedChanged);
            // 
            // jButtonBegin
            // 
            this.jButtonBegin.BackColor = System.Drawing.SystemColors.Control;
            this.jButtonBegin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jButtonBegin.Location = new System.Drawing.Point(337, 278);
            this.jButtonBegin.Name = "jButtonBegin";
            this.jButtonBegin.Size = new System.Drawing.Size(65, 23);
            this.jButtonBegin.TabIndex = 4;
            this.jButtonBegin.Text = "开始下载";
            this.jButtonBegin.UseVisualStyleBackColor = false;
            this.jButtonBegin.Click += new System.EventHandler(this.jButtonBegin_Click);
            // 
            // jButtonClose
            // 
            this.jButtonClose.BackColor = System.Drawing.SystemColors.Control;
            this.jButtonClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jButtonClose.Location = new System.Drawing.Point(405, 278);
            this.jButtonClose.Name = "jButtonClose";
            this.jButtonClose.Size = new System.Drawing.Size(65, 23);
            this.jButtonClose.TabIndex = 6;
            this.jButtonClose.Text = "关闭";
            this.jButtonClose.UseVisualStyleBackColor = false;
            this.jButtonClose.Click += new System.EventHandler(this.jButtonClose_Click);
            // 
            // kLineProgress
            // 
            this.kLineProgress.BackColor = System.Drawing.SystemColors.Control;
            this.kLineProgress.Cancel = false;
            this.kLineProgress.DayKLineInfo = null;
            this.kLineProgress.IsFinished = false;
            this.kLineProgress.KLineType = DownLoadKlineType.DayKline;
            this.kLineProgress.Location = new System.Drawing.Point(7, 260);
            this.kLineProgress.MinuteKLineInfo = null;
            this.kLineProgress.Name = "kLineProgress";
            this.kLineProgress.Size = new System.Drawing.Size(328, 41);
            this.kLineProgress.TabIndex = 5;
            // 
            // JDataDownLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.jButtonClose);
            this.Controls.Add(this.kLineProgress);
            this.Controls.Add(this.jButtonBegin);
            this.Controls.Add(this.tabControlDownLoad);
            this.Name = "JDataDownLoad";
            this.Size = new System.Drawing.Size(480, 308);
            this.tabControlDownLoad.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.jPanelDay.ResumeLayout(false);
            this.jPanelDay.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.jPanelMinute.ResumeLayout(false);
            this.jPanelMinute.PerformLayout();
            this.ResumeLayout(false);

        }
        private TabControl tabControlDownLoad;
        private TabPage tabPage1;
        private TabPage tabPage2;

        #endregion

        private DateTime defaultBeginTimeDay;
        private DateTime defaultEndTimeDay;
        private DateTime defaultBeginTimeMinute;
        private DateTime defaultEndTimeMinute;
        private DownLoadKlineType kLineType;
        private Panel jPanelDay;
        private RichTextBox richTextBox;
        private StockListControl stockListControlDay;
        private CheckBox jCheckBoxDayScope;
        private Label jLabel1;
        private DateTimePicker dateTimePickerEnd;
        private DateTimePicker dateTimePickerBegin;
        private CheckBox jCheckBoxDay;
        private Panel jPanelMinute;
        private RichTextBox richTextBox2;
        private StockListControl stockListControlMinute;
        private CheckBox jCheckBoxMinuteScope;
        private Label jLabel3;
        private DateTimePicker dateTimePickerEMinute;
        private DateTimePicker dateTimePickerBMinute;
        private CheckBox jCheckBoxMinute;
        
        /// <summary>
        /// 信息文本
        /// </summary>
        private String message = String.Empty;

        /// <summary>
        /// 影响K线下载的属性实体Day
        /// </summary>
        private DownLoadKLineInfo dayKLineInfo = new DownLoadKLineInfo();

        /// <summary>
        /// 影响K线下载的属性实体Minute
        /// </summary>
        private DownLoadKLineInfo minuteKLineInfo = new DownLoadKLineInfo();
        private Button jButtonBegin;
        private KLineProgress kLineProgress;
        private Button jButtonClose;
        private IStockQuote stockQuote = null;
    }
}
