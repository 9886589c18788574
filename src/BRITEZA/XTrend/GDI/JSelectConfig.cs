/*
 * Lets the user choose which plates to screen and a date range, and saves the choice to Scopes.xml
 * when confirmed. Init reads the plate list, the saved selection, the begin date and the result
 * flag, then builds one checkbox per plate. The picker handlers keep beginTime and endTime in step
 * with the pickers, and the Validated and MouseLeave paths undo any range that ends in the future
 * or runs backwards. Confirm gathers the ticked boxes into selectCks and rewrites Scopes.xml from
 * scratch. It uses the tracked dates and the flag and stockName pair, and closes the dialog only
 * when the write succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using System.Collections;
using System.Xml;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.GDI;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// Dialog that picks the sectors and date range to screen. Confirm writes them to Scopes.xml in
    /// the working directory.
    /// </summary>
    public class JSelectConfig:FrmDialog
    {
        #region 私有字段
        /// <summary>
        /// Saved by Confirm as BeginDate and EndDate. Init and the two picker handlers are the only
        /// places that assign them.
        /// </summary>
        private DateTime beginTime;
        private DateTime endTime;
        /// <summary>
        /// The restore point for an invalid range. Init sets these once, and nothing changes them
        /// afterwards.
        /// </summary>
        private DateTime defaultBegin;
        private DateTime defaultEnd;
        private Button jButtonCancel;
        private Button jButtonConfirm;
        private Panel jPanel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label jLabel2;
        private Label jLabel1;
        private DateTimePicker dateTimePickerEnd;
        private DateTimePicker dateTimePickerBegin;
        private Label jLabelPlate;
        private Button jButtonPlate;
        #endregion

        #region 构造函数
        public JSelectConfig()
            : base()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it sets the pickers and fills
            // flowLayoutPanel1.
            Init();
        }
        #endregion
        #region 重写的方法
        /// <summary>
        /// 重写键盘事件
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 初始化方法
        /// </summary>
        private void Init()
        {
            // The plate list fixes how many checkboxes there are and their order. The saved scopes
            // only decide which boxes start ticked.
            List<string> instrumentPlates = InstrumentTypeManager.ReadScopePlates();
            // Entries are removed as they match in the loop below, so a saved name that matches no
            // plate stays in this list and ticks nothing.
            IList<string> instrumentCheckedBoxs = SelectStockManager.ReadSelectScopes("Scopes.xml");
            // Only the begin date is loaded from the file; the end picker keeps the value it
            // already has.
            int[] dates = SelectStockManager.ReadSelectDate("Scopes.xml");
            // Setting Value raises ValueChanged, which reaches only the tracking handler and not
            // the validating one, so a loaded date is not range-checked here.
            dateTimePickerBegin.Value = Convert.ToDateTime(dates[0].Convert("-"));
            // Captured after loading; dateTimePicker_ValueChanged rolls both pickers back to these
            // on an invalid range.
            defaultBegin = dateTimePickerBegin.Value;
            defaultEnd = dateTimePickerEnd.Value;
            // These are the values Confirm saves; the ValueChanged handlers keep them in step with
            // the pickers.
            beginTime = dateTimePickerBegin.Value;
            endTime = dateTimePickerEnd.Value;
            // The flag decides which of the two label texts is shown. The plate name is read only
            // when the flag is set.
            if (SelectStockManager.ReadResultFlag("Scopes.xml"))
            {
                string plateName = SelectStockManager.ReadResultPlate("Scopes.xml");
                jLabelPlate.Text = string.Empty;
                // The label shows the fixed prefix, a space, then the plate name. For a plate
                // named A it ends in ": A".
                jLabelPlate.Text = string.Format("{0} {1}", "所选加入板块为:", plateName);
            }
            else
            {
                jLabelPlate.Text = string.Empty;
                jLabelPlate.Text = "选股未加入任何板块";
            }
            // One checkbox per plate, in the order ReadScopePlates returns them.
            cks = new CheckBox[instrumentPlates.Count];
            for (int i = 0; i < cks.Length; i++)
            {
                cks[i] = new CheckBox();
                cks[i].Text = instrumentPlates[i];
                foreach (string item in instrumentCheckedBoxs)
                {
                    if (item == instrumentPlates[i])
                    {
                        cks[i].Checked = true;
                        // Break right after Remove, so the list is not enumerated further once it
                        // has changed. Each saved name checks at most one box; a duplicated plate
                        // name is matched only by its first checkbox.
                        instrumentCheckedBoxs.Remove(item);
                        break;
                    }
                }
            }
            // The boxes are added in one batch after all of them are built. TopDown flow stacks
            // them in a single column, and AutoScroll lets a long list scroll.
            flowLayoutPanel1.Controls.AddRange(cks);
        }
        #endregion

        #region 事件处理函数
        /// <summary>
        /// 确认的响应函数
        /// </summary>
        private void jButtonConfirm_Click(object sender, EventArgs e)
        {
            MarketOverview instrumentType = BRITEZA.XTrend.Common.Custom.Data.SED.MarketOverview;
            // This reset and save run before the selection check, so they take effect even when
            // the warning keeps the dialog open.
            CustomConfig.DownLoadKlineFinishFlag = "0";
            CustomConfig.DownLoadKlineDateTime = 0;
            Config.Save();
            // Rebuilt on every click, so a box unticked since an earlier click is not carried
            // over.
            selectCks = new List<string>();
            foreach (CheckBox item in cks)
            {
                if (item.Checked)
                {
                    selectCks.Add(item.Text);
                }
            }
            // With nothing checked, nothing is written, a warning is shown and the dialog stays
            // open.
            if (selectCks.Count != 0)
            {
                // The document has one root element, Scopes. It holds one Scope per ticked plate
                // in checkbox order, then BeginDate, EndDate, ResultFlag and, when the flag is
                // set, ResultPlate.
                XmlDocument doc = new XmlDocument();
                try
                {
                    #region selectCks

                    /*将前面读取到的信息写入到配置文件中*/
                    //写XML头
                    XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", null, null);
                    doc.AppendChild(dec);
                    //创建节点
                    XmlElement selectCenter = doc.CreateElement("Scopes");
                    doc.AppendChild(selectCenter);

                    for (int i = 0; i < selectCks.Count; i++)
                    {
                        XmlElement isSelect = doc.CreateElement("Scope");
                        isSelect.InnerText = selectCks[i];
                        selectCenter.AppendChild(isSelect);
                    }

                    #endregion
                    #region Date
                    // Dates are stored as yyyyMMdd integers, e.g. 2007-01-01 gives 2007*10000 +
                    // 1*100 + 1 = 20070101.
                    int begin = beginTime.Year * 10000 + beginTime.Month * 100 + beginTime.Day;
                    // Month is at most 12 and day at most 31, so integer order matches date order.
                    // For example, 20071231 is less than 20080101.
                    int end = endTime.Year * 10000 + endTime.Month * 100 + endTime.Day;
                    XmlElement beginDate = doc.CreateElement("BeginDate");
                    beginDate.InnerText = begin.ToString();
                    selectCenter.AppendChild(beginDate);
                    XmlElement endDate = doc.CreateElement("EndDate");
                    endDate.InnerText = end.ToString();
                    selectCenter.AppendChild(endDate);
                    #endregion

                    #region Flag
                    XmlElement flag = doc.CreateElement("ResultFlag");
                    // ResultPlate is written only when flag is set. Clearing flag afterwards means
                    // the next confirm writes "0" unless it is set again.
                    flag.InnerText = (this.flag ? "1" : "0");
                    selectCenter.AppendChild(flag);
                    if (this.flag)
                    {
                        XmlElement stockname = doc.CreateElement("ResultPlate");
                        stockname.InnerText = stockName;
                        selectCenter.AppendChild(stockname);
                        this.flag = false;
                    }
                    #endregion
                    // Overwrites the whole file. A null encoding makes XmlTextWriter write UTF-8.
                    XmlTextWriter txtWriter = new XmlTextWriter("Scopes.xml", null);
                    txtWriter.Formatting = Formatting.Indented;
                    doc.WriteContentTo(txtWriter);
                    txtWriter.Close();
                }
                catch (Exception ex)
                {
                    // Any failure while building or writing the document leaves the handler here.
                    // The Close call below is skipped, so the dialog stays open.
                    throw ex;
                }
                finally
                {
                    doc = null;
                }
            }
            else
            {
                // The caption comes from the resource key Title, while the message text is fixed.
                MessageBox.Show("请选择选股范围", Resx.GetObject<string>("Title"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Reached only after the file was written.
            this.Close();
        }
        /// <summary>
        /// 取消的响应函数
        /// </summary>
        private void jButtonCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing Scopes.xml or calling Config.Save, so edits made in the
            // dialog are dropped.
            this.Close();
        }

        private void flowLayoutPanel1_Scroll(object sender, ScrollEventArgs e)
        {
            // Forces a full repaint of the checkbox list on each scroll event, so the boxes draw
            // at their new positions.
            flowLayoutPanel1.Refresh();
        }

        /// <summary>
        /// Runs on Validated and MouseLeave. It rejects any date after now and a begin after end,
        /// then restores both pickers to the values captured in Init. Comparisons use the full
        /// DateTime, time of day included.
        /// </summary>
        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            // The sender is always one of the two pickers, since only their Validated and
            // MouseLeave wiring reaches this method.
            DateTimePicker dtPicker = (DateTimePicker)sender;
            // Dispatches on the control Name, so renaming a picker silently stops its value being
            // tracked.
            switch (dtPicker.Name)
            {
                case "dateTimePickerBegin":
                    beginTime = dateTimePickerBegin.Value;
                    break;
                case "dateTimePickerEnd":
                    endTime = dateTimePickerEnd.Value;
                    break;
            }
            // For example, begin 2008-05-01 with end 2008-04-01 fails the third test, and both
            // pickers go back to the Init values even if only one was edited.
            if (beginTime > DateTime.Now || endTime > DateTime.Now || beginTime > endTime)
            {
                beginTime = defaultBegin;
                endTime = defaultEnd;
                // Setting Value raises ValueChanged again, which re-syncs beginTime and endTime.
                dateTimePickerBegin.Value = defaultBegin;
                dateTimePickerEnd.Value = defaultEnd;
                // No recursion happens, because restoring the pickers raises only the tracking
                // handler and not this one. The message shows once per failed check.
                MessageBox.Show("日期选取不合理", "选择下载日期", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Checks again when the mouse leaves, so a pick is validated without waiting for focus to
        /// move.
        /// </summary>
        private void dateTimePickerBegin_MouseLeave(object sender, EventArgs e)
        {
            dateTimePicker_ValueChanged(sender, e);
        }

        private void dateTimePickerEnd_MouseLeave(object sender, EventArgs e)
        {
            // Same as the begin picker. It validates both dates, not just the end date.
            dateTimePicker_ValueChanged(sender, e);
        }

        /// <summary>
        /// Wired to both pickers. It only tracks values and never validates, so an invalid range
        /// can stand until Validated or MouseLeave fires.
        /// </summary>
        private void dateTimePickerBegin_ValueChanged(object sender, EventArgs e)
        {
            // This is the same name switch as in dateTimePicker_ValueChanged, so a renamed picker
            // must be updated in both methods.
            DateTimePicker dtPicker = (DateTimePicker)sender;
            switch (dtPicker.Name)
            {
                case "dateTimePickerBegin":
                    beginTime = dateTimePickerBegin.Value;
                    break;
                case "dateTimePickerEnd":
                    endTime = dateTimePickerEnd.Value;
                    break;
            }
        }

        private void jButtonPlate_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 组件设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and positions the controls and wires every event handler above. The Name strings
        /// set here are the ones the date handlers switch on. The begin picker's value of
        /// 2007-01-01 is replaced when Init loads the saved date.
        /// </summary>
        private void InitializeComponent()
        {
            this.jButtonConfirm = new System.Windows.Forms.Button();
            this.jButtonCancel = new System.Windows.Forms.Button();
            this.jPanel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.dateTimePickerBegin = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.jLabel1 = new System.Windows.Forms.Label();
            this.jLabel2 = new System.Windows.Forms.Label();
            this.jLabelPlate = new System.Windows.Forms.Label();
            this.jButtonPlate = new System.Windows.Forms.Button();
            this.jPanel1.SuspendLayout();
            this.SuspendLayout();
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.jButtonPlate);
            this.Controls.Add(this.jLabelPlate);
            this.Controls.Add(this.jLabel2);
            this.Controls.Add(this.jLabel1);
            this.Controls.Add(this.dateTimePickerEnd);
            this.Controls.Add(this.dateTimePickerBegin);
            this.Controls.Add(this.jPanel1);
            this.Controls.Add(this.jButtonCancel);
            this.Controls.Add(this.jButtonConfirm);
            this.Location = new System.Drawing.Point(6, 28);
            this.Size = new System.Drawing.Size(321, 270);
            // 
            // jButtonConfirm
            // 
            this.jButtonConfirm.BackColor = System.Drawing.Color.Transparent;
            this.jButtonConfirm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jButtonConfirm.Location = new System.Drawing.Point(237, 208);
            this.jButtonConfirm.Name = "jButtonConfirm";
            this.jButtonConfirm.Size = new System.Drawing.Size(75, 23);
            this.jButtonConfirm.TabIndex = 1;
            this.jButtonConfirm.Text = "确定";
            this.jButtonConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.jButtonConfirm.Click+=new EventHandler(jButtonConfirm_Click);
            // 
            // jButtonCancel
            // 
            this.jButtonCancel.BackColor = System.Drawing.Color.Transparent;
            this.jButtonCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jButtonCancel.Location = new System.Drawing.Point(237, 240);
            this.jButtonCancel.Name = "jButtonCancel";
            this.jButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.jButtonCancel.TabIndex = 2;
            this.jButtonCancel.Text = "取消";
            this.jButtonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.jButtonCancel.Click += new EventHandler(jButtonCancel_Click);
            // 
            // jPanel1
            // 
            this.jPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                |System.Windows.Forms.AnchorStyles.Right)));
            this.jPanel1.BackColor = System.Drawing.Color.Transparent;
            this.jPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jPanel1.Controls.Add(this.flowLayoutPanel1);
            this.jPanel1.Location = new System.Drawing.Point(0, 1);
            this.jPanel1.Name = "jPanel1";
            this.jPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.jPanel1.Size = new System.Drawing.Size(318, 170);
            this.jPanel1.TabIndex = 3;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(310, 162);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.Scroll += new ScrollEventHandler(flowLayoutPanel1_Scroll);
            // 
            // dateTimePickerBegin
            // 
            this.dateTimePickerBegin.Location = new System.Drawing.Point(74, 208);
            this.dateTimePickerBegin.Name = "dateTimePickerBegin";
            this.dateTimePickerBegin.Size = new System.Drawing.Size(157, 21);
            this.dateTimePickerBegin.TabIndex = 4;
            this.dateTimePickerBegin.Value = new System.DateTime(2007, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerBegin.MouseLeave += new EventHandler(dateTimePickerBegin_MouseLeave);
            this.dateTimePickerBegin.ValueChanged += new EventHandler(dateTimePickerBegin_ValueChanged);
            this.dateTimePickerBegin.Validated += new EventHandler(dateTimePicker_ValueChanged);
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.Location = new System.Drawing.Point(74, 241);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(157, 21);
            this.dateTimePickerEnd.TabIndex = 5;
            this.dateTimePickerEnd.MouseLeave += new EventHandler(dateTimePickerEnd_MouseLeave);
            this.dateTimePickerEnd.ValueChanged += new EventHandler(dateTimePickerBegin_ValueChanged);
            this.dateTimePickerEnd.Validated += new EventHandler(dateTimePicker_ValueChanged);
            // 
            // jLabel1
            // 
            this.jLabel1.AutoSize = true;
            this.jLabel1.BackColor = System.Drawing.Color.Transparent;
            this.jLabel1.Location = new System.Drawing.Point(3, 214);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new System.Drawing.Size(65, 12);
            this.jLabel1.TabIndex = 6;
            this.jLabel1.Text = "起始日期：";
            this.jLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // jLabel2
            // 
            this.jLabel2.AutoSize = true;
            this.jLabel2.BackColor = System.Drawing.Color.Transparent;
            this.jLabel2.Location = new System.Drawing.Point(3, 246);
            this.jLabel2.Name = "jLabel2";
            this.jLabel2.Size = new System.Drawing.Size(65, 12);
            this.jLabel2.TabIndex = 7;
            this.jLabel2.Text = "终止日期：";
            this.jLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // jLabelPlate
            // 
            this.jLabelPlate.AutoSize = true;
            this.jLabelPlate.BackColor = System.Drawing.Color.Transparent;
            this.jLabelPlate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jLabelPlate.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.jLabelPlate.Location = new System.Drawing.Point(3, 187);
            this.jLabelPlate.Name = "jLabelPlate";
            this.jLabelPlate.Size = new System.Drawing.Size(161, 12);
            this.jLabelPlate.TabIndex = 8;
            this.jLabelPlate.Text = "单击选择选股要加的入板块";
            this.jLabelPlate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // jButtonPlate
            // 
            this.jButtonPlate.BackColor = System.Drawing.Color.Transparent;
            this.jButtonPlate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jButtonPlate.Location = new System.Drawing.Point(237, 182);
            this.jButtonPlate.Name = "jButtonPlate";
            this.jButtonPlate.Size = new System.Drawing.Size(75, 23);
            this.jButtonPlate.TabIndex = 9;
            this.jButtonPlate.Text = "选股入板块";
            this.jButtonPlate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.jButtonPlate.Click+=new EventHandler(jButtonPlate_Click);
            // 
            // JSelectConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 302);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(330, 302);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(330, 302);
            this.Name = "JSelectConfig";
            this.Text = "选股设置";

            this.jPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Filled once in Init; Confirm reads Checked from these.
        /// </summary>
        private CheckBox[] cks = null;
        /// <summary>
        /// Text of each ticked box, in checkbox order, gathered by Confirm and written as Scope
        /// elements.
        /// </summary>
        private List<string> selectCks = null;
        /// <summary>
        /// stockName is written as ResultPlate only while flag is true.
        /// </summary>
        private string stockName = string.Empty;
        private bool flag = false;
        private System.ComponentModel.IContainer components = null;
    }
}
