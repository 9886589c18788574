/*
 * A WinForms chart control that shows a kline data table one page at a time, a page being
 * MaxRowNum rows from Diagram.StartIndex. When the diagram's row count changes it jumps to the
 * last page. Down, PageDown and wheel-down move forward one page, and Up, PageUp and wheel-up move
 * back one page.
 */
using System;
using System.Windows.Forms;

using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
    public class KlineDataTableControl :JStyleChart<KlineDataTableBase>
    {
        /// <summary>
        /// Row count seen at the last DataChanged, so a change that keeps the count keeps the
        /// current page.
        /// </summary>
        private int preCount = 0;

        private System.ComponentModel.IContainer components = null;

        public KlineDataTableControl()
        {
            InitializeComponent();
            this.Diagram.DataChanged += new EventHandler(MarketDiagram_DataChanged);
        }

        private void MarketDiagram_DataChanged(object sender, EventArgs e)
        {
            if (this.Diagram.Count != preCount)
            {
                // Shows the last full page: with Count 120 and MaxRowNum 50, StartIndex becomes 70
                // and rows 70–119 show; with Count 30 it would be -20, so it is clamped to 0.
                this.Diagram.StartIndex = this.Diagram.Count - this.Diagram.MaxRowNum;

                if (this.Diagram.StartIndex < 0)
                {
                    this.Diagram.StartIndex = 0;
                }
            }

            preCount = this.Diagram.Count;
         }

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Next)
			{
				if (this.Diagram.Count > this.Diagram.MaxRowNum && this.Diagram.EndIndex != this.Diagram.Count - 1)
				{
					this.Diagram.StartIndex += this.Diagram.MaxRowNum;
					// Keeps the last page full: from StartIndex 50 with Count 120 and MaxRowNum
					// 50, the step gives 100, which is set back to 70.
					if (this.Diagram.StartIndex > this.Diagram.Count - this.Diagram.MaxRowNum)
					{
						this.Diagram.StartIndex = this.Diagram.Count - this.Diagram.MaxRowNum;
					}
				}
				this.Draw();
			}
			if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Prior)
			{
				if (this.Diagram.StartIndex != 0)
				{
					// Steps back one page, clamped at 0 so a partial first page starts at row 0.
					this.Diagram.StartIndex -= this.Diagram.MaxRowNum;
					if (this.Diagram.StartIndex < 0)
					{
						this.Diagram.StartIndex = 0;
					}
					this.Draw();
				}
			}
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if (e.Delta < 0)
			{
				if (this.Diagram.Count > this.Diagram.MaxRowNum && this.Diagram.EndIndex != this.Diagram.Count - 1)
				{
					this.Diagram.StartIndex += this.Diagram.MaxRowNum;
					if (this.Diagram.StartIndex > this.Diagram.Count - this.Diagram.MaxRowNum)
					{
						this.Diagram.StartIndex = this.Diagram.Count - this.Diagram.MaxRowNum;
					}
				}
				this.Draw();
			}
			if (e.Delta > 0)
			{
				if (this.Diagram.StartIndex != 0)
				{
					this.Diagram.StartIndex -= this.Diagram.MaxRowNum;
					if (this.Diagram.StartIndex < 0)
					{
						this.Diagram.StartIndex = 0;
					}
					this.Draw();
				}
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
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = AutoScaleMode.Font;
		}
	}
}
