/*
 * Shows recently listed shares in a fill-docked grid when an InitView event names this type. The
 * table is fetched from the remoting service through Utility.ExecuteAsync and bound in its
 * completion callback. An empty table unbinds the grid and raises a centred notice instead. The
 * grid and the notice occupy the same area, so z-order decides which one is visible.
 */
using System;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using System.Drawing;
using System.Data;
using System.ComponentModel;


namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// Grid of recently listed shares with a centred notice when the service returns no rows.
    /// </summary>
    [CombineInfo("情报提示 -- 新股中心 -- 已上市新股追踪")]
    public class NewShareTrackCombine : JUserControl
    {

        /// <summary>
        /// Both are set by the container and used only inside the ExecuteAsync callbacks, so they
        /// must be in place before InitView arrives.
        /// </summary>
        private RemotingService remoting = null;
        private ViewController viewController = null;
        private Label jLabel1;
        private IContainer components = null;

        public NewShareTrackCombine()
        {
            InitializeComponent();
        }

        [ServiceDependency]
        public RemotingService RemotingService
        {
            set { remoting = value; }
        }

        [CreateNew]
        public ViewController ViewController
        {
            set { viewController = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Centres the notice. The same calculation runs on every resize.
            this.jLabel1.Location = new Point(this.Width / 2 - this.jLabel1.Width / 2,
                                this.Height / 2 - this.jLabel1.Height / 2);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.jLabel1.Location = new Point(this.Width / 2 - this.jLabel1.Width / 2, 
                                this.Height / 2 - this.jLabel1.Height / 2);
        }
        /// <summary>
        /// 获取数据源，进行赋值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // InitView events aimed at other views are ignored.
            if (e.Data.ID == this.GetType().FullName)
            {
                // Written by the fetch callback and read by the display callback, so the display
                // must run after the fetch.
                DataTable dt = null;
                // The first callback fetches, the second shows the result and the third reports
                // errors. Both the second and third close the progress indicator.
                Utility.ExecuteAsync(() =>
                    {
                        viewController.SetProgress(1, 2, "正在获取已上市新股追踪数据");
                        dt = remoting.GetIntelligencePrompt().GetTraceNewStocks();
                    }, () =>
                    {
                        // The label and the fill-docked grid share the same area, so whichever
                        // should show is brought to the front.
                        if (dt.Rows.Count == 0)
                        {
                            // Span headers and the old binding are cleared so rows from an earlier
                            // load are not left behind the notice.
                            multiDataGridView1.ClearSpanInfo();
                            multiDataGridView1.DataSource = null;
                            jLabel1.Visible = true;
                            jLabel1.BringToFront();
                        }
                        else
                        {
                            // Hiding the notice on success clears it if an earlier load showed it.
                            jLabel1.Visible = false;
                            multiDataGridView1.BringToFront();
                            multiDataGridView1.DataSource = dt;
                            // Columns exist only after DataSource is set, so the width of column 6
                            // is fixed after binding and needs at least seven columns.
                            multiDataGridView1.Columns[6].Width = 100;
                            multiDataGridView1.ClearSpanInfo();
                            // Span info is cleared before the caption is added, so only this
                            // caption is set on each load.
                            multiDataGridView1.AddSpanHeader(4, 4, "上市首日 ");
                        }
                        viewController.SetProgress(2, 2, string.Empty);
                    }, (ex) => 
                    {
                        // A failed fetch still closes progress before the message box and leaves
                        // the grid as it was.
                        viewController.SetProgress(2, 2, string.Empty);
                        MessageBox.Show(ex.Message);
                    }, this.multiDataGridView1);
            }
        }
        #region
        /// <summary>
        /// Disposes the components container when disposing, and the base class handles the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// Null cells display as "--", and users cannot edit, add, delete or resize rows and
        /// columns.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.multiDataGridView1 = new MultiDataGridView();
            this.jLabel1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.multiDataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // multiDataGridView1
            // 
            this.multiDataGridView1.AllowUserToAddRows = false;
            this.multiDataGridView1.AllowUserToDeleteRows = false;
            this.multiDataGridView1.AllowUserToResizeColumns = false;
            this.multiDataGridView1.AllowUserToResizeRows = false;
            this.multiDataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.multiDataGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.multiDataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.multiDataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.multiDataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.multiDataGridView1.ColumnHeadersHeight = 46;
            this.multiDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.multiDataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.multiDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiDataGridView1.EnableHeadersVisualStyles = false;
            this.multiDataGridView1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.multiDataGridView1.Location = new System.Drawing.Point(0, 0);
            this.multiDataGridView1.Margin = new System.Windows.Forms.Padding(0);
            this.multiDataGridView1.Name = "multiDataGridView1";
            this.multiDataGridView1.ReadOnly = true;
            this.multiDataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.multiDataGridView1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.multiDataGridView1.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.multiDataGridView1.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.multiDataGridView1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.multiDataGridView1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.multiDataGridView1.RowTemplate.Height = 23;
            this.multiDataGridView1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.multiDataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.multiDataGridView1.Size = new System.Drawing.Size(800, 500);
            this.multiDataGridView1.TabIndex = 1;
            // 
            // jLabel1
            // 
            this.jLabel1.AutoSize = true;
            this.jLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(239)))), ((int)(((byte)(251)))));
            this.jLabel1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jLabel1.Location = new System.Drawing.Point(287, 176);
            this.jLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.jLabel1.MinimumSize = new System.Drawing.Size(200, 100);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new System.Drawing.Size(200, 100);
            this.jLabel1.TabIndex = 2;
            this.jLabel1.Text = "近三个月无新股上市追踪";
            this.jLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.jLabel1.Visible = false;
            // 
            // NewShareTrackCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jLabel1);
            this.Controls.Add(this.multiDataGridView1);
            this.Name = "NewShareTrackCombine";
            this.Size = new System.Drawing.Size(800, 500);
            ((System.ComponentModel.ISupportInitialize)(this.multiDataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Declared after InitializeComponent but created there like the other controls.
        /// </summary>
        private MultiDataGridView multiDataGridView1;
    }
}
