/*
 * Builds the new-share price forecast panel when an InitView event names this type. It reads the
 * new-share list from the remoting service. For each listed share with a non-empty code it asks
 * the same service for institutional forecasts and adds a NewSharePriceForcastControl holding a
 * header line and a grid bound to those forecasts. Progress moves from step 1 of 2 to 2 of 2
 * around the work, and the empty notice is shown or hidden as blocks are added. Both injected
 * services must be set before the event arrives.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;


namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// Adds one block per new share that has institutional price forecasts, each docked to the top.
    /// A centred notice shows when there is nothing to display.
    /// </summary>
    public class NewSharePriceForecastCombine : UserControl
    {
        /// <summary>
        /// Injected by the container; OnInitView calls it once for the share list and once more for
        /// each share's forecasts.
        /// </summary>
        private RemotingService remoting = null;
        private ViewController viewController = null;
        private Label jLabel1;
        private IContainer components = null;

        public NewSharePriceForecastCombine()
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
            jLabel1.Location = new Point(this.Width / 2 - jLabel1.Width / 2, 
                                        this.Height / 2 - jLabel1.Height / 2);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            jLabel1.Location = new Point(this.Width / 2 - jLabel1.Width / 2,
                                        this.Height / 2 - jLabel1.Height / 2);
        }
        /// <summary>
        /// 对象初始化时调用
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // Reacts only to InitView events whose target ID is this type's full name.
            if (e.Data.ID == this.GetType().FullName)
            {
                try
                {
                    // dt holds the share list, dt1 the current share's forecasts, str the current
                    // header text, and added records whether any block has been placed yet.
                    DataTable dt=null;
                    DataTable dt1 = null;
                    string str = string.Empty;
                    bool added = false;
                    dt = remoting.GetIntelligencePrompt().GetNewShareList();
                    viewController.SetProgress(1, 2, "正在获取新股定价预测");
                    // With no shares at all the notice is shown and raised above any other child
                    // controls.
                    if (dt.Rows.Count == 0)
                    {
                        jLabel1.Visible = true;
                        jLabel1.BringToFront();
                    }
                    else
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Clearing dt1 for every row stops a row with an empty code from
                            // reusing the previous row's forecasts, which would add a duplicate
                            // block under the old header.
                            dt1 = null;
                            if (dr.ItemArray[0].ToString() != string.Empty)
                            {
                                // The header text puts column 1 first and column 0 in brackets,
                                // then issue price in yuan, issue volume in 10,000 shares, and the
                                // date part of the listing-date column.
                                str = dr.ItemArray[1].ToString() + "["+dr.
                                    ItemArray[0].ToString() + "]  发行价格"+
                                    dr.ItemArray[2].ToString()+ "元，   发行数量"+dr.
                                    ItemArray[3].ToString()+"万股，上市日"+
                                    ListingDate(dr.ItemArray[4]);
                                // Column 0 is the key passed to the forecast lookup.
                                dt1 = remoting.GetIntelligencePrompt().
                                        GetOrgForecastNewShare(dr.ItemArray[0].ToString());
                               
                            }
                            if (dt1 != null && dt1.Rows.Count > 0)
                            {
                                added = true;
                                NewSharePriceForcastControl C = new NewSharePriceForcastControl();
                                // Each block gets its own grid bound to its own forecast table,
                                // and ClearSpanInfo runs before AddSpanHeader so that grid carries
                                // only the one grouped caption.
                                C.TextBox.Text = str;
                                C.MdataGridView.DataSource = dt1;
                                C.MdataGridView.ClearSpanInfo();
                                C.MdataGridView.AddSpanHeader(1, 4, "上市预测");
                                C.Dock = DockStyle.Top;
                                C.MdataGridView.AutoSize = true;
                                // Once any block has been added the notice stays hidden.
                                jLabel1.Visible = false;
                                this.Controls.Add(C);
                            }
                            else if (!added)
                            {
                                jLabel1.Visible = true;
                                jLabel1.BringToFront();
                            }
                        }
                    }
                    // Progress is closed on both success and failure so the indicator is not left
                    // at step 1 of 2.
                    viewController.SetProgress(2, 2, string.Empty);
                }
                catch (Exception error)
                {
                    // Any exception from either service call ends the whole build, and blocks
                    // added before it stay on screen.
                    viewController.SetProgress(2, 2, string.Empty);
                    MessageBox.Show(error.Message);
                }
            }
        }

        /// <summary>
        /// Formats a listing-date cell as yyyy-MM-dd. A boxed DateTime is formatted directly, other
        /// values are parsed from their text with the current culture, and text that does not parse
        /// is returned unchanged, so DBNull gives an empty string.
        /// </summary>
        private static string ListingDate(object value)
        {
            DateTime d;
            if (value is DateTime) return ((DateTime)value).ToString("yyyy-MM-dd");
            if (DateTime.TryParse(value.ToString(), out d)) return d.ToString("yyyy-MM-dd");
            return value.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The notice label starts hidden with a 200 by 100 minimum size, and its position is
        /// recomputed on load and resize.
        /// </summary>
        private void InitializeComponent()
        {
            this.jLabel1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // jLabel1
            // 
            this.jLabel1.AutoSize = true;
            this.jLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(239)))), ((int)(((byte)(251)))));
            this.jLabel1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jLabel1.Location = new System.Drawing.Point(100, 101);
            this.jLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.jLabel1.MinimumSize = new System.Drawing.Size(200, 100);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new System.Drawing.Size(200, 100);
            this.jLabel1.TabIndex = 0;
            this.jLabel1.Text = "近7天无新股定价预测";
            this.jLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.jLabel1.Visible = false;
            // 
            // NewSharePriceForecastCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.jLabel1);
            this.Name = "NewSharePriceForecastCombine";
            this.Size = new System.Drawing.Size(388, 324);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }


    
}
