/*
 * Shows nine stock lists as NavigationDataGridView panels and opens the matching full report when
 * a panel raises its navigation event. The constructor builds the layout through
 * InitializeComponent, then sets each panel's caption and gives each panel its own click handler.
 * When an InitView event names this class, Init starts nine separate loads through
 * Utility.ExecuteAsync. Each load asks the remoting service for a list keyed by the panel's field
 * name and binds the result as that panel's DataView. Clicks, and outside calls to the public
 * JumpTo, end in the private JumpTo, which builds a Target from the report type's full name and
 * hands it to the injected ViewController.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.EventBroker;

using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
	[CombineInfo("机构研究 -- 投资机会")]
	[SmartPart]
	public class InvestOpportunityNaviView : JobView
	{
		/// <summary>
		/// Two columns at 50% and four rows at 25%. The first and third rows each hold one grid
		/// spanning both columns, and the second and fourth rows hold two grids side by side.
		/// </summary>
		private TableLayoutPanel jTableLayoutPanel_left;
		/// <summary>
		/// One column with rows at 33%, 33% and 34%, stacking NavInstituteStockPoolView,
		/// NavMaxRatingCountView and NavFirstConcernView from top to bottom.
		/// </summary>
		private TableLayoutPanel jTableLayoutPanel_right;
		private NavigationDataGridView NavMaxWeighPricePctView;
		private NavigationDataGridView NavStarAnalystRecView;
		private NavigationDataGridView NavInvestRatingDownView;
		private NavigationDataGridView NavInvestRatingUpView;
		private NavigationDataGridView NavEarningForcastUpView;
		private NavigationDataGridView NavEarningForcastDownView;
		private NavigationDataGridView NavFirstConcernView;
		private NavigationDataGridView NavInstituteStockPoolView;
		private NavigationDataGridView NavMaxRatingCountView;
		/// <summary>
		/// Outer panel with one full-height row, holding the left panel in a 65% column and the
		/// right panel in a 35% column.
		/// </summary>
		private TableLayoutPanel jTableLayoutPanel_main;
		/// <summary>
		/// Stays null until the ViewController setter runs, and only the private JumpTo reads it.
		/// </summary>
		private ViewController viewController = null;

		private System.ComponentModel.IContainer components = null;

		#region 构造
		public InvestOpportunityNaviView()
		{
			// The captions and handlers below need the controls created in InitializeComponent.
			// They replace the "label1" placeholder set there, so they must come after this call.
			InitializeComponent();

			this.NavEarningForcastDownView.NavigationName = "盈利预测调低";
			this.NavEarningForcastUpView.NavigationName = "盈利预测调高";
			this.NavFirstConcernView.NavigationName = "机构首次关注";
			this.NavInstituteStockPoolView.NavigationName = "机构股票池";
			this.NavInvestRatingDownView.NavigationName = "投资评级调低";
			this.NavInvestRatingUpView.NavigationName = "投资评级调高";
			this.NavMaxRatingCountView.NavigationName = "机构关注度最高";
			this.NavMaxWeighPricePctView.NavigationName = "目标涨幅最大";
			this.NavStarAnalystRecView.NavigationName = "明星分析师推荐";

			// No handler reads sender, so each grid needs its own handler to know which report to
			// open. The titles passed in the handlers equal the constructor captions for every
			// panel except the star-analyst one.
			this.NavEarningForcastDownView.OnNavigationClick += new EventHandler(NavEarningForcastDownView_OnNavigationClick);
			this.NavEarningForcastUpView.OnNavigationClick += new EventHandler(NavEarningForcastUpView_OnNavigationClick);
			this.NavFirstConcernView.OnNavigationClick += new EventHandler(NavFirstConcernView_OnNavigationClick);
			this.NavInstituteStockPoolView.OnNavigationClick += new EventHandler(NavInstituteStockPoolView_OnNavigationClick);
			this.NavInvestRatingDownView.OnNavigationClick += new EventHandler(NavInvestRatingDownView_OnNavigationClick);
			this.NavInvestRatingUpView.OnNavigationClick += new EventHandler(NavInvestRatingUpView_OnNavigationClick);
			this.NavMaxRatingCountView.OnNavigationClick += new EventHandler(NavMaxRatingCountView_OnNavigationClick);
			this.NavMaxWeighPricePctView.OnNavigationClick += new EventHandler(NavMaxWeighPricePctView_OnNavigationClick);
			this.NavStarAnalystRecView.OnNavigationClick += new EventHandler(NavStarAnalystRecView_OnNavigationClick);
		}

		/// <summary>
		/// The title here is the same string as this panel's caption and as the EarningForcastDown
		/// branch of JumpTo(string).
		/// </summary>
		private void NavEarningForcastDownView_OnNavigationClick(object sender, EventArgs e)
		{
			JumpTo(typeof(EarningForcastDown).FullName, "盈利预测调低");
		}

		private void NavEarningForcastUpView_OnNavigationClick(object sender, EventArgs e)
		{
			JumpTo(typeof(EarningForcastUp).FullName, "盈利预测调高");
		}

		private void NavFirstConcernView_OnNavigationClick(object sender, EventArgs e)
		{
			JumpTo(typeof(InstituteFirstConcern).FullName, "机构首次关注");
		}

		private void NavInstituteStockPoolView_OnNavigationClick(object sender, EventArgs e)
		{
			JumpTo(typeof(InstituteStockPool).FullName, "机构股票池");
		}

		private void NavInvestRatingDownView_OnNavigationClick(object sender, EventArgs e)
		{
			JumpTo(typeof(InvestRatingDown).FullName, "投资评级调低");
		}

		private void NavInvestRatingUpView_OnNavigationClick(object sender, EventArgs e)
		{
			JumpTo(typeof(InvestRatingUp).FullName, "投资评级调高");
		}

		private void NavMaxRatingCountView_OnNavigationClick(object sender, EventArgs e)
		{
			JumpTo(typeof(MaxRatingCount).FullName, "机构关注度最高");
		}

		private void NavMaxWeighPricePctView_OnNavigationClick(object sender, EventArgs e)
		{
			JumpTo(typeof(MaxWeighPricePct).FullName, "目标涨幅最大");
		}

		private void NavStarAnalystRecView_OnNavigationClick(object sender, EventArgs e)
		{
			// This report title is longer than the panel caption set in the constructor. It
			// matches the title JumpTo(string) uses for the same target, so the report gets the
			// same title whichever path opens it.
			JumpTo(typeof(StarAnalystRecommondStocks).FullName, "明星分析师推荐股票");
		}

		/// <summary>
		/// Write-only, with no getter. Assigning it again replaces the controller that later clicks
		/// use.
		/// </summary>
		[CreateNew]
		public ViewController ViewController
		{
			set
			{
				this.viewController = value;
			}
		}


		/// <summary>
		/// Maps a report type's full name to its title. An id outside these nine leaves name empty,
		/// and the call then does nothing.
		/// </summary>
		public void JumpTo(string targetId)
		{
			// An empty name marks "no match". A null or unknown targetId fails every == test,
			// because string == compares ordinally and null equals no type name, so the method
			// returns without navigating.
			string name = string.Empty;
			// For example, a targetId equal to typeof(InvestRatingUp).FullName fails this test and
			// matches the next one. That sets name to 投资评级调高 and opens that report with that
			// title.
			if (targetId == typeof(MaxWeighPricePct).FullName)
				name = "目标涨幅最大";
			else if (targetId == typeof(InvestRatingUp).FullName)
				name = "投资评级调高";
			else if (targetId == typeof(InvestRatingDown).FullName)
				name = "投资评级调低";
			else if (targetId == typeof(StarAnalystRecommondStocks).FullName)
				name = "明星分析师推荐股票";
			else if (targetId == typeof(EarningForcastUp).FullName)
				name = "盈利预测调高";
			else if (targetId == typeof(EarningForcastDown).FullName)
				name = "盈利预测调低";
			else if (targetId == typeof(InstituteStockPool).FullName)
				name = "机构股票池";
			else if (targetId == typeof(MaxRatingCount).FullName)
				name = "机构关注度最高";
			else if (targetId == typeof(InstituteFirstConcern).FullName)
				name = "机构首次关注";

			// With two string arguments this call resolves to the private overload, not to this
			// method again.
			if (!string.IsNullOrEmpty(name))
				JumpTo(targetId, name);
		}

		/// <summary>
		/// viewController is only ever set through the ViewController property. It must be assigned
		/// before any "more" link is clicked, or the Entry call below fails.
		/// </summary>
		private void JumpTo(string targetId, string title)
		{
			// A new Target is built on each call, so no state carries over between navigations.
			Target target = new Target();
			target.ID = targetId;
			target.Type = TargetType.Assembly;
			// Every report opens in the "investOpportunityWorkspace" workspace, keyed by the
			// report type's full name.
			viewController.Entry(target, title, "investOpportunityWorkspace");
		}

		/// <summary>
		/// The check compares against GetType().FullName, so a subclass would answer to its own
		/// type name rather than this class's name.
		/// </summary>
		[EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
		public void OnInitView(object sender, JEventArgs<Target> e)
		{
			// The InitView topic is published for every view. Only the event whose target is this
			// class loads data, and each matching event refetches all nine lists.
			if (e.Data.ID == this.GetType().FullName)
				Init();
		}
		#endregion

		#region 控件初始化
		/// <summary>
		/// The nine loads are independent. Each fills only its own panel and has its own error
		/// callback, so their order carries no meaning.
		/// </summary>
		public void Init()
		{
			// Calling Init again repeats all nine fetches, and each successful fetch replaces its
			// panel's DV with a new DataView.
			Init_NavEarningForcastDownView();
			Init_NavEarningForcastUpView();
			Init_NavFirstConcernView();
			Init_NavInstituteStockPoolView();
			Init_NavInvestRatingDownView();
			Init_NavInvestRatingUpView();
			Init_NavMaxRatingCountView();
			Init_NavMaxWeighPricePctView();
			Init_NavStarAnalystRecView();
		}

		private void Init_NavEarningForcastDownView()
		{
			// The fetch callback replaces dt, and the second callback wraps whatever table the
			// fetch returned. The empty table is only the starting value of the captured variable.
			System.Data.DataTable dt = new System.Data.DataTable();
			// The arguments are, in order: the fetch, the step that binds dt to the grid, a
			// handler that shows the exception message in a MessageBox, and the grid itself. The
			// fetch key is the grid's field name, and the eight loaders below repeat this shape
			// with their own keys.
			Utility.ExecuteAsync
			(
				() => { dt = RemotingService.GetOrganizationResearcher().GetInvestOppornityNav("NavEarningForcastDownView"); },
				() => { NavEarningForcastDownView.DV = new System.Data.DataView(dt); },
				ex => { MessageBox.Show(ex.Message); },
				NavEarningForcastDownView
			);
		}

		private void Init_NavEarningForcastUpView()
		{
			System.Data.DataTable dt = new System.Data.DataTable();
			Utility.ExecuteAsync
			(
				() => { dt = RemotingService.GetOrganizationResearcher().GetInvestOppornityNav("NavEarningForcastUpView"); },
				() => { NavEarningForcastUpView.DV = new System.Data.DataView(dt); },
				ex => { MessageBox.Show(ex.Message); },
				NavEarningForcastUpView
			);
		}

		private void Init_NavFirstConcernView()
		{
			System.Data.DataTable dt = new System.Data.DataTable();
			Utility.ExecuteAsync
			(
				() => { dt = RemotingService.GetOrganizationResearcher().GetInvestOppornityNav("NavFirstConcernView"); },
				() => { NavFirstConcernView.DV = new System.Data.DataView(dt); },
				ex => { MessageBox.Show(ex.Message); },
				NavFirstConcernView
			);
		}

		/// <summary>
		/// Fills the top grid of the right panel.
		/// </summary>
		private void Init_NavInstituteStockPoolView()
		{
			System.Data.DataTable dt = new System.Data.DataTable();
			Utility.ExecuteAsync
			(
				() => { dt = RemotingService.GetOrganizationResearcher().GetInvestOppornityNav("NavInstituteStockPoolView"); },
				() => { NavInstituteStockPoolView.DV = new System.Data.DataView(dt); },
				ex => { MessageBox.Show(ex.Message); },
				NavInstituteStockPoolView
			);
		}

		private void Init_NavInvestRatingDownView()
		{
			System.Data.DataTable dt = new System.Data.DataTable();
			Utility.ExecuteAsync
			(
				() => { dt = RemotingService.GetOrganizationResearcher().GetInvestOppornityNav("NavInvestRatingDownView"); },
				() => { NavInvestRatingDownView.DV = new System.Data.DataView(dt); },
				ex => { MessageBox.Show(ex.Message); },
				NavInvestRatingDownView
			);
		}

		/// <summary>
		/// Fills the first column of the left panel's second row.
		/// </summary>
		private void Init_NavInvestRatingUpView()
		{
			System.Data.DataTable dt = new System.Data.DataTable();
			Utility.ExecuteAsync
			(
				() => { dt = RemotingService.GetOrganizationResearcher().GetInvestOppornityNav("NavInvestRatingUpView"); },
				() => { NavInvestRatingUpView.DV = new System.Data.DataView(dt); },
				ex => { MessageBox.Show(ex.Message); },
				NavInvestRatingUpView
			);
		}

		

		private void Init_NavMaxRatingCountView()
		{
			System.Data.DataTable dt = new System.Data.DataTable();
			Utility.ExecuteAsync
			(
				() => { dt = RemotingService.GetOrganizationResearcher().GetInvestOppornityNav("NavMaxRatingCountView"); },
				() => { NavMaxRatingCountView.DV = new System.Data.DataView(dt); },
				ex => { MessageBox.Show(ex.Message); },
				NavMaxRatingCountView
			);
		}

		

		/// <summary>
		/// Fills the left panel's top row, which spans both columns.
		/// </summary>
		private void Init_NavMaxWeighPricePctView()
		{
			System.Data.DataTable dt = new System.Data.DataTable();
			Utility.ExecuteAsync
			(
				() => { dt = RemotingService.GetOrganizationResearcher().GetInvestOppornityNav("NavMaxWeighPricePctView"); },
				() => { NavMaxWeighPricePctView.DV = new System.Data.DataView(dt); },
				ex => { MessageBox.Show(ex.Message); },
				NavMaxWeighPricePctView
			);
		}

		/// <summary>
		/// The fetch key here is NavStarAnalystRecView, not StarAnalystRecommondStocks, the report
		/// type that a click on this panel opens.
		/// </summary>
		private void Init_NavStarAnalystRecView()
		{
			System.Data.DataTable dt = new System.Data.DataTable();
			Utility.ExecuteAsync
			(
				() => { dt = RemotingService.GetOrganizationResearcher().GetInvestOppornityNav("NavStarAnalystRecView"); },
				() => { NavStarAnalystRecView.DV = new System.Data.DataView(dt); },
				ex => { MessageBox.Show(ex.Message); },
				NavStarAnalystRecView
			);
		}

		#endregion

		#region 释放资源
		protected override void Dispose(bool disposing)
		{
			// The nine grids and three panels are children in Controls. base.Dispose releases
			// them, so only components needs handling here.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// Runs whether disposing is true or false, so the base class always gets its own
			// cleanup.
			base.Dispose(disposing);
		}
		#endregion

		#region 组件初始化
		/// <summary>
		/// Left panel cells: row 0 holds NavMaxWeighPricePctView across both columns; row 1 holds
		/// NavInvestRatingUpView and NavInvestRatingDownView; row 2 holds NavStarAnalystRecView
		/// across both columns; row 3 holds NavEarningForcastUpView and NavEarningForcastDownView.
		/// Every grid is docked to fill its cell with a 1-pixel margin and shows its header and
		/// more link. Each starts with DV null until its loader binds data.
		/// </summary>
		private void InitializeComponent()
		{
			this.jTableLayoutPanel_left = new System.Windows.Forms.TableLayoutPanel();
			this.NavStarAnalystRecView = new BRITEZA.XTrend.Modules.NavigationDataGridView();
			this.NavInvestRatingDownView = new BRITEZA.XTrend.Modules.NavigationDataGridView();
			this.NavMaxWeighPricePctView = new BRITEZA.XTrend.Modules.NavigationDataGridView();
			this.NavInvestRatingUpView = new BRITEZA.XTrend.Modules.NavigationDataGridView();
			this.NavEarningForcastUpView = new BRITEZA.XTrend.Modules.NavigationDataGridView();
			this.NavEarningForcastDownView = new BRITEZA.XTrend.Modules.NavigationDataGridView();
			this.jTableLayoutPanel_right = new System.Windows.Forms.TableLayoutPanel();
			this.NavFirstConcernView = new BRITEZA.XTrend.Modules.NavigationDataGridView();
			this.NavInstituteStockPoolView = new BRITEZA.XTrend.Modules.NavigationDataGridView();
			this.NavMaxRatingCountView = new BRITEZA.XTrend.Modules.NavigationDataGridView();
			this.jTableLayoutPanel_main = new System.Windows.Forms.TableLayoutPanel();
			this.jTableLayoutPanel_left.SuspendLayout();
			this.jTableLayoutPanel_right.SuspendLayout();
			this.jTableLayoutPanel_main.SuspendLayout();
			this.SuspendLayout();
			// 
			// jTableLayoutPanel_left
			// 
			this.jTableLayoutPanel_left.BackColor = System.Drawing.SystemColors.Control;
			this.jTableLayoutPanel_left.ColumnCount = 2;
			this.jTableLayoutPanel_left.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.jTableLayoutPanel_left.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.jTableLayoutPanel_left.Controls.Add(this.NavStarAnalystRecView, 0, 2);
			this.jTableLayoutPanel_left.Controls.Add(this.NavInvestRatingDownView, 1, 1);
			this.jTableLayoutPanel_left.Controls.Add(this.NavMaxWeighPricePctView, 0, 0);
			this.jTableLayoutPanel_left.Controls.Add(this.NavInvestRatingUpView, 0, 1);
			this.jTableLayoutPanel_left.Controls.Add(this.NavEarningForcastUpView, 0, 3);
			this.jTableLayoutPanel_left.Controls.Add(this.NavEarningForcastDownView, 1, 3);
			this.jTableLayoutPanel_left.Dock = System.Windows.Forms.DockStyle.Fill;
			this.jTableLayoutPanel_left.Location = new System.Drawing.Point(3, 3);
			this.jTableLayoutPanel_left.Name = "jTableLayoutPanel_left";
			this.jTableLayoutPanel_left.RowCount = 4;
			this.jTableLayoutPanel_left.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.jTableLayoutPanel_left.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.jTableLayoutPanel_left.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.jTableLayoutPanel_left.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.jTableLayoutPanel_left.Size = new System.Drawing.Size(593, 610);
			this.jTableLayoutPanel_left.TabIndex = 0;
			// 
			// NavStarAnalystRecView
			// 
			this.NavStarAnalystRecView.AutoSize = true;
			this.NavStarAnalystRecView.BackColor = System.Drawing.SystemColors.Window;
			this.NavStarAnalystRecView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.jTableLayoutPanel_left.SetColumnSpan(this.NavStarAnalystRecView, 2);
			this.NavStarAnalystRecView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NavStarAnalystRecView.DV = null;
			this.NavStarAnalystRecView.HeaderVisible = true;
			this.NavStarAnalystRecView.Location = new System.Drawing.Point(1, 305);
			this.NavStarAnalystRecView.Margin = new System.Windows.Forms.Padding(1);
			this.NavStarAnalystRecView.Name = "NavStarAnalystRecView";
			this.NavStarAnalystRecView.NavigationName = "label1";
			this.NavStarAnalystRecView.ShowLinkMore = true;
			this.NavStarAnalystRecView.Size = new System.Drawing.Size(591, 150);
			this.NavStarAnalystRecView.TabIndex = 3;
			// 
			// NavInvestRatingDownView
			// 
			this.NavInvestRatingDownView.AutoSize = true;
			this.NavInvestRatingDownView.BackColor = System.Drawing.SystemColors.Window;
			this.NavInvestRatingDownView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.NavInvestRatingDownView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NavInvestRatingDownView.DV = null;
			this.NavInvestRatingDownView.HeaderVisible = true;
			this.NavInvestRatingDownView.Location = new System.Drawing.Point(297, 153);
			this.NavInvestRatingDownView.Margin = new System.Windows.Forms.Padding(1);
			this.NavInvestRatingDownView.Name = "NavInvestRatingDownView";
			this.NavInvestRatingDownView.NavigationName = "label1";
			this.NavInvestRatingDownView.ShowLinkMore = true;
			this.NavInvestRatingDownView.Size = new System.Drawing.Size(295, 150);
			this.NavInvestRatingDownView.TabIndex = 2;
			// 
			// NavMaxWeighPricePctView
			// 
			this.NavMaxWeighPricePctView.AutoSize = true;
			this.NavMaxWeighPricePctView.BackColor = System.Drawing.SystemColors.Window;
			this.NavMaxWeighPricePctView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.jTableLayoutPanel_left.SetColumnSpan(this.NavMaxWeighPricePctView, 2);
			this.NavMaxWeighPricePctView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NavMaxWeighPricePctView.DV = null;
			this.NavMaxWeighPricePctView.HeaderVisible = true;
			this.NavMaxWeighPricePctView.Location = new System.Drawing.Point(1, 1);
			this.NavMaxWeighPricePctView.Margin = new System.Windows.Forms.Padding(1);
			this.NavMaxWeighPricePctView.Name = "NavMaxWeighPricePctView";
			this.NavMaxWeighPricePctView.NavigationName = "label1";
			this.NavMaxWeighPricePctView.ShowLinkMore = true;
			this.NavMaxWeighPricePctView.Size = new System.Drawing.Size(591, 150);
			this.NavMaxWeighPricePctView.TabIndex = 0;
			// 
			// NavInvestRatingUpView
			// 
			this.NavInvestRatingUpView.AutoSize = true;
			this.NavInvestRatingUpView.BackColor = System.Drawing.SystemColors.Window;
			this.NavInvestRatingUpView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.NavInvestRatingUpView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NavInvestRatingUpView.DV = null;
			this.NavInvestRatingUpView.HeaderVisible = true;
			this.NavInvestRatingUpView.Location = new System.Drawing.Point(1, 153);
			this.NavInvestRatingUpView.Margin = new System.Windows.Forms.Padding(1);
			this.NavInvestRatingUpView.Name = "NavInvestRatingUpView";
			this.NavInvestRatingUpView.NavigationName = "label1";
			this.NavInvestRatingUpView.ShowLinkMore = true;
			this.NavInvestRatingUpView.Size = new System.Drawing.Size(294, 150);
			this.NavInvestRatingUpView.TabIndex = 1;
			// 
			// NavEarningForcastUpView
			// 
			this.NavEarningForcastUpView.AutoSize = true;
			this.NavEarningForcastUpView.BackColor = System.Drawing.SystemColors.Window;
			this.NavEarningForcastUpView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.NavEarningForcastUpView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NavEarningForcastUpView.DV = null;
			this.NavEarningForcastUpView.HeaderVisible = true;
			this.NavEarningForcastUpView.Location = new System.Drawing.Point(1, 457);
			this.NavEarningForcastUpView.Margin = new System.Windows.Forms.Padding(1);
			this.NavEarningForcastUpView.Name = "NavEarningForcastUpView";
			this.NavEarningForcastUpView.NavigationName = "label1";
			this.NavEarningForcastUpView.ShowLinkMore = true;
			this.NavEarningForcastUpView.Size = new System.Drawing.Size(294, 152);
			this.NavEarningForcastUpView.TabIndex = 4;
			// 
			// NavEarningForcastDownView
			// 
			this.NavEarningForcastDownView.AutoSize = true;
			this.NavEarningForcastDownView.BackColor = System.Drawing.SystemColors.Window;
			this.NavEarningForcastDownView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.NavEarningForcastDownView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NavEarningForcastDownView.DV = null;
			this.NavEarningForcastDownView.HeaderVisible = true;
			this.NavEarningForcastDownView.Location = new System.Drawing.Point(297, 457);
			this.NavEarningForcastDownView.Margin = new System.Windows.Forms.Padding(1);
			this.NavEarningForcastDownView.Name = "NavEarningForcastDownView";
			this.NavEarningForcastDownView.NavigationName = "label1";
			this.NavEarningForcastDownView.ShowLinkMore = true;
			this.NavEarningForcastDownView.Size = new System.Drawing.Size(295, 152);
			this.NavEarningForcastDownView.TabIndex = 5;
			// 
			// jTableLayoutPanel_right
			// 
			this.jTableLayoutPanel_right.BackColor = System.Drawing.SystemColors.Control;
			this.jTableLayoutPanel_right.ColumnCount = 1;
			this.jTableLayoutPanel_right.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.jTableLayoutPanel_right.Controls.Add(this.NavFirstConcernView, 0, 2);
			this.jTableLayoutPanel_right.Controls.Add(this.NavInstituteStockPoolView, 0, 0);
			this.jTableLayoutPanel_right.Controls.Add(this.NavMaxRatingCountView, 0, 1);
			this.jTableLayoutPanel_right.Dock = System.Windows.Forms.DockStyle.Fill;
			this.jTableLayoutPanel_right.Location = new System.Drawing.Point(602, 3);
			this.jTableLayoutPanel_right.Name = "jTableLayoutPanel_right";
			this.jTableLayoutPanel_right.RowCount = 3;
			this.jTableLayoutPanel_right.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
			this.jTableLayoutPanel_right.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
			this.jTableLayoutPanel_right.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34F));
			this.jTableLayoutPanel_right.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.jTableLayoutPanel_right.Size = new System.Drawing.Size(318, 610);
			this.jTableLayoutPanel_right.TabIndex = 1;
			// 
			// NavFirstConcernView
			// 
			this.NavFirstConcernView.AutoSize = true;
			this.NavFirstConcernView.BackColor = System.Drawing.SystemColors.Window;
			this.NavFirstConcernView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.NavFirstConcernView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NavFirstConcernView.DV = null;
			this.NavFirstConcernView.HeaderVisible = true;
			this.NavFirstConcernView.Location = new System.Drawing.Point(1, 403);
			this.NavFirstConcernView.Margin = new System.Windows.Forms.Padding(1);
			this.NavFirstConcernView.Name = "NavFirstConcernView";
			this.NavFirstConcernView.NavigationName = "label1";
			this.NavFirstConcernView.ShowLinkMore = true;
			this.NavFirstConcernView.Size = new System.Drawing.Size(316, 206);
			this.NavFirstConcernView.TabIndex = 4;
			// 
			// NavInstituteStockPoolView
			// 
			this.NavInstituteStockPoolView.AutoSize = true;
			this.NavInstituteStockPoolView.BackColor = System.Drawing.SystemColors.Window;
			this.NavInstituteStockPoolView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.NavInstituteStockPoolView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NavInstituteStockPoolView.DV = null;
			this.NavInstituteStockPoolView.HeaderVisible = true;
			this.NavInstituteStockPoolView.Location = new System.Drawing.Point(1, 1);
			this.NavInstituteStockPoolView.Margin = new System.Windows.Forms.Padding(1);
			this.NavInstituteStockPoolView.Name = "NavInstituteStockPoolView";
			this.NavInstituteStockPoolView.NavigationName = "label1";
			this.NavInstituteStockPoolView.ShowLinkMore = true;
			this.NavInstituteStockPoolView.Size = new System.Drawing.Size(316, 199);
			this.NavInstituteStockPoolView.TabIndex = 2;
			// 
			// NavMaxRatingCountView
			// 
			this.NavMaxRatingCountView.AutoSize = true;
			this.NavMaxRatingCountView.BackColor = System.Drawing.SystemColors.Window;
			this.NavMaxRatingCountView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.NavMaxRatingCountView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NavMaxRatingCountView.DV = null;
			this.NavMaxRatingCountView.HeaderVisible = true;
			this.NavMaxRatingCountView.Location = new System.Drawing.Point(1, 202);
			this.NavMaxRatingCountView.Margin = new System.Windows.Forms.Padding(1);
			this.NavMaxRatingCountView.Name = "NavMaxRatingCountView";
			this.NavMaxRatingCountView.NavigationName = "label1";
			this.NavMaxRatingCountView.ShowLinkMore = true;
			this.NavMaxRatingCountView.Size = new System.Drawing.Size(316, 199);
			this.NavMaxRatingCountView.TabIndex = 3;
			// 
			// jTableLayoutPanel_main
			// 
			this.jTableLayoutPanel_main.BackColor = System.Drawing.SystemColors.Control;
			this.jTableLayoutPanel_main.ColumnCount = 2;
			this.jTableLayoutPanel_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
			this.jTableLayoutPanel_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
			this.jTableLayoutPanel_main.Controls.Add(this.jTableLayoutPanel_left, 0, 0);
			this.jTableLayoutPanel_main.Controls.Add(this.jTableLayoutPanel_right, 1, 0);
			this.jTableLayoutPanel_main.Dock = System.Windows.Forms.DockStyle.Fill;
			this.jTableLayoutPanel_main.Location = new System.Drawing.Point(0, 0);
			this.jTableLayoutPanel_main.Name = "jTableLayoutPanel_main";
			this.jTableLayoutPanel_main.RowCount = 1;
			this.jTableLayoutPanel_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.jTableLayoutPanel_main.Size = new System.Drawing.Size(923, 616);
			this.jTableLayoutPanel_main.TabIndex = 2;
			// 
			// InvestOpportunityNaviView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.jTableLayoutPanel_main);
			this.Name = "InvestOpportunityNaviView";
			this.Size = new System.Drawing.Size(923, 616);
			this.jTableLayoutPanel_left.ResumeLayout(false);
			this.jTableLayoutPanel_left.PerformLayout();
			this.jTableLayoutPanel_right.ResumeLayout(false);
			this.jTableLayoutPanel_right.PerformLayout();
			this.jTableLayoutPanel_main.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
