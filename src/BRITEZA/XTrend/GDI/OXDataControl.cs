/*
 * Sets up a chart panel that picks a window of daily bars for the current security and hands it to
 * an embedded diagram control for drawing. The user chooses an end trade date, a bar count, a box
 * size and a sign number in the top panels. Init turns these inputs into the diagram's start date,
 * end date, box size and sign number, and Draw then has the diagram paint with them, so Init has
 * to run first. The recalculate button only raises OnCalculate and leaves the response to
 * subscribers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Globalization;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
    public class OXDataControl : JStyleChart
    {
        /// <summary>
        /// Together with securityId, compared in Init with the current security to decide whether
        /// the box size comes from the bar data or from the text box.
        /// </summary>
        private byte securityExchange = 0;
        private string securityId;

        /// <summary>
        /// The widths are set after InitializeComponent because the panels must exist first; panel1
        /// and the diagram are stretched to the control's current width.
        /// </summary>
        public OXDataControl()
        {
            InitializeComponent();
            panel1.Width = base.Bounds.Width;
            // The description panel takes whatever width the other three panels leave.
            jPanelDescription.Width = panel1.Width - panelButton.Width - panelPrice.Width - panelTime.Width;
            oxDataDiagramControl.Width = base.Bounds.Width;
        }

        /// <summary>
        /// Passing the bar set to the diagram happens first, so a null set still reaches it before
        /// the early return leaves every other diagram setting unchanged.
        /// </summary>
        public void Init()
        {
            oxDataDiagramControl.CurrentKLineData = BRITEZA.XTrend.Common.Custom.Data.SED.CurrentKData.KLineData;
            if (oxDataDiagramControl.CurrentKLineData == null) return;
            // The end day is clamped so it never lies after today.
            if (dateTimePicker.Value > DateTime.Now)
            {
                dateTimePicker.Value = DateTime.Now;
            }
            // Packs the end date as yyyymmdd so it compares directly with TradeDate; 24 July 2008
            // becomes 20080724.
            oxDataDiagramControl.EndKLinePos = dateTimePicker.Value.Year * 10000 + dateTimePicker.Value.Month * 100 + dateTimePicker.Value.Day;
            // The designer caps this control at 65535 and starts it at 100.
            int number = int.Parse(numericUpDownKNumber.Value.ToString());
            oxDataDiagramControl.KNumber = number;
            // The start bar is counted back from the last bar on or before the chosen end date.
            // With 500 bars, the end date on bar 449 and 100 requested, index 349 is used.
            int count = oxDataDiagramControl.CurrentKLineData.Count;
            while (count > 0 && oxDataDiagramControl.CurrentKLineData.Items[count - 1].TradeDate > oxDataDiagramControl.EndKLinePos) count--;
            // Requiring more bars than requested keeps the index at or above zero: with count 101
            // and number 100 the start bar is index 0, and with count 100 the else branch runs.
            if (count > number)
            {
                KLineDataItem dataItem = oxDataDiagramControl.CurrentKLineData.Items[count - number - 1];
                oxDataDiagramControl.StartKLinePos = dataItem.TradeDate;
                labelTimeBegin.Text = oxDataDiagramControl.StartKLinePos.ToString();
                oxDataDiagramControl.PointMessage = String.Empty;
            }
            else
            {
                // StartKLinePos keeps its previous value here, so the range may be stale.
                oxDataDiagramControl.PointMessage = "K线数据不全或者没有K线数据！";
            }
            // Holds the bars between the start and end dates, whose high and low give the box
            // size.
            SiDuKLineData data;
            // The box size is recomputed from the data only when the security differs. Otherwise
            // the typed value is kept.
            if (securityId != BRITEZA.XTrend.Common.Custom.Data.SecurityID || securityExchange != BRITEZA.XTrend.Common.Custom.Data.SecurityExchange)
            {
                data = SetKLineData(oxDataDiagramControl.StartKLinePos, oxDataDiagramControl.EndKLinePos);
                // The box size is one thirty-second of the price range. A high of 12.4 and a low
                // of 10.8 give 1.6 / 32 = 0.05.
                oxDataDiagramControl.OffsetPrice = (data.MaxPrice - data.MinPrice) / 32f;
                if (data != null && oxDataDiagramControl.OffsetPrice > 0)
                {
                    textBoxOffsetPrice.Text = oxDataDiagramControl.OffsetPrice.ToString();
                }
                else
                {
                    float offsetPrice;
                    if (TryParseOffsetPrice(textBoxOffsetPrice.Text, out offsetPrice))
                    {
                        oxDataDiagramControl.OffsetPrice = offsetPrice;
                    }
                }
            }
            else
            {
                // Parsing accepts the current culture or the invariant format; text that is not a number keeps the previous value.
                float offsetPrice;
                if (TryParseOffsetPrice(textBoxOffsetPrice.Text, out offsetPrice))
                {
                    oxDataDiagramControl.OffsetPrice = offsetPrice;
                }
            }
            // Text that is not an integer keeps the previous SignNum; the designer fills the box
            // with 1.
            int signNum;
            if (int.TryParse(textBoxNumber.Text, out signNum))
            {
                oxDataDiagramControl.SignNum = signNum;
            }
        }

        /// <summary>
        /// Tries the current culture first and falls back to the invariant format, so "2.0" still
        /// parses in a culture that uses a comma as decimal mark. On failure both attempts return
        /// false and Init ignores the out value.
        /// </summary>
        private static bool TryParseOffsetPrice(string text, out float value)
        {
            return float.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value)
                || float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// Raised with EventArgs.Empty by the recalculate button; this control does not recompute
        /// anything itself when it fires.
        /// </summary>
        public event EventHandler OnCalculate;
        
        /// <summary>
        /// Draws with whatever dates, box size and sign number the last Init call stored on the
        /// diagram.
        /// </summary>
        public override void Draw()
        {
            oxDataDiagramControl.Draw();
        }

        private void jButtoncalculate_Click(object sender, EventArgs e)
        {
            // With no subscribers the click does nothing.
            if (OnCalculate != null)
            {
                OnCalculate(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Copies the bars dated from startPos to endPos inclusive and records their high/low
        /// extremes. If no bar falls in range, the list is empty and both extremes are 0.
        /// </summary>
        private SiDuKLineData SetKLineData(int startPos, int endPos)
        {
            // Zero in both extremes doubles as the not-yet-seeded marker checked inside the loop.
            float maxPrice = 0;
            float minPrice = 0;
            SiDuKLineData KLineData = new SiDuKLineData();
            SiDuKLineDataItem siDuKLineData;
            foreach (KLineDataItem dataItem in oxDataDiagramControl.CurrentKLineData.Items)
            {
                // The early exit assumes Items are in ascending TradeDate order.
                if (dataItem.TradeDate > endPos) break;
                if (dataItem.TradeDate >= startPos && dataItem.TradeDate <= endPos)
                {
                    // Seeds the extremes from the first bar in range, since starting from 0 would
                    // hold the minimum at 0.
                    if (maxPrice == 0 && minPrice == 0)
                    {
                        maxPrice = dataItem.HighPx;
                        minPrice = dataItem.LastPx;
                    }
                    siDuKLineData = new SiDuKLineDataItem();
                    siDuKLineData.HighPx = dataItem.HighPx;
                    siDuKLineData.LowPx = dataItem.LowPx;
                    siDuKLineData.OpenPx = dataItem.OpenPx;
                    siDuKLineData.ClosePx = dataItem.LastPx;
                    siDuKLineData.TradeData = dataItem.TradeDate;
                    siDuKLineData.TradeTime = dataItem.GetDate();
                    KLineData.Items.Add(siDuKLineData);
                    // Each bar in range widens the extremes using its high and its low.
                    maxPrice = Math.Max(maxPrice, dataItem.HighPx);
                    minPrice = Math.Min(minPrice, dataItem.LowPx);
                }
            }
            KLineData.MaxPrice = maxPrice;
            KLineData.MinPrice = minPrice;
            return KLineData;
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel jPanelDescription;
        private System.Windows.Forms.GroupBox groupBoxDescription;
        private System.Windows.Forms.Panel panelTime;
        private System.Windows.Forms.GroupBox groupBoxTimeEnd;
        private System.Windows.Forms.DateTimePicker dateTimePicker;
        private System.Windows.Forms.GroupBox groupBoxTimeBegin;
        private System.Windows.Forms.Label labelTimeBegin;
        private System.Windows.Forms.Panel panelButton;
        private System.Windows.Forms.Button jButtonClose;
        private System.Windows.Forms.Button jButtoncalculate;
        private System.Windows.Forms.Panel panelPrice;
        private System.Windows.Forms.GroupBox groupBoxOffsetPrice;
        private System.Windows.Forms.NumericUpDown numericUpDownKNumber;
        private System.Windows.Forms.GroupBox groupBoxKNumber;
        private System.Windows.Forms.TextBox textBoxNumber;
        private System.Windows.Forms.GroupBox groupBoxCharNumber;
        private System.Windows.Forms.TextBox textBoxOffsetPrice;
        private OXDataDiagramControl oxDataDiagramControl;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 133-pixel-high strip at the top holds the time, price, button and
        /// description panels, and the diagram sits below it at y 139, anchored on all four sides
        /// so it grows with the control. The default inputs are 100 bars, a box size of 2.0 and a
        /// sign number of 1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OXDataControl));
            this.panel1 = new System.Windows.Forms.Panel();
            this.jPanelDescription = new System.Windows.Forms.Panel();
            this.groupBoxDescription = new System.Windows.Forms.GroupBox();
            this.panelTime = new System.Windows.Forms.Panel();
            this.groupBoxTimeEnd = new System.Windows.Forms.GroupBox();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.groupBoxTimeBegin = new System.Windows.Forms.GroupBox();
            this.labelTimeBegin = new System.Windows.Forms.Label();
            this.panelButton = new System.Windows.Forms.Panel();
            this.jButtonClose = new System.Windows.Forms.Button();
            this.jButtoncalculate = new System.Windows.Forms.Button();
            this.panelPrice = new System.Windows.Forms.Panel();
            this.groupBoxOffsetPrice = new System.Windows.Forms.GroupBox();
            this.numericUpDownKNumber = new System.Windows.Forms.NumericUpDown();
            this.groupBoxKNumber = new System.Windows.Forms.GroupBox();
            this.textBoxNumber = new System.Windows.Forms.TextBox();
            this.groupBoxCharNumber = new System.Windows.Forms.GroupBox();
            this.textBoxOffsetPrice = new System.Windows.Forms.TextBox();
            this.oxDataDiagramControl = new OXDataDiagramControl();
            this.panel1.SuspendLayout();
            this.jPanelDescription.SuspendLayout();
            this.panelTime.SuspendLayout();
            this.groupBoxTimeEnd.SuspendLayout();
            this.groupBoxTimeBegin.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.panelPrice.SuspendLayout();
            this.groupBoxOffsetPrice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownKNumber)).BeginInit();
            this.groupBoxKNumber.SuspendLayout();
            this.groupBoxCharNumber.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.jPanelDescription);
            this.panel1.Controls.Add(this.panelTime);
            this.panel1.Controls.Add(this.panelButton);
            this.panel1.Controls.Add(this.panelPrice);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1106, 133);
            this.panel1.TabIndex = 2;
            // 
            // jPanelDescription
            // 
            this.jPanelDescription.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.jPanelDescription.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.jPanelDescription.Controls.Add(this.groupBoxDescription);
            this.jPanelDescription.Location = new System.Drawing.Point(467, 3);
            this.jPanelDescription.Name = "jPanelDescription";
            this.jPanelDescription.Size = new System.Drawing.Size(385, 100);
            this.jPanelDescription.TabIndex = 4;
            // 
            // groupBoxDescription
            // 
            this.groupBoxDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDescription.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDescription.Name = "groupBoxDescription";
            this.groupBoxDescription.Size = new System.Drawing.Size(381, 96);
            this.groupBoxDescription.TabIndex = 0;
            this.groupBoxDescription.TabStop = false;
            this.groupBoxDescription.Text = "使用说明";
            // 
            // panelTime
            // 
            this.panelTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelTime.Controls.Add(this.groupBoxTimeEnd);
            this.panelTime.Controls.Add(this.groupBoxTimeBegin);
            this.panelTime.Location = new System.Drawing.Point(3, 3);
            this.panelTime.Name = "panelTime";
            this.panelTime.Size = new System.Drawing.Size(160, 100);
            this.panelTime.TabIndex = 1;
            // 
            // groupBoxTimeEnd
            // 
            this.groupBoxTimeEnd.Controls.Add(this.dateTimePicker);
            this.groupBoxTimeEnd.Location = new System.Drawing.Point(4, 49);
            this.groupBoxTimeEnd.Name = "groupBoxTimeEnd";
            this.groupBoxTimeEnd.Size = new System.Drawing.Size(147, 44);
            this.groupBoxTimeEnd.TabIndex = 1;
            this.groupBoxTimeEnd.TabStop = false;
            this.groupBoxTimeEnd.Text = "终止交易日";
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.CustomFormat = "{0}-{1}-{2}";
            this.dateTimePicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePicker.Location = new System.Drawing.Point(3, 17);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.ShowUpDown = true;
            this.dateTimePicker.Size = new System.Drawing.Size(141, 21);
            this.dateTimePicker.TabIndex = 0;
            // 
            // groupBoxTimeBegin
            // 
            this.groupBoxTimeBegin.Controls.Add(this.labelTimeBegin);
            this.groupBoxTimeBegin.Location = new System.Drawing.Point(4, 4);
            this.groupBoxTimeBegin.Name = "groupBoxTimeBegin";
            this.groupBoxTimeBegin.Size = new System.Drawing.Size(147, 33);
            this.groupBoxTimeBegin.TabIndex = 0;
            this.groupBoxTimeBegin.TabStop = false;
            this.groupBoxTimeBegin.Text = "起始交易日";
            // 
            // labelTimeBegin
            // 
            this.labelTimeBegin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTimeBegin.Location = new System.Drawing.Point(3, 17);
            this.labelTimeBegin.Name = "labelTimeBegin";
            this.labelTimeBegin.Size = new System.Drawing.Size(141, 13);
            this.labelTimeBegin.TabIndex = 1;
            this.labelTimeBegin.Text = "2008-7-24";
            this.labelTimeBegin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelButton
            // 
            this.panelButton.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelButton.Controls.Add(this.jButtonClose);
            this.panelButton.Controls.Add(this.jButtoncalculate);
            this.panelButton.Location = new System.Drawing.Point(365, 3);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(98, 100);
            this.panelButton.TabIndex = 3;
            // 
            // jButtonClose
            // 
            this.jButtonClose.Location = new System.Drawing.Point(10, 61);
            this.jButtonClose.Name = "jButtonClose";
            this.jButtonClose.Size = new System.Drawing.Size(75, 23);
            this.jButtonClose.TabIndex = 1;
            this.jButtonClose.Text = "关闭";
            this.jButtonClose.UseVisualStyleBackColor = true;
            // 
            // jButtoncalculate
            // 
            this.jButtoncalculate.Location = new System.Drawing.Point(10, 19);
            this.jButtoncalculate.Name = "jButtoncalculate";
            this.jButtoncalculate.Size = new System.Drawing.Size(75, 23);
            this.jButtoncalculate.TabIndex = 0;
            this.jButtoncalculate.Text = "重新计算";
            this.jButtoncalculate.UseVisualStyleBackColor = true;
            this.jButtoncalculate.Click += new System.EventHandler(this.jButtoncalculate_Click);
            // 
            // panelPrice
            // 
            this.panelPrice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelPrice.Controls.Add(this.groupBoxOffsetPrice);
            this.panelPrice.Controls.Add(this.groupBoxKNumber);
            this.panelPrice.Controls.Add(this.groupBoxCharNumber);
            this.panelPrice.Location = new System.Drawing.Point(169, 3);
            this.panelPrice.Name = "panelPrice";
            this.panelPrice.Size = new System.Drawing.Size(193, 100);
            this.panelPrice.TabIndex = 2;
            // 
            // groupBoxOffsetPrice
            // 
            this.groupBoxOffsetPrice.Controls.Add(this.numericUpDownKNumber);
            this.groupBoxOffsetPrice.Location = new System.Drawing.Point(4, 53);
            this.groupBoxOffsetPrice.Name = "groupBoxOffsetPrice";
            this.groupBoxOffsetPrice.Size = new System.Drawing.Size(179, 39);
            this.groupBoxOffsetPrice.TabIndex = 2;
            this.groupBoxOffsetPrice.TabStop = false;
            this.groupBoxOffsetPrice.Text = "K线个数";
            // 
            // numericUpDownKNumber
            // 
            this.numericUpDownKNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericUpDownKNumber.Location = new System.Drawing.Point(3, 17);
            this.numericUpDownKNumber.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownKNumber.Name = "numericUpDownKNumber";
            this.numericUpDownKNumber.Size = new System.Drawing.Size(173, 21);
            this.numericUpDownKNumber.TabIndex = 0;
            this.numericUpDownKNumber.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // groupBoxKNumber
            // 
            this.groupBoxKNumber.Controls.Add(this.textBoxNumber);
            this.groupBoxKNumber.Location = new System.Drawing.Point(97, 4);
            this.groupBoxKNumber.Name = "groupBoxKNumber";
            this.groupBoxKNumber.Size = new System.Drawing.Size(89, 43);
            this.groupBoxKNumber.TabIndex = 1;
            this.groupBoxKNumber.TabStop = false;
            this.groupBoxKNumber.Text = "阻力格";
            // 
            // textBoxNumber
            // 
            this.textBoxNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxNumber.Location = new System.Drawing.Point(3, 17);
            this.textBoxNumber.Name = "textBoxNumber";
            this.textBoxNumber.Size = new System.Drawing.Size(83, 21);
            this.textBoxNumber.TabIndex = 0;
            this.textBoxNumber.Text = "1";
            // 
            // groupBoxCharNumber
            // 
            this.groupBoxCharNumber.Controls.Add(this.textBoxOffsetPrice);
            this.groupBoxCharNumber.Location = new System.Drawing.Point(4, 4);
            this.groupBoxCharNumber.Name = "groupBoxCharNumber";
            this.groupBoxCharNumber.Size = new System.Drawing.Size(78, 43);
            this.groupBoxCharNumber.TabIndex = 0;
            this.groupBoxCharNumber.TabStop = false;
            this.groupBoxCharNumber.Text = "格值";
            // 
            // textBoxOffsetPrice
            // 
            this.textBoxOffsetPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxOffsetPrice.Location = new System.Drawing.Point(3, 17);
            this.textBoxOffsetPrice.Name = "textBoxOffsetPrice";
            this.textBoxOffsetPrice.Size = new System.Drawing.Size(72, 21);
            this.textBoxOffsetPrice.TabIndex = 0;
            this.textBoxOffsetPrice.Text = "2.0";
            // 
            // oxDataDiagramControl
            // 
            this.oxDataDiagramControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oxDataDiagramControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.oxDataDiagramControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("oxDataDiagramControl.BackgroundImage")));
            this.oxDataDiagramControl.CurrentKLineData = null;
            this.oxDataDiagramControl.EndKLinePos = 0;
            this.oxDataDiagramControl.KNumber = 0;
            this.oxDataDiagramControl.Location = new System.Drawing.Point(3, 139);
            this.oxDataDiagramControl.Name = "oxDataDiagramControl";
            this.oxDataDiagramControl.OffsetPrice = 0F;
            this.oxDataDiagramControl.PointMessage = "";
            this.oxDataDiagramControl.SignNum = 0;
            this.oxDataDiagramControl.Size = new System.Drawing.Size(1103, 200);
            this.oxDataDiagramControl.StartKLinePos = 0;
            this.oxDataDiagramControl.TabIndex = 3;
            // 
            // OXDataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.oxDataDiagramControl);
            this.Controls.Add(this.panel1);
            this.Name = "OXDataControl";
            this.Size = new System.Drawing.Size(1138, 352);
            this.panel1.ResumeLayout(false);
            this.jPanelDescription.ResumeLayout(false);
            this.panelTime.ResumeLayout(false);
            this.groupBoxTimeEnd.ResumeLayout(false);
            this.groupBoxTimeBegin.ResumeLayout(false);
            this.panelButton.ResumeLayout(false);
            this.panelPrice.ResumeLayout(false);
            this.groupBoxOffsetPrice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownKNumber)).EndInit();
            this.groupBoxKNumber.ResumeLayout(false);
            this.groupBoxKNumber.PerformLayout();
            this.groupBoxCharNumber.ResumeLayout(false);
            this.groupBoxCharNumber.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
