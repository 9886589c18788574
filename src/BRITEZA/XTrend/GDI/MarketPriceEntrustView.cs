/*
 * Wraps MarketPriceEntrustBase as the chart's Diagram and adds a right-docked vertical scroll bar.
 * Keyboard, mouse, wheel and scroll-bar input become changes to the diagram's StartIndex and
 * CurrentIndex, followed by Draw. Rows arrive through AddData, which replaces the diagram's list.
 * The diagram's DataChanged, raised after new data and at the end of every paint, drives
 * Diagram_DataChanged. That handler sizes the bar so its Value matches StartIndex over 0..Count -
 * MaxRowNum, and it keeps the view on the newest rows when the last one was already showing.
 */
using BRITEZA.XTrend.Data;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;
    public class MarketPriceEntrustView : JStyleChart<MarketPriceEntrustBase>
    {
        private BRITEZA.XTrend.Controls.JVScrollBar jvScrollBar1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Row count seen at the previous DataChanged, used to tell whether rows were added since
        /// then.
        /// </summary>
        private int preCount = 0;
        private Byte securityexchange = Const.ExchangeOfSHA;//证券类型，上证或深证
        private string securityID = "";//证券代码
        public MarketPriceEntrustView()
        {
            InitializeComponent();
            // Subscribed once here; the handler runs both when data is replaced and after each
            // paint of the diagram.
            this.Diagram.DataChanged += new EventHandler(Diagram_DataChanged);
        }
        public Byte SecurityExchange
        {
            get { return securityexchange; }
            set { securityexchange = value; } 
        }
        public string SecurityID
        {
            get
            {
                return securityID;
            }
            set
            {
                securityID = value;
            }
        }
        /// <summary>
        /// true maps to the diagram flag "买" and false to "卖". Reading returns true only for "买",
        /// so an unset flag reads as false.
        /// </summary>
        public bool SalesFlag
        {
            get { return this.Diagram.SalesFlag=="买"; }
            set {
                
                    this.Diagram.SalesFlag = value?"买":"卖";
                
            }
        }
        public DeleDetailInPriceItem SelectedItem
        {
            get { return this.Diagram.SelectedItem; }
        }
        
       /// <summary>
       /// Set by a left click inside the rows and cleared by a left click outside them.
       /// </summary>
       private bool isSelectedItem = false;
        public bool IsSelectedItem
        {
            get
            {
                return this.isSelectedItem;
            }
        }
        public override void Draw()
        {
            base.Draw();
        }
        private void Diagram_DataChanged(object sender, EventArgs e)
        {
            // Maximum is updated only when the list is longer than the window.
            if (this.Diagram.Count - this.Diagram.MaxRowNum > 0)
            {
                this.jvScrollBar1.Maximum = this.Diagram.Count - this.Diagram.MaxRowNum;
            }
            // Hidden only when the window is strictly larger than the list; a list that exactly
            // fills the window still shows the bar.
            if (this.Diagram.MaxRowNum > this.Diagram.Count)
            {
                this.jvScrollBar1.Visible = false;
            }
            else
            {
                this.jvScrollBar1.Visible = true;
            }
            if (this.Diagram.StartIndex == 0)
            {
                this.jvScrollBar1.Value = 0;
            }
            else
            {
                // Maximum - (Count - EndIndex - 1) equals EndIndex - MaxRowNum + 1, which is
                // StartIndex when the window is full. With Count 25, MaxRowNum 10 and EndIndex 20,
                // the value is 15 - 4 = 11.
                this.jvScrollBar1.Value = this.jvScrollBar1.Maximum - (this.Diagram.Count - this.Diagram.EndIndex - 1);
            }
            // If the count changed while the last visible row was the last row before the change,
            // the view follows the newest rows. For example, preCount 20, Count 25, MaxRowNum 10
            // and StartIndex 10 give StartIndex min(15, 15) = 15 and CurrentIndex 24.
            if (this.Diagram.Count != this.preCount && this.Diagram.EndIndex == this.preCount - 1)
            {
                this.Diagram.StartIndex = Math.Max(0, Math.Min(this.Diagram.StartIndex + this.Diagram.Count - this.preCount, this.Diagram.Count - this.Diagram.MaxRowNum));
                this.Diagram.CurrentIndex = Math.Min(this.Diagram.StartIndex + this.Diagram.MaxRowNum - 1, this.Diagram.Count - 1);
            }
            // Updated last, after the check above has compared against the old count.
            this.preCount = this.Diagram.Count;
        }
        /// <summary>
        /// Applies the bar position only when scrolling is possible and the value is a valid start,
        /// then repaints.
        /// </summary>
        private void jvScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            if (this.Diagram.MaxRowNum < this.Diagram.Count && this.jvScrollBar1.Value >= 0 && this.jvScrollBar1.Value <= this.Diagram.Count - this.Diagram.MaxRowNum)
            {
                this.Diagram.StartIndex = this.jvScrollBar1.Value;
                this.Draw();
            }
        }
        public void ClearData()
        {
            this.Diagram.ClearData();
        }
        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            // Down moves the cursor one row, clamped to the last row; stepping past EndIndex
            // scrolls the bar and the window by one.
            if (e.KeyCode == Keys.Down)
            {
                this.Diagram.CurrentIndex++;
                if (this.Diagram.CurrentIndex > this.Diagram.Count - 1)
                {
                    this.Diagram.CurrentIndex = this.Diagram.Count - 1;
                }
                if (this.Diagram.CurrentIndex > this.Diagram.EndIndex)
                {
                    this.jvScrollBar1.Value++;
                    this.Diagram.StartIndex = this.jvScrollBar1.Value;
                }
                this.Draw();
            }
            // Up mirrors Down: it is clamped at row 0 and scrolls up when the cursor passes
            // StartIndex.
            if (e.KeyCode == Keys.Up)
            {
                this.Diagram.CurrentIndex--;
                if (this.Diagram.CurrentIndex < 0)
                {
                    this.Diagram.CurrentIndex = 0;
                }
                if (this.Diagram.CurrentIndex < this.Diagram.StartIndex)
                {
                    this.jvScrollBar1.Value--;
                    this.Diagram.StartIndex = this.jvScrollBar1.Value;
                }
                this.Draw();
            }
            // Home, End and the page keys change only the diagram indices; the scroll bar catches
            // up in Diagram_DataChanged when the diagram next paints.
            if (e.KeyCode == Keys.Home)
            {
                this.Diagram.CurrentIndex = 0;
                this.Diagram.StartIndex = 0;
                this.Draw();
            }
            if (e.KeyCode == Keys.End)
            {
                // End does nothing when the list fits in one window; otherwise it shows the last
                // page with the cursor on the last row.
                if (this.Diagram.Count > this.Diagram.MaxRowNum)
                {
                    this.Diagram.StartIndex = this.Diagram.Count - this.Diagram.MaxRowNum;
                    this.Diagram.CurrentIndex = this.Diagram.StartIndex + this.Diagram.MaxRowNum - 1;
                    this.Draw();
                }
            }
            if (e.KeyCode == Keys.PageUp)
            {
                // Moves back one window, clamped at 0, and puts the cursor on the new first row.
                if (this.Diagram.StartIndex != 0)
                {
                    this.Diagram.StartIndex -= this.Diagram.MaxRowNum;
                    if (this.Diagram.StartIndex < 0)
                    {
                        this.Diagram.StartIndex = 0;
                    }
                    this.Diagram.CurrentIndex = this.Diagram.StartIndex;
                    this.Draw();
                }
            }
            if (e.KeyCode == Keys.PageDown)
            {
                // The window moves only if the last row is not yet visible. The cursor then goes
                // to the last visible row, or to the final row once the window reaches within one
                // row of the end. With Count 25 and MaxRowNum 10, the window goes from 0 to 10
                // with cursor 19, then to 15 (clamped) with cursor 24.
                if (this.Diagram.Count > this.Diagram.MaxRowNum && this.Diagram.EndIndex != this.Diagram.Count - 1)
                {
                    this.Diagram.StartIndex += this.Diagram.MaxRowNum;
                    if (this.Diagram.StartIndex > this.Diagram.Count - this.Diagram.MaxRowNum)
                    {
                        this.Diagram.StartIndex = this.Diagram.Count - this.Diagram.MaxRowNum;
                    }
                }
                this.Diagram.CurrentIndex = this.Diagram.StartIndex + this.Diagram.MaxRowNum >= this.Diagram.Count - 1 ? this.Diagram.Count - 1 : this.Diagram.StartIndex + this.Diagram.MaxRowNum - 1;
                this.Draw();
            }
        }
        protected override void OnMouseClick(System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The hit area starts just below the header and spans only the visible rows, so
                // clicks on empty space under a short list miss. A hit picks the slot by
                // truncating (Y - TitleHeight) / RowHeight; with TitleHeight 50 and RowHeight 20,
                // Y 95 gives slot 2.
                int i = this.Diagram.EndIndex - this.Diagram.StartIndex + 1;
                RectangleF bounds = new RectangleF(0, 0 + this.Diagram.TitleHeight, (float)this.Bounds.Width, i * this.Diagram.RowHeight);
                if (bounds.Contains(new PointF((float)e.X, (float)e.Y)))
                {
                    int index = (int)((e.Y - this.Diagram.TitleHeight) / this.Diagram.RowHeight);
                    this.Diagram.CurrentIndex = this.Diagram.StartIndex + index;
                    this.isSelectedItem = true;
                    this.Draw();
                }
                else
                {
                    this.isSelectedItem = false;
                }
            }
        }
        protected override void OnMouseDoubleClick(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Button == MouseButtons.Left)
            {
                int i = this.Diagram.EndIndex - this.Diagram.StartIndex + 1;
                RectangleF bounds = new RectangleF(0, 0 + this.Diagram.TitleHeight, (float)this.Bounds.Width, i * this.Diagram.RowHeight);
                if (bounds.Contains(new PointF((float)e.X, (float)e.Y)))
                {
                    // A double click on a row toggles the diagram's price-board flag; outside the
                    // rows it calls ClearSelectedItem instead.
                    this.Diagram.IsShowPriceBoard = !this.Diagram.IsShowPriceBoard;
                    this.Draw();
                }
                else
                {
                    this.Diagram.ClearSelectedItem();
                }
            }
        }
        protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
        {
            // Each wheel event moves the window one row whatever the size of Delta. A negative
            // Delta scrolls down until StartIndex reaches Count - MaxRowNum, and a positive one
            // scrolls up until 0.
            if (e.Delta < 0 && this.jvScrollBar1.Value < this.Diagram.Count - this.Diagram.MaxRowNum)
            {
                this.jvScrollBar1.Value = this.jvScrollBar1.Value + 1;
                this.Diagram.StartIndex = this.jvScrollBar1.Value;
                this.Draw();
            }
            if (e.Delta > 0 && this.jvScrollBar1.Value > 0)
            {
                this.jvScrollBar1.Value = this.jvScrollBar1.Value - 1;
                this.Diagram.StartIndex = this.jvScrollBar1.Value;
                this.Draw();
            }
        }
        /// <summary>
        /// Replaces all rows. The DataChanged raised inside AddTimeItems updates the scroll bar
        /// before this repaint.
        /// </summary>
        public void AddData(DeleDetailInPrice items)
        {
            this.Diagram.AddTimeItems(items);
            this.Draw();
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.jvScrollBar1 = new BRITEZA.XTrend.Controls.JVScrollBar();
			this.SuspendLayout();
			// 
			// jvScrollBar1
			// 
			this.jvScrollBar1.Dock = System.Windows.Forms.DockStyle.Right;
			this.jvScrollBar1.LargeChange = 1;
			this.jvScrollBar1.Location = new System.Drawing.Point(133, 0);
			this.jvScrollBar1.Maximum = 0;
			this.jvScrollBar1.Name = "jvScrollBar1";
			this.jvScrollBar1.Size = new System.Drawing.Size(17, 150);
			this.jvScrollBar1.TabIndex = 0;
			this.jvScrollBar1.Visible = false;
			this.jvScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.jvScrollBar1_Scroll);
			// 
			// MarketCancelView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.jvScrollBar1);
			this.Name = "MarketCancelView";
			this.ResumeLayout(false);
		}
        #endregion
    }
}
