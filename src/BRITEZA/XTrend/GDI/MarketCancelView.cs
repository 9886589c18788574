/*
 * Shows Diagram's rows as a scrollable table, with a right-docked scrollbar that appears when the
 * rows fill or exceed one page. Mouse wheel, left clicks, arrow and paging keys, and the scrollbar
 * each change Diagram's StartIndex or CurrentIndex and then call Draw to repaint. The scrollbar's
 * Value is kept equal to StartIndex, so the first visible row and the thumb position stay in step.
 * When Diagram's data changes, the handler resets the scrollbar's range and visibility. It also
 * uses the previous row count to keep the view at the bottom when rows are added while the last
 * row is showing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.GDI
{
	public class MarketCancelView:JStyleChart<MarketCancelTableBase>
	{
		public MarketCancelView()
		{
			InitializeComponent();
			// The handler is attached after InitializeComponent because it reads and writes
			// jvScrollBar1, which must already exist.
			Diagram.DataChanged += new EventHandler(Diagram_DataChanged);
		}

        /// <summary>
        /// Row count from the previous DataChanged call, compared with the new count to detect
        /// added rows.
        /// </summary>
        int preCount = 0;

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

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

        JVScrollBar jvScrollBar1;
		
		#region 事件处理程序
		
        /// <summary>
        /// 鼠标滚轮处理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Wheel down moves one row only while Value is below Count - MaxRowNum, the last start
            // at which a full page fits; with Count 30 and MaxRowNum 10 it stops at 20.
            if (e.Delta < 0 && jvScrollBar1.Value < Diagram.Count - Diagram.MaxRowNum)
            {
                jvScrollBar1.Value = jvScrollBar1.Value + 1;
                Diagram.StartIndex = jvScrollBar1.Value;
                
                Draw();
            }
            if (e.Delta > 0 && jvScrollBar1.Value > 0)
            {
                jvScrollBar1.Value = jvScrollBar1.Value - 1;
                Diagram.StartIndex = jvScrollBar1.Value;
                
                Draw();
            }
        }
        /// <summary>
        /// 鼠标点击处理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only the rows actually drawn below the title are hit-tested, so clicks on empty
                // space under a short table select nothing.
                int n = Diagram.EndIndex - Diagram.StartIndex + 1;
                RectangleF rc = new RectangleF(0, 0 + Diagram.TitleHeight, Bounds.Width, n * Diagram.RowHeight);
                if (rc.Contains(new PointF(e.X, e.Y)))
                {
                    // The row offset is truncated; with TitleHeight 20, RowHeight 18 and Y 65,
                    // 45/18 = 2.5 becomes 2, so CurrentIndex is StartIndex + 2.
                    int nCurrectIndex = (int)((e.Y - Diagram.TitleHeight) / Diagram.RowHeight);
                    Diagram.CurrentIndex = Diagram.StartIndex + nCurrectIndex;
                    Draw();
                }
            }
        }
        /// <summary>
        /// 键盘处理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                Diagram.CurrentIndex += 1;
                // The selection is clamped to the last row, and the view scrolls one row when the
                // selection passes EndIndex.
                if (Diagram.CurrentIndex > Diagram.Count - 1)
                    Diagram.CurrentIndex = Diagram.Count - 1;
                if (Diagram.CurrentIndex > Diagram.EndIndex)
                {
                    jvScrollBar1.Value += 1;
                    Diagram.StartIndex = jvScrollBar1.Value;
                }
                Draw();
            }
            if (e.KeyCode == Keys.Up)
            {
                Diagram.CurrentIndex -= 1;
                if (Diagram.CurrentIndex < 0)
                    Diagram.CurrentIndex = 0;
                if (Diagram.CurrentIndex < Diagram.StartIndex)
                {
                    jvScrollBar1.Value -= 1;
                    Diagram.StartIndex = jvScrollBar1.Value;
                }
                Draw();
            }
            if (e.KeyCode == Keys.Home)
            {
                Diagram.CurrentIndex = 0;
                Diagram.StartIndex = 0;
                Draw();
            }
            if (e.KeyCode == Keys.End)
            {
                // End acts only when there is more than one page, putting the last row at the
                // bottom of the view and selecting it.
                if (Diagram.Count > Diagram.MaxRowNum)
                {
                    Diagram.StartIndex = Diagram.Count - Diagram.MaxRowNum;
                    Diagram.CurrentIndex = Diagram.StartIndex + Diagram.MaxRowNum - 1;
                    Draw();
                }
            }
            if (e.KeyCode == Keys.PageUp)
            {
                if (Diagram.StartIndex != 0)
                {
                    // PageUp moves back one page, clamps at 0 and selects the new top row.
                    Diagram.StartIndex -= Diagram.MaxRowNum;
                    if (Diagram.StartIndex < 0)
                        Diagram.StartIndex = 0;
                    Diagram.CurrentIndex = Diagram.StartIndex;
                    Draw();
                }
            }

            if (e.KeyCode == Keys.PageDown)
            {
                if (Diagram.Count > Diagram.MaxRowNum && Diagram.EndIndex != Diagram.Count - 1)
                {
                    Diagram.StartIndex += Diagram.MaxRowNum;
                    if (Diagram.StartIndex > Diagram.Count - Diagram.MaxRowNum)
                        Diagram.StartIndex = Diagram.Count - Diagram.MaxRowNum;
                }
                // With Count 25, MaxRowNum 10 and StartIndex 15, 25 >= 24 selects row 24; with
                // StartIndex 0, 10 < 24 selects row 9.
                Diagram.CurrentIndex = Diagram.StartIndex + Diagram.MaxRowNum >= Diagram.Count - 1 ? Diagram.Count - 1 : Diagram.StartIndex + Diagram.MaxRowNum - 1;
                Draw();


            }
        }
        
        
        #endregion

        /// <summary>
        /// 销售标志
        /// </summary>
        public bool SalesFlag
        {
            get
            {
                // True only when the string is "买"; the setter writes "买" for true and "卖" for
                // false.
                return Diagram.SalesFlag == "买";
            }
            set
            {
                Diagram.SalesFlag = value ? "买" : "卖";
            }
        }

        private void Diagram_DataChanged(object sender, EventArgs e)
        {
            
            // The range is only raised when rows exceed a page; the bar stays visible when Count
            // equals MaxRowNum.
            if (Diagram.Count - Diagram.MaxRowNum > 0)
            {
                jvScrollBar1.Maximum = Diagram.Count - Diagram.MaxRowNum;
            }
            if (Diagram.MaxRowNum > Diagram.Count)
            {
                jvScrollBar1.Visible = false;
            }
            else
            {
                jvScrollBar1.Visible = true;
            }
            if (Diagram.StartIndex == 0)
            {
                jvScrollBar1.Value = 0;
            }
            else
            {
                // Value is derived from the rows below EndIndex: Maximum 20, Count 30, EndIndex 27
                // gives 20 - 2 = 18.
                jvScrollBar1.Value = jvScrollBar1.Maximum - (Diagram.Count - Diagram.EndIndex - 1);
            }
            // If rows were added while the old last row was the visible end, the window shifts by
            // the added count and selects its bottom row; preCount 30, EndIndex 29, Count 32 moves
            // StartIndex up by 2.
            if (Diagram.Count != preCount && Diagram.EndIndex == preCount - 1)
            {
                Diagram.StartIndex += Diagram.Count - preCount;
                Diagram.CurrentIndex = Diagram.StartIndex + Diagram.MaxRowNum - 1;
            }
            preCount = Diagram.Count;
        }

        private void jvScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling applies only when rows exceed a page and Value lies between 0 and Count -
            // MaxRowNum.
            if (Diagram.MaxRowNum < Diagram.Count && jvScrollBar1.Value >= 0 && jvScrollBar1.Value <= Diagram.Count - Diagram.MaxRowNum)
            {
                Diagram.StartIndex = jvScrollBar1.Value;
                Draw();
            }
        }
    }
}
