/*
 * Shows price detail rows in a table with a vertical scroll bar docked on the right. The diagram
 * tracks the row count, the page size (MaxRowNum), the first and last visible rows (StartIndex,
 * EndIndex) and the selected row (CurrentIndex). A data change resizes and repositions the scroll
 * bar. Keys, clicks, the wheel and the bar itself move the selection or the first visible row,
 * keeping the bar's Value equal to StartIndex, and then call Draw.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEZA.XTrend.GDI
{
    public class PriceDetailControl : JStyleChart<PriceDetailTableBase>
    {
        private BRITEZA.XTrend.Controls.JVScrollBar jvScrollBar1;
        private IContainer components = null;

        public PriceDetailControl()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent because the handler uses jvScrollBar1, which is
            // only created there.
            this.Diagram.DataChanged += new EventHandler(MarketDiagram_DataChanged);
        }

        void MarketDiagram_DataChanged(object sender, EventArgs e)
        {
            // Maximum is the largest valid first row, so a full page still fits; e.g. Count 50 and
            // MaxRowNum 20 give 30. If the rows fit on one page, Maximum is left unchanged.
            if (this.Diagram.Count - this.Diagram.MaxRowNum > 0)
            {
                {
                    this.jvScrollBar1.Maximum = this.Diagram.Count-this.Diagram.MaxRowNum;
                }
            }
            // Hidden only when there are fewer rows than a page; an exactly full page keeps the
            // bar visible.
            if (this.Diagram.MaxRowNum > this.Diagram.Count)
            {
                this.jvScrollBar1.Visible = false;
            }
            else
            {
                this.jvScrollBar1.Visible = true;
            }
            // Otherwise the thumb position is worked out from EndIndex: Count 50, EndIndex 39
            // leaves 10 rows below the view, so Value = 30 - 10 = 20.
            if (this.Diagram.StartIndex == 0)
            {
                jvScrollBar1.Value =0;
            }
            else
                jvScrollBar1.Value = jvScrollBar1.Maximum - (this.Diagram.Count - this.Diagram.EndIndex-1);
        }

        //更新键盘事件
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down) //向下
            {
                this.Diagram.CurrentIndex += 1;
                if (this.Diagram.CurrentIndex > this.Diagram.Count -1) //保证不到尾部
                {
                    this.Diagram.CurrentIndex = this.Diagram.Count-1;
                }
                // Moving the selection past the last visible row scrolls by one row through the
                // bar, then copies its Value into StartIndex so the two stay equal.
                if (this.Diagram.CurrentIndex > this.Diagram.EndIndex)  //到达行的边界
                {
                    jvScrollBar1.Value += 1;
                    this.Diagram.StartIndex = jvScrollBar1.Value;
                }
                this.Draw();
            }

            if (e.KeyCode == Keys.Up)  //向上
            {
                this.Diagram.CurrentIndex -= 1;
                if (this.Diagram.CurrentIndex <0) //保证不到头部
                {
                    this.Diagram.CurrentIndex = 0;
                }
                if (this.Diagram.CurrentIndex < this.Diagram.StartIndex)  //高于行的边界
                {
                    jvScrollBar1.Value -= 1;
                    this.Diagram.StartIndex = jvScrollBar1.Value;
                }
                this.Draw();
            }

            if (e.KeyCode == Keys.Home) //Home键
            {
                this.Diagram.CurrentIndex = 0;
                this.Diagram.StartIndex = 0;
                this.Draw();
            }
            if (e.KeyCode == Keys.End) //End键
            {
                // Only acts when rows overflow one page; e.g. Count 50, MaxRowNum 20 gives
                // StartIndex 30 and selects row 49.
                if (this.Diagram.Count > this.Diagram.MaxRowNum)
                {
                    this.Diagram.StartIndex = this.Diagram.Count-this.Diagram.MaxRowNum;
                    this.Diagram.CurrentIndex = this.Diagram.StartIndex + this.Diagram.MaxRowNum - 1;
                    this.Draw();
                }
            }
            if (e.KeyCode == Keys.PageUp) //向上翻页
            {
                if (this.Diagram.StartIndex != 0)
                {
                    // Moves back one page, clamped at 0; e.g. StartIndex 15 with MaxRowNum 20
                    // becomes 0, and that top visible row is selected.
                    this.Diagram.StartIndex -= this.Diagram.MaxRowNum;
                    if (this.Diagram.StartIndex < 0)
                    {
                        this.Diagram.StartIndex = 0;
                    }
                    this.Diagram.CurrentIndex = this.Diagram.StartIndex;
                    this.Draw();
                }

            }
            if (e.KeyCode == Keys.PageDown) //向下翻页
            {

                if (this.Diagram.Count > this.Diagram.MaxRowNum && this.Diagram.EndIndex != this.Diagram.Count -1)
                {
                    this.Diagram.StartIndex += this.Diagram.MaxRowNum;
                    if (this.Diagram.StartIndex > this.Diagram.Count - this.Diagram.MaxRowNum)
                        this.Diagram.StartIndex = this.Diagram.Count -this.Diagram.MaxRowNum;
                }
                // This runs even when the view did not scroll. It selects the last row of the
                // page, or the last row overall; e.g. Count 50, MaxRowNum 20: StartIndex 10
                // selects 29, StartIndex 30 selects 49.
                this.Diagram.CurrentIndex = this.Diagram.StartIndex + this.Diagram.MaxRowNum < this.Diagram.Count-1 ? this.Diagram.StartIndex + this.Diagram.MaxRowNum-1 : this.Diagram.Count-1;
                
                this.Draw();
            }
            
        }


        //滚动条事件
        private void jvScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            // Values outside 0..Count-MaxRowNum, or a table that fits on one page, are ignored.
            if (this.Diagram.MaxRowNum < this.Diagram.Count && this.jvScrollBar1.Value >= 0 && this.jvScrollBar1.Value <= this.Diagram.Count - this.Diagram.MaxRowNum)
            {
                    this.Diagram.StartIndex = jvScrollBar1.Value;
                    this.Draw();
            }
            
            
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int rowNum = this.Diagram.EndIndex - this.Diagram.StartIndex+1;//行数
                // The hit area covers only the visible rows below the title. E.g. TitleHeight 20,
                // RowHeight 18 and a click at Y 60 give offset 2, which selects StartIndex + 2.
                RectangleF rect = new RectangleF(0, 0 + this.Diagram.TitleHeight, this.Bounds.Width, rowNum * this.Diagram.RowHeight);
                if (rect.Contains(new PointF(e.X, e.Y)))
                {
                    int index = (int)((e.Y - this.Diagram.TitleHeight) / this.Diagram.RowHeight);
                    this.Diagram.CurrentIndex = this.Diagram.StartIndex + index;
                    this.Draw();
                }
               
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // A negative delta scrolls down one row and a positive delta scrolls up one row; the
            // selection does not change.
            if (e.Delta < 0)
            {
                jvScrollBar1.Value += 1;
                this.Diagram.StartIndex = jvScrollBar1.Value;
                this.Draw();
            }
            if (e.Delta > 0)
            {
                jvScrollBar1.Value -= 1;
                this.Diagram.StartIndex = jvScrollBar1.Value;
                this.Draw();
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceDetailControl));
            this.jvScrollBar1 = new BRITEZA.XTrend.Controls.JVScrollBar();
            this.SuspendLayout();
            // 
            // jvScrollBar1
            // 
            this.jvScrollBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("jvScrollBar1.BackgroundImage")));
            this.jvScrollBar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jvScrollBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.jvScrollBar1.Location = new System.Drawing.Point(133, 0);
            this.jvScrollBar1.Maximum = 0;
            this.jvScrollBar1.Minimum = 0;
            this.jvScrollBar1.Name = "jvScrollBar1";
            this.jvScrollBar1.Size = new System.Drawing.Size(17, 150);
            this.jvScrollBar1.TabIndex = 0;
            this.jvScrollBar1.Value = 0;
            this.jvScrollBar1.Visible = false;
            this.jvScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.jvScrollBar1_Scroll);
            // 
            // PriceDetailControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jvScrollBar1);
            this.Name = "PriceDetailControl";
            this.ResumeLayout(false);
        }
    }
}
