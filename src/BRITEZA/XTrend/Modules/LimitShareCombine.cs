/*
 * Queries a remote service for a table of announcements over a date range and shows the rows in a
 * read-only grid. A query can start in two ways: from the InitView event, which uses a fixed
 * 31-day range for all stocks, or from the search button, which can narrow the query to one stock
 * code. Each path builds two delegates that share a local DataTable: the first fetches it and the
 * second binds it and closes the progress display. Both delegates go to Utility.ExecuteAsync,
 * together with an error callback and the grid. Both paths use the remoting and viewController
 * fields, which stay null until the property setters have run.
 */
namespace BRITEZA.XTrend.Modules
{
	using System;
	using System.Data;
	using System.Windows.Forms;

	using BRITEZA.RENRILIN.IoC;
	using BRITEZA.RENRILIN.MVC;
	using BRITEZA.RENRILIN.MVC.EventBroker;
	using BRITEZA.RENRILIN.MVC.SmartParts;
	using BRITEZA.XTrend.Common;
	using BRITEZA.XTrend.Controls;
	using BRITEZA.XTrend.Data;
	using BRITEZA.XTrend.Services;

	/// <summary>
	/// 情报提示 -- 大小非解禁公告
	/// </summary>
	[CombineInfo("情报提示 -- 大小非解禁公告")]
	[SmartPart]
	public class LimitShareCombine : JUserControl
	{
		#region 字段
		private JDataGridView jDataGridView;
		private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel1;
		private System.Windows.Forms.Panel jPanel1;
		private System.Windows.Forms.DateTimePicker endDateTime;
		private System.Windows.Forms.Label jLabel2;
		private System.Windows.Forms.DateTimePicker BeginDateTime;
		private System.Windows.Forms.Label jLabel1;
		private System.Windows.Forms.Button bntResearch;
		private System.Windows.Forms.Label label1;
		private StockCodesListView stockCodesListView1;

		/// <summary>
		/// Set only through the write-only RemotingService property; each fetch dereferences it
		/// through GetIntelligencePrompt().
		/// </summary>
		private RemotingService remoting = null;
		/// <summary>
		/// Set only through the write-only ViewController property; fetches report step 1 of 2 when
		/// they start and step 2 of 2 on every exit.
		/// </summary>
		private ViewController viewController = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region 构造函数
		/// <summary>
		/// Only builds the controls; the service and controller fields stay null here.
		/// </summary>
		public LimitShareCombine()
		{
			InitializeComponent();
		}
		#endregion

		#region 属性
		/// <summary>
		/// 获取或设置 RemotingService 服务实例
		/// </summary>
		[ServiceDependency]
		public RemotingService RemotingService
		{
			set { remoting = value; }
		}

		/// <summary>
		/// 获取或设置 ViewController 视图控制器
		/// </summary>
		[CreateNew]
		public ViewController ViewController
		{
			set { viewController = value; }
		}
		#endregion

		#region 方法
		protected override void OnLoad(EventArgs e)
		{
			if (!DesignMode)
			{
				this.stockCodesListView1.Init();
			}
			// Init runs only at run time, while InitIndex also runs in the designer.
			this.stockCodesListView1.InitIndex();
		}

