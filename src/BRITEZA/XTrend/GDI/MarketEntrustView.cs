/*
 * Hosts MarketEntrustBase as a chart diagram with a vertical scroll bar docked on the right. It
 * turns scroll bar, keyboard, mouse click and wheel input into changes of the diagram's StartIndex
 * and CurrentIndex, each followed by Draw. New rows enter through AddData. The diagram's
 * DataChanged callback then resizes the scroll range and, when the last row was in view, shifts
 * the window so the newest rows stay visible. A security change marks the next data batch as a
 * first view and puts the diagram back into its loading state.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
    public partial class MarketEntrustView : JStyleChart<MarketEntrustBase>
    {
        /// <summary>
        /// Row count seen at the previous DataChanged, used to detect growth and whether the view
        /// was sitting on the last row.
        /// </summary>
        private int preCount = 0;

        public MarketEntrustView()
        {
            InitializeComponent();

           

            // Because this handler runs inside AddTimeItems, the window is already adjusted when
            // AddData calls Draw.
            this.Diagram.DataChanged += new EventHandler(Diagram_DataChanged);

            // Shows the loading message until a caller sets IsDowning back to false, and makes the
            // next DataChanged jump to the end.
            Custom.Data.SecurityChanged += delegate(object sender, JEventArgs<SecurityData> e)
            {
                firstView = true;
                IsDowning = true;
            };
        }

        private byte securityexchange = Const.ExchangeOfSHA;
        public byte SecurityExchange
        {
            get
            {
                return securityexchange;
            }
            set
            {
                securityexchange = value;
            }
        }
        public bool IsDowning
        {
            get
            {
                return Diagram.IsDowning;
            }
            set
            {
                Diagram.IsDowning = value;
            }
        }
        private string securityID = "";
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
        /// True maps to "买" and false to "卖"; the getter is true only when the diagram holds
        /// exactly "买".
        /// </summary>
        public bool SalesFlag 
        {
            get
            {
                return Diagram.SalesFlag == "买" ? true : false;
            }
            set
            {
                Diagram.SalesFlag = value == true ? "买" : "卖";
            }
        }
        public override void Draw()
        {
            base.Draw();
        }
        /// <summary>
        /// MaxRowNum comes from the diagram's last draw, so it is 0 before the first paint.
        /// Example: Count 40 and MaxRowNum 15 give Maximum 25 and a visible scroll bar. Equal
        /// counts keep the bar visible.
        /// </summary>
        private void Diagram_DataChanged(object sender, EventArgs e)
        {
            //设置滚动条参数
            if (Diagram.Count - Diagram.MaxRowNum > 0)
            {
                this.jvScrollBar1.Maximum = Diagram.Count - Diagram.MaxRowNum;
            }
            if (Diagram.MaxRowNum > Diagram.Count)
            {
                this.jvScrollBar1.Visible = false;
            }
            else
            {
                this.jvScrollBar1.Visible = true;
            }
            if (Diagram.StartIndex == 0)
            {
                this.jvScrollBar1.Value = 0;
            }
            else
            {
                // The value is derived from EndIndex: with Count 40 and EndIndex 39 it is 25 − 0 =
                // 25.
                this.jvScrollBar1.Value = this.jvScrollBar1.Maximum - (Diagram.Count - Diagram.EndIndex - 1);
            }

            //如果数据变化了
            if (Diagram.Count != preCount && Diagram.EndIndex == preCount - 1)
            {
                Diagram.StartIndex += Diagram.Count - preCount;
                Diagram.CurrentIndex = Diagram.StartIndex + Diagram.MaxRowNum - 1;

                //同步滚动条
                this.jvScrollBar1.Value = jvScrollBar1.Maximum;
            }
            // Adding Count pushes StartIndex past the end. The next InitialBounds clamps EndIndex
            // to Count − 1 and pulls StartIndex back to a full last page, or to 0 when all rows
            // fit. If that draw detects a new security, the diagram resets StartIndex to 0
            // instead.
            if (firstView)
            {
                Diagram.StartIndex += Diagram.Count;
                firstView = false;
            }
            preCount = Diagram.Count;
        }

        /// <summary>
        /// Scrolling applies only when rows overflow the view; values outside 0..Count − MaxRowNum
        /// are ignored.
        /// </summary>
        private void jvScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            if (Diagram.MaxRowNum < Diagram.Count)
            {
                if (jvScrollBar1.Value < 0 || jvScrollBar1.Value > Diagram.Count - Diagram.MaxRowNum)
                {
                    return;
                }
                else
                {
                    Diagram.StartIndex = jvScrollBar1.Value;
                    this.Draw();
                }
            }
        }

        #region 自定义公共方法

        public void ClearData()
        {
            Diagram.ClearData();
        }

        #endregion
        /// <summary>
        /// Down and Up move the selection one row, clamped to the list. When it leaves the window,
        /// the scroll bar moves one step and its value becomes StartIndex.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                Diagram.CurrentIndex += 1;
                if (Diagram.CurrentIndex > Diagram.Count - 1)
                {
                    Diagram.CurrentIndex = Diagram.Count - 1;
                }
                if (Diagram.CurrentIndex > Diagram.EndIndex)
                {
                    jvScrollBar1.Value += 1;
                    Diagram.StartIndex = this.jvScrollBar1.Value;
                }
                this.Draw();
            }
            if (e.KeyCode == Keys.Up)
            {

                Diagram.CurrentIndex -= 1;
                if (Diagram.CurrentIndex < 0)
                {
                    Diagram.CurrentIndex = 0;
                }
                if (Diagram.CurrentIndex < Diagram.StartIndex)
                {
                    jvScrollBar1.Value -= 1;
                    Diagram.StartIndex = this.jvScrollBar1.Value;
                }
                this.Draw();
            }
            if (e.KeyCode == Keys.Home)
            {
                Diagram.CurrentIndex = 0;
                Diagram.StartIndex = 0;
                jvScrollBar1.Value = 0;
                this.Draw();
            }
            if (e.KeyCode == Keys.End)
            {
                if (Diagram.Count > Diagram.MaxRowNum)
                {
                    Diagram.StartIndex = Diagram.Count - Diagram.MaxRowNum;
                    Diagram.CurrentIndex = Diagram.StartIndex + Diagram.MaxRowNum - 1;
                    //同步滚动条
                    this.jvScrollBar1.Value = jvScrollBar1.Maximum;
                    this.Draw();
                }
            }
            // Page Up moves back by MaxRowNum rows, clamps StartIndex at 0 and selects the first
            // visible row.
            if (e.KeyCode == Keys.Prior)
            {
                if (Diagram.StartIndex != 0)
                {
                    Diagram.StartIndex -= Diagram.MaxRowNum;
                    jvScrollBar1.Value -= Diagram.MaxRowNum;
                    if (Diagram.StartIndex < 0)
                    {
                        Diagram.StartIndex = 0;
                    }
                    Diagram.CurrentIndex = Diagram.StartIndex;
                    this.Draw();
                }
            }
            // Page Down moves forward by a page, clamps StartIndex at Count − MaxRowNum and always
            // reselects. With Count 40 and MaxRowNum 15, StartIndex 25 selects 39 and StartIndex
            // 10 selects 24.
            if (e.KeyCode == Keys.Next)
            {
                if ((Diagram.Count > Diagram.MaxRowNum) && (Diagram.EndIndex != Diagram.Count - 1))
                {
                    Diagram.StartIndex += Diagram.MaxRowNum;
                    jvScrollBar1.Value += Diagram.MaxRowNum;
                    if (Diagram.StartIndex > Diagram.Count - Diagram.MaxRowNum)
                    {

                        Diagram.StartIndex = Diagram.Count - Diagram.MaxRowNum;
                    }
                }
                Diagram.CurrentIndex = (Diagram.StartIndex + Diagram.MaxRowNum >= Diagram.Count - 1) ? Diagram.Count - 1 :
                Diagram.StartIndex + Diagram.MaxRowNum - 1;

                this.Draw();

            }
        }
        /// <summary>
        /// The hit area spans the visible rows below the title in client coordinates. With Y 95,
        /// title 50 and RowHeight 20, row (95 − 50) / 20 = 2 becomes CurrentIndex = StartIndex + 2.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int count = Diagram.EndIndex - Diagram.StartIndex + 1;
                RectangleF bounds = new RectangleF(0, 0 + Diagram.TitleHeight, base.Bounds.Width, count * Diagram.RowHeight);

                if (bounds.Contains(new PointF(e.X, e.Y)))
                {
                    int index = (int)((e.Y - Diagram.TitleHeight) / Diagram.RowHeight);

                    Diagram.CurrentIndex = Diagram.StartIndex + index;

                    this.Draw();
                }
            }
        }
        /// <summary>
        /// Uses the same hit test as a single click, then toggles the diagram's price board flag
        /// and redraws.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Button == MouseButtons.Left)
            {
                int count = Diagram.EndIndex - Diagram.StartIndex + 1;
                RectangleF bounds = new RectangleF(0, 0 + Diagram.TitleHeight, base.Bounds.Width, count * Diagram.RowHeight);
                if (bounds.Contains(new PointF(e.X, e.Y)))//如果在左键双击了数据区
                {
                    Diagram.IsShowPriceBoard = !Diagram.IsShowPriceBoard;
                    Draw();

                }

            }
        }


        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // One row per wheel notch event, within 0..Count - MaxRowNum.
            if (e.Delta < 0 && jvScrollBar1.Value < Diagram.Count - Diagram.MaxRowNum)
            {
                // StartIndex is copied from the scroll bar after each step so the two stay equal.
                jvScrollBar1.Value = jvScrollBar1.Value + 1;
                Diagram.StartIndex = this.jvScrollBar1.Value;
                this.Draw();

            }
            if (e.Delta > 0 && jvScrollBar1.Value > 0)
            {
                jvScrollBar1.Value = jvScrollBar1.Value - 1;
                Diagram.StartIndex = this.jvScrollBar1.Value;
                this.Draw();
            }
        }
        /// <summary>
        /// The diagram raises DataChanged inside AddTimeItems, so the scroll bar and window are
        /// updated before this Draw.
        /// </summary>
        public void AddData(DeleDetailInTime items)
        {
            Diagram.AddTimeItems(items);
            Draw();
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// True at start and after each security change; the first DataChanged afterwards consumes
        /// it.
        /// </summary>
        private bool firstView = true;
        /// <summary>
        /// Clean up any resources being used.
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
        /// The scroll bar starts with Maximum 0 and LargeChange 1. Maximum is raised only in
        /// Diagram_DataChanged once rows overflow the view.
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
            this.jvScrollBar1.Visible = true;
            this.jvScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.jvScrollBar1_Scroll);
            // 
            // MarketEntrustView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jvScrollBar1);
            this.Name = "MarketEntrustView";
            this.ResumeLayout(false);

        }
        #endregion



        #region 定义滚动条
        private BRITEZA.XTrend.Controls.JVScrollBar jvScrollBar1;
        #endregion


    }
}
