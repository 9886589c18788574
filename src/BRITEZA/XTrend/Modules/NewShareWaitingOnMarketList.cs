/*
 * Shows shares awaiting listing in a fill-docked, read-only grid when an InitView event names this
 * type. The table is fetched from the remoting service through Utility.ExecuteAsync and bound in
 * the completion callback. Progress moves from step 1 to step 2, and errors are reported in a
 * message box.
 */
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using System.Data;
using System.Drawing;
using System.ComponentModel;


namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// Grid of shares awaiting listing, bound straight to the service table. Unlike the other
    /// panels it has no empty-data notice.
    /// </summary>
    [CombineInfo("情报提示 -- 新股中心 -- 等待上市新股一览")]
    [SmartPart]
    public class NewShareWaitingOnMarketList : JobView
    {
        private MultiDataGridView multiDataGridView1;
        private RemotingService remoting = null;
        private ViewController viewController = null;
        private IContainer components = null;
        public NewShareWaitingOnMarketList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Injected by the container and used only in the fetch callback.
        /// </summary>
        [ServiceDependency]
        public RemotingService RemotingService1
        {
            set { remoting = value; }
        }

        [CreateNew]
        public ViewController ViewController
        {
            set { viewController = value; }
        }
        /// <summary>
        /// 获取数据源，添加到视图中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // Reacts only to InitView events whose target ID is this type's full name.
            if (e.Data.ID == this.GetType().FullName)
            {
                // Captured by both callbacks, set during the fetch and bound afterwards.
                DataTable dt = null;
                // The first callback fetches, the second binds and the third reports errors. Both
                // the second and third close the progress indicator.
                Utility.ExecuteAsync(() =>
                {
                    viewController.SetProgress(1, 2, "正在获取等待上市新股一览");
                    dt = remoting.GetIntelligencePrompt().GetWaitingNewStocks();

                }, () =>
                {
                    // Columns are generated from the table on binding, so the grid layout follows
                    // whatever columns the service returns.
                    multiDataGridView1.DataSource = dt;
                    // An empty table still binds, leaving only the column headers visible, and a
                    // later InitView replaces the binding.
                    viewController.SetProgress(2, 2, string.Empty);
                }, (ex) => 
                {
                    // On failure the grid keeps whatever it last showed.
                    viewController.SetProgress(2, 2, string.Empty);
                    MessageBox.Show(ex.Message); 
                }, this.multiDataGridView1);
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

        #region 组件设计器生成的代码
        /// <summary>
        /// Null cells display as "--", row headers size to the first header, and the grid fills the
        /// control.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.multiDataGridView1 = new MultiDataGridView();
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
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.multiDataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.multiDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.multiDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiDataGridView1.Location = new System.Drawing.Point(0, 0);
            this.multiDataGridView1.Margin = new System.Windows.Forms.Padding(0);
            this.multiDataGridView1.Name = "multiDataGridView1";
            this.multiDataGridView1.ReadOnly = true;
            this.multiDataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.multiDataGridView1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.multiDataGridView1.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.multiDataGridView1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.multiDataGridView1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.multiDataGridView1.RowTemplate.Height = 23;
            this.multiDataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.multiDataGridView1.Size = new System.Drawing.Size(656, 471);
            this.multiDataGridView1.TabIndex = 0;
            // 
            // NewShareWaitingOnMarketList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.multiDataGridView1);
            this.Name = "NewShareWaitingOnMarketList";
            this.Size = new System.Drawing.Size(656, 471);
            ((System.ComponentModel.ISupportInitialize)(this.multiDataGridView1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