		[EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
		public void OnInitView(object sender, JEventArgs<Target> e)
		{
			// The InitView topic is broadcast, so only the event aimed at this type's full name is
			// handled.
			if (e.Data.ID == this.GetType().FullName)
			{
				TimeSpan ts = new TimeSpan(31, 0, 0, 0);//31天
				// End is set 31 days after begin, keeping begin's time of day.
				this.endDateTime.Value = this.BeginDateTime.Value + ts;

				DataTable dt = null;
				// Fetches every stock's rows for the range. On failure it closes the progress
				// display and shows a warning, leaving dt null for method2.
				BRITEZA.XTrend.Common.Action method1 = delegate
				{					
					viewController.SetProgress(1, 2, "正在获取大小非解禁公告");
					try
					{
						dt = remoting.GetIntelligencePrompt().GetLimitShareList(
							this.BeginDateTime.Value, this.endDateTime.Value);
					}
					catch(Exception)
					{
						viewController.SetProgress(2, 2, string.Empty);
						MessageBox.Show("获取信息错误", "大小非解禁公告", 
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				};
				BRITEZA.XTrend.Common.Action method2 = delegate
				{
					// Null means an error message was already shown, so the grid keeps its
					// previous rows.
					if (dt == null)
					{
						viewController.SetProgress(2, 2, string.Empty);
						return;
					}
					if (dt.Rows.Count == 0)
					{
						MessageBox.Show("无相关数据", "大小非解禁公告",
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					// An empty table is still bound, so earlier results are cleared after the "no
					// data" notice.
					this.jDataGridView.DataSource = dt;
					viewController.SetProgress(2, 2, string.Empty);
				};

				// The error callback also closes the progress display before showing the
				// exception's message, so a failure outside the inner try still ends the progress
				// display.
				BRITEZA.XTrend.Common.Utility.ExecuteAsync
					(method1, method2, ex =>
						{
							viewController.SetProgress(2, 2, string.Empty);
							MessageBox.Show(ex.Message);
						}, jDataGridView);
			}
		}
		
		/// <summary>
		/// Checks the date range, then runs the same fetch-then-bind pair as OnInitView, adding an
		/// optional stock-code filter.
		/// </summary>
		private void bntResearch_Click(object sender, EventArgs e)
		{
			try
			{
				// Rejects the range only when the dates fall on different days and begin is later,
				// so the same day with a later begin time still runs the query.
				if (this.BeginDateTime.Value.ToString("yyyy-MM-dd")
					!= this.endDateTime.Value.ToString("yyyy-MM-dd")
					&& this.BeginDateTime.Value > this.endDateTime.Value)
				{
					MessageBox.Show("起始时间不能大于结束时间");
					return;
				}

				// Shared by both delegates; it stays null when the fetch fails or the code is
				// rejected, and method2 then only resets the progress.
				DataTable dt = null;
				// Read here, before the delegates run, so the fetch works on the code as it was
				// when the button was clicked.
				string securityID = this.stockCodesListView1.SecurityID;
				// Each outcome either fills dt from the service or leaves it null, and method2
				// handles the null case.
				BRITEZA.XTrend.Common.Action method1 = delegate
				{
					viewController.SetProgress(1, 2, "正在获取大小非解禁公告");
					// An empty code lists announcements for all stocks in the range.
					if (!string.IsNullOrEmpty(securityID))
					{
						// An invalid code is refused before any remote call; only a message is
						// shown here, and the progress display is closed later by method2.
						if(Custom.IsValidSecurityId(securityID))
						{
							try
							{
								// This overload takes the code before the dates and returns only
								// that stock's rows.
								dt = remoting.GetIntelligencePrompt().GetLimitShareList(
									securityID,
									this.BeginDateTime.Value, this.endDateTime.Value);
							}
							catch(Exception)
							{
								viewController.SetProgress(2, 2, string.Empty);
								MessageBox.Show("获取信息错误", "大小非解禁公告",
									MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
						}
						else
						{
							MessageBox.Show("输入代码不正确");
							dt = null;
						}
					}
					else
					{
						try
						{
							dt = remoting.GetIntelligencePrompt().GetLimitShareList(
								this.BeginDateTime.Value, this.endDateTime.Value);
						}
						catch (Exception)
						{
							viewController.SetProgress(2, 2, string.Empty);
							MessageBox.Show("获取信息错误", "大小非解禁公告",
								MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
				};
				BRITEZA.XTrend.Common.Action method2 = delegate
				{
					if (dt == null)
					{
						viewController.SetProgress(2, 2, string.Empty);
						return;
					}
					if (dt.Rows.Count == 0)
					{
						MessageBox.Show("无相关数据", "大小非解禁公告", 
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					// Binding the new table replaces whatever rows the grid was showing before.
					this.jDataGridView.DataSource = dt;
					viewController.SetProgress(2, 2, string.Empty);
				};

				// In this path the error callback only shows the exception's message.
				BRITEZA.XTrend.Common.Utility.ExecuteAsync
					(method1, method2, ex =>
					{
						MessageBox.Show(ex.Message);
					}, jDataGridView);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components holds only designer-created non-visual parts, and it can be null. The
			// child controls are released by base.Dispose.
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.jTableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.jPanel1 = new System.Windows.Forms.Panel();
            this.stockCodesListView1 = new BRITEZA.XTrend.Modules.StockCodesListView();
            this.label1 = new System.Windows.Forms.Label();
            this.endDateTime = new System.Windows.Forms.DateTimePicker();
            this.jLabel2 = new System.Windows.Forms.Label();
            this.BeginDateTime = new System.Windows.Forms.DateTimePicker();
            this.jLabel1 = new System.Windows.Forms.Label();
            this.bntResearch = new System.Windows.Forms.Button();
            this.jDataGridView = new BRITEZA.XTrend.Modules.JDataGridView();
            this.jTableLayoutPanel1.SuspendLayout();
            this.jPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel1
            // 
            this.jTableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel1.ColumnCount = 1;
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.jTableLayoutPanel1.Controls.Add(this.jPanel1, 0, 0);
            this.jTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.jTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel1.Name = "jTableLayoutPanel1";
            this.jTableLayoutPanel1.RowCount = 1;
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.jTableLayoutPanel1.Size = new System.Drawing.Size(800, 40);
            this.jTableLayoutPanel1.TabIndex = 2;
            // 
            // jPanel1
            // 
            this.jPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.jPanel1.Controls.Add(this.stockCodesListView1);
            this.jPanel1.Controls.Add(this.label1);
            this.jPanel1.Controls.Add(this.endDateTime);
            this.jPanel1.Controls.Add(this.jLabel2);
            this.jPanel1.Controls.Add(this.BeginDateTime);
            this.jPanel1.Controls.Add(this.jLabel1);
            this.jPanel1.Controls.Add(this.bntResearch);
            this.jPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jPanel1.Location = new System.Drawing.Point(3, 3);
            this.jPanel1.Name = "jPanel1";
            this.jPanel1.Size = new System.Drawing.Size(794, 34);
            this.jPanel1.TabIndex = 0;
            // 
            // stockCodesListView1
            // 
            this.stockCodesListView1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.stockCodesListView1.Location = new System.Drawing.Point(180, 8);
            this.stockCodesListView1.Name = "stockCodesListView1";
            this.stockCodesListView1.Size = new System.Drawing.Size(122, 20);
            this.stockCodesListView1.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(106, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "股票代码：";
            // 
            // endDateTime
            // 
            this.endDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.endDateTime.Location = new System.Drawing.Point(601, 8);
            this.endDateTime.Name = "endDateTime";
            this.endDateTime.Size = new System.Drawing.Size(111, 21);
            this.endDateTime.TabIndex = 4;
            // 
            // jLabel2
            // 
            this.jLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.jLabel2.AutoSize = true;
            this.jLabel2.BackColor = System.Drawing.SystemColors.Control;
            this.jLabel2.Location = new System.Drawing.Point(520, 12);
            this.jLabel2.Name = "jLabel2";
            this.jLabel2.Size = new System.Drawing.Size(77, 12);
            this.jLabel2.TabIndex = 3;
            this.jLabel2.Text = "统计结束日：";
            // 
            // BeginDateTime
            // 
            this.BeginDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BeginDateTime.Location = new System.Drawing.Point(398, 8);
            this.BeginDateTime.Name = "BeginDateTime";
            this.BeginDateTime.Size = new System.Drawing.Size(114, 21);
            this.BeginDateTime.TabIndex = 2;
            // 
            // jLabel1
            // 
            this.jLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.jLabel1.AutoSize = true;
            this.jLabel1.BackColor = System.Drawing.SystemColors.Control;
            this.jLabel1.Location = new System.Drawing.Point(315, 12);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new System.Drawing.Size(77, 12);
            this.jLabel1.TabIndex = 1;
            this.jLabel1.Text = "统计起始日：";
            // 
            // bntResearch
            // 
            this.bntResearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bntResearch.BackColor = System.Drawing.SystemColors.Control;
            this.bntResearch.Location = new System.Drawing.Point(718, 6);
            this.bntResearch.Name = "bntResearch";
            this.bntResearch.Size = new System.Drawing.Size(57, 23);
            this.bntResearch.TabIndex = 0;
            this.bntResearch.Text = "查询";
            this.bntResearch.UseVisualStyleBackColor = false;
            this.bntResearch.Click += new System.EventHandler(this.bntResearch_Click);
            // 
            // jDataGridView
            // 
            this.jDataGridView.AllowUserToAddRows = false;
            this.jDataGridView.AllowUserToDeleteRows = false;
            this.jDataGridView.AllowUserToResizeColumns = false;
            this.jDataGridView.AllowUserToResizeRows = false;
            this.jDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.jDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.jDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.jDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.jDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.jDataGridView.ColumnHeadersHeight = 24;
            this.jDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.jDataGridView.DefaultCellStyle = dataGridViewCellStyle3;
            this.jDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.jDataGridView.Location = new System.Drawing.Point(0, 43);
            this.jDataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.jDataGridView.MultiSelect = false;
            this.jDataGridView.Name = "jDataGridView";
            this.jDataGridView.ReadOnly = true;
            this.jDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.jDataGridView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.jDataGridView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.jDataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.jDataGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.jDataGridView.RowTemplate.Height = 23;
            this.jDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jDataGridView.Size = new System.Drawing.Size(800, 457);
            this.jDataGridView.TabIndex = 1;
            // 
            // LimitShareCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel1);
            this.Controls.Add(this.jDataGridView);
            this.Name = "LimitShareCombine";
            this.Size = new System.Drawing.Size(800, 500);
            this.jTableLayoutPanel1.ResumeLayout(false);
            this.jPanel1.ResumeLayout(false);
            this.jPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion
		#endregion
	}
}
