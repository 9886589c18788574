/*
 * Hosts a square grid of workspaces, each showing one security in a view of type T, and pages
 * through the security list kept in Custom.Data. The grid starts at 2x2. A layout change closes
 * the open views, rebuilds the workspaces row by row and fetches one security per cell. OnRequest
 * then asks the controller to open T for each security in workspace order. Paging, wheel and zoom
 * input either move the list or resize the grid, and a blue frame marks the focused cell.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;


namespace BRITEZA.XTrend.Modules
{
    public class MultiUniform<T> : UserControl
        where T : UserControl
    {
        private MultiUniformController multiUniformController;
        private TableLayoutPanel tpMulti;

        private List<IWorkspace> workspaces = new List<IWorkspace>();
        /// <summary>
        /// OnRequest indexes this list, so SetLayout or an event handler has to fill it first.
        /// </summary>
        private List<SecurityData> sdList = null;
        /// <summary>
        /// This is a row-major cell index, row * ColumnCount + column.
        /// </summary>
        private int focusIndex = 0;

        public MultiUniform()
        {
            InitializeComponent();

            // When the security changes, the control fetches one security per cell again and
            // reopens the views, but only while it is enabled.
            Custom.Data.SecurityChanged += (sender, e) =>
                {
                    if (Enabled == false)
                        //如果当前页面不是可见的，就不执行以下操作
                        return;

                    int count = tpMulti.RowCount * tpMulti.ColumnCount;
                    //获取代码列表
                    sdList = Custom.Data.NextSecurityList(count);

                    OnRequest(null, new JEventArgs<object>(this));
                };
            // In a 3x3 grid, the cell at row 1, column 2 has index 1*3+2 = 5.
            tpMulti.CellPaint += (sender, e) =>
                {
                    //获取焦点
                    if (e.Row * tpMulti.ColumnCount + e.Column == focusIndex)
                    {
                        e.Graphics.DrawRectangle(Pens.Blue, e.CellBounds);
                    }
                };
        }

        #region 初始化

        [CreateNew]
        public MultiUniformController MultiUniformController
        {
            set { multiUniformController = value; }
        }

        #endregion

        /// <summary>
        /// num is added to both the row and column counts, so the grid stays square: 0 rebuilds at
        /// the same size, and +1 turns 2x2 into 3x3. Open views are closed before the workspaces
        /// are dropped, and every row and column gets an equal percent share.
        /// </summary>
        private void SetLayout(int num)
        {
            tpMulti.RowCount += num;
            tpMulti.ColumnCount += num;

            foreach (IWorkspace workspace in workspaces)
            {
                if (workspace.ActiveSmartPart != null)
                {
                    workspace.Close(workspace.ActiveSmartPart);
                }
            }
            workspaces.Clear();

            sdList = Custom.Data.NextSecurityList(tpMulti.RowCount * tpMulti.ColumnCount);
            tpMulti.Controls.Clear();
            tpMulti.RowStyles.Clear();
            for (int i = 0; i < tpMulti.RowCount; i++)
            {
                tpMulti.RowStyles.Add(new RowStyle(SizeType.Percent, 1.0f / tpMulti.RowCount));
            }
            tpMulti.ColumnStyles.Clear();
            for (int i = 0; i < tpMulti.ColumnCount; i++)
            {
                tpMulti.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 1.0f / tpMulti.ColumnCount));
            }

            for (int i = 0; i < tpMulti.RowCount; i++)
            {
                for (int j = 0; j < tpMulti.ColumnCount; j++)
                {
                    DeckWorkspace ws = new DeckWorkspace();
                    ws.Dock = DockStyle.Fill;
                    // Workspaces are added at column j, row i, so the list keeps the same
                    // row-major order used by sdList and focusIndex.
                    tpMulti.Controls.Add(ws, j, i);
                    workspaces.Add(ws);
                }
            }
        }

        #region 事件响应

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                this.BackColor = Custom.Style.BackColor;
                // InitView only applies the colour and layout, while EntryView also opens the
                // views.
                SetLayout(0);
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                SetLayout(0);
                OnRequest(null, new JEventArgs<object>(this));
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        {
            // A request carries its target in Data, and requests aimed at any other object are
            // ignored.
            if (this.Equals(e.Data))
            {
                int i = 0;
                foreach (IWorkspace ws in workspaces)
                {
                    // If the list is shorter than the workspace count, the remaining workspaces
                    // are left as they are.
                    if (sdList.Count > i)
                    {
                        multiUniformController.Entry(sdList[i], typeof(T), ws);
                        i++;
                    }
                }
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/MultiUniform/PaginationChanged")]
        public void OnPaginationChanged(object sender, JEventArgs<bool> e)
        {
            int count = tpMulti.RowCount * tpMulti.ColumnCount;
            // Moves the shared position by one page, forward for true and back for false. For
            // example, a 3x3 grid steps by 9.
            Custom.Data.Next(e.Data ? count : -count);
            //获取代码列表
            sdList = Custom.Data.NextSecurityList(count);

            OnRequest(null, new JEventArgs<object>(this));
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/MultiUniform/ZoomChanged")]
        public void OnZoomChanged(object sender, JEventArgs<bool> e)
        {
            int count = tpMulti.RowCount * tpMulti.ColumnCount;
            if (e.Data)
            {
                // True adds a row and a column up to 4x4 (count 16), and false removes one down to
                // 2x2 (count 4). For example, true at 3x3 goes to 4x4, while true at 4x4 does
                // nothing.
                if (count < 16)
                {
                    SetLayout(1);

                    OnRequest(null, new JEventArgs<object>(this));
                }
            }
            else
            {
                if (count > 4)
                {
                    SetLayout(-1);

                    OnRequest(null, new JEventArgs<object>(this));
                }
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/MultiUniform/FocusChanged")]
        public void OnFocusChanged(object sender, JEventArgs<Object> e)
        {
            // FindIndex returns -1 when no workspace shows e.Data, so no cell gets the frame.
            focusIndex = workspaces.FindIndex(ws => (ws.ActiveSmartPart != null) ? ws.ActiveSmartPart.Equals(e.Data) : false);
            tpMulti.Invalidate();
        }

        #endregion

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // The integer division counts whole notches, so a delta of 60 moves nothing. Rolling
            // up moves back one page per notch: a delta of 240 in a 2x2 grid moves by -8.
            int delta = e.Delta / 120; //每一圈120
            int count = tpMulti.RowCount * tpMulti.ColumnCount;
            Custom.Data.Next(-(delta * count));
            //获取代码列表
            sdList = Custom.Data.NextSecurityList(count);

            OnRequest(null, new JEventArgs<object>(this));
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.tpMulti = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // tpMulti
            // 
            this.tpMulti.ColumnCount = 2;
            this.tpMulti.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tpMulti.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tpMulti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpMulti.Location = new System.Drawing.Point(0, 0);
            this.tpMulti.Name = "tpMulti";
            this.tpMulti.RowCount = 2;
            this.tpMulti.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tpMulti.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tpMulti.Size = new System.Drawing.Size(800, 600);
            this.tpMulti.TabIndex = 0;
            // 
            // MultiUniform
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tpMulti);
            this.Name = "MultiUniform";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
