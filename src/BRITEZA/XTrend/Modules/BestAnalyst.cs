/*
 * Shows two read-only grids, one of top research institutes and one of top analysts, filled from
 * the remoting service once an InitView event names this view's type. The institute fetch runs
 * through Utility.ExecuteAsync, and its completion delegate binds that grid and only then starts
 * the analyst fetch. Clicking a name in the first column of either grid builds a Target for
 * ReportBrowseCombine with that name as the search filter and hands it to linkController. Both
 * controllers are injected by the container and shared by the loaders and the click handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;

using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    [SmartPart(), CombineInfo("机构研究 -- 最佳分析师推荐")]
    public class BestAnalyst : JobView
    {        
        private TableLayoutPanel jTableLayoutPanel1;
        private Panel jPanel1;
        private Label jLabalTitle;
        private JDataGridView BestInstituteView;
        private Panel jPanel2;
        private Label jLabel1;
        private JDataGridView BestAnalystView;
        private DataGridViewLinkColumn ANA_NAME;
        /// <summary>
        /// The trailing 1 keeps field names unique while both grids bind the same data columns.
        /// Binding goes by DataPropertyName, so renaming a result column empties the matching grid
        /// column.
        /// </summary>
        private DataGridViewTextBoxColumn ORGNAME1;
        private DataGridViewTextBoxColumn NEW_FORTURE_RANK1;
        private DataGridViewTextBoxColumn NEW_FORTURE_NAME1;
        private DataGridViewLinkColumn ORGNAME;
        private DataGridViewTextBoxColumn NEW_FORTURE_RANK;
        private DataGridViewTextBoxColumn REP_NUMBER;
        private DataGridViewTextBoxColumn NEW_FORTURE_NAME;

        private ViewController viewController = null;
        /// <summary>
        /// Set through the write-only LinkController property and read only by the two click
        /// handlers, so it must be injected before a name is clicked.
        /// </summary>
        private LinkController linkController = null;

        private IContainer components = null;
        
        /// <summary>
        /// Only builds the controls; the grids stay empty until a matching InitView event calls
        /// Init.
        /// </summary>
        public BestAnalyst()
        {
            InitializeComponent();             
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // InitView is broadcast to every view, so only the one whose type name matches the
            // target loads data.
            if (e.Data.ID == this.GetType().FullName)
            {
                Init();
            }
        }

        /// <summary>
        /// Starts only the institute load, because the analyst load is started from that load's
        /// completion delegate.
        /// </summary>
        private void Init()
        {               
            Init_BestInstitute();            
        }        

        /// <summary>
        /// Injected by the container. Init uses it without a null check, so it must be set before
        /// InitView arrives.
        /// </summary>
        [CreateNew()]
        public ViewController ViewController
        {            
            set { viewController = value; }
        }

        [CreateNew()]
        public LinkController LinkController
        {
            set { linkController = value; }
        }

        /// <summary>
        /// The three delegates are passed in order as the background fetch, the success step and
        /// the error step, followed by the grid that this load fills.
        /// </summary>
        private void Init_BestInstitute()
        {
            // Written by the background delegate and read by the completion delegate, so both must
            // share this captured local.
            DataTable dt = new DataTable();

            Utility.ExecuteAsync(
                delegate
                {
                    // Each fetch reports its own two-step progress: 1 of 2 while loading, then 2
                    // of 2 with an empty message when finished.
                    viewController.SetProgress(1, 2, "正在获取最佳研究机构数据");

                    // If this call throws, the error delegate runs instead and dt stays the empty
                    // table created above.
                    dt = this.RemotingService
                        .GetOrganizationResearcher()
                        .GetBestInstitute();
                },

                delegate
                {
                    // Each run replaces the grid's source with a new view over the fetched table,
                    // and the columns pick their values by DataPropertyName.
                    BestInstituteView.DataSource = new DataView(dt);

                    viewController.SetProgress(2, 2, string.Empty);

                    // Chaining the analyst fetch here makes the two loads run one after the other.
                    // If the institute fetch fails, the error path never calls it and the analyst
                    // table stays empty.
                    Init_BestAnalyst();
                },

                delegate(Exception ex)
                {
                    // The error path also reports 2 of 2, so the progress message is cleared
                    // before the error box appears.
                    viewController.SetProgress(2, 2, string.Empty);

                    MessageBox.Show(ex.Message);
                },

                this.BestInstituteView                
            );
        }

        /// <summary>
        /// Follows the same pattern as the institute load but is started only from that load's
        /// success delegate, so it ends the chain.
        /// </summary>
        private void Init_BestAnalyst()
        {
            DataTable dt = new DataTable();

            Utility.ExecuteAsync(
                delegate
                {
                    viewController.SetProgress(1, 2, "正在获取最佳分析师数据");

                    dt = this.RemotingService
                        .GetOrganizationResearcher()
                        .GetBestAnalyst();
                },

                delegate
                {
                    // Binds the analyst grid only after its own fetch succeeds; on failure the
                    // grid keeps its previous source.
                    BestAnalystView.DataSource = new DataView(dt);

                    viewController.SetProgress(2, 2, string.Empty);
                },

                delegate(Exception ex)
                {
                    viewController.SetProgress(2, 2, string.Empty);

                    MessageBox.Show(ex.Message);
                },

                this.BestAnalystView
            );
        }

        private void BestInstituteView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the link column in both grids. Row -1 is the column header.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                // Trim makes a name of only spaces, such as "  ", become empty, so the check below
                // skips navigation for it.
                string searchInstituteName =
                    BestInstituteView.Rows[e.RowIndex].Cells[0].Value.ToString().Trim();

                if (!string.IsNullOrEmpty(searchInstituteName))
                {
                    Target target = new Target();
                    // The ID uses the same full-type-name convention that OnInitView compares
                    // against, so the report browser can recognise itself as the target.
                    target.ID = typeof(ReportBrowseCombine).FullName;
                    target.Type = TargetType.InstanceFromCode;
                    target.AddParameter("SearchInstituteName", searchInstituteName);
                    // The other filters are cleared so the report browser searches by institute
                    // name alone.
                    target.AddParameter("SearchAnalystName", string.Empty);
                    target.AddParameter("SearchStockCode", string.Empty);
                    target.AddParameter("SearchCFname", string.Empty);
                    target.AddParameter("UseDefaultDate", "1");
                    target.AddParameter("SearchItemsChanged", "1");

                    // Navigation goes through linkController with the module and page names plus
                    // the Target, so this view needs no reference to the report browser.
                    linkController.JumpTo("OrganizationResearch", "Report", target);
                }
            }
        }

        /// <summary>
        /// Mirrors the institute handler but reads the ANA_NAME cell and sets the analyst filter
        /// instead of the institute filter.
        /// </summary>
        private void BestAnalystView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                string searchAnalystName = 
                    BestAnalystView.Rows[e.RowIndex].Cells[0].Value.ToString().Trim();

                if (!string.IsNullOrEmpty(searchAnalystName))
                {
                    Target target = new Target();
                    target.ID = typeof(ReportBrowseCombine).FullName;
                    target.Type = TargetType.InstanceFromCode;
                    target.AddParameter("SearchAnalystName", searchAnalystName);
                    // The other filters are cleared so the report browser searches by analyst name
                    // alone.
                    target.AddParameter("SearchInstituteName", string.Empty);
                    target.AddParameter("SearchStockCode", string.Empty);
                    target.AddParameter("SearchCFname", string.Empty);
                    target.AddParameter("UseDefaultDate", "1");
                    target.AddParameter("SearchItemsChanged", "1");

                    linkController.JumpTo("OrganizationResearch", "Report", target);
                }
            }
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose and only if it exists;
        /// the base class always runs afterwards.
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
        /// Lays out a one-column table of four controls in order: a title bar, the institute grid,
        /// a second title bar and the analyst grid. The two title rows have a fixed height of 24,
        /// and the two grid rows split the remaining height evenly. Both grids are read-only,
        /// select whole rows, fill their width with columns, hide row headers and show "--" for
        /// null cells. Each grid's CellContentClick is wired to its own handler here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle analystHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle analystCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle analystRowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle instituteHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle instituteCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle instituteRowHeaderStyle = new DataGridViewCellStyle();
            this.jTableLayoutPanel1 = new TableLayoutPanel();
            this.BestAnalystView = new JDataGridView();
            this.ANA_NAME = new DataGridViewLinkColumn();
            this.ORGNAME1 = new DataGridViewTextBoxColumn();
            this.NEW_FORTURE_RANK1 = new DataGridViewTextBoxColumn();
            this.NEW_FORTURE_NAME1 = new DataGridViewTextBoxColumn();
            this.jPanel1 = new Panel();
            this.jLabalTitle = new Label();
            this.BestInstituteView = new JDataGridView();
            this.jPanel2 = new Panel();
            this.jLabel1 = new Label();
            this.ORGNAME = new DataGridViewLinkColumn();
            this.NEW_FORTURE_RANK = new DataGridViewTextBoxColumn();
            this.REP_NUMBER = new DataGridViewTextBoxColumn();
            this.NEW_FORTURE_NAME = new DataGridViewTextBoxColumn();
            this.jTableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.BestAnalystView)).BeginInit();
            this.jPanel1.SuspendLayout();
            ((ISupportInitialize)(this.BestInstituteView)).BeginInit();
            this.jPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel1
            // 
            this.jTableLayoutPanel1.BackColor = Color.FromArgb(236, 233, 216);
            this.jTableLayoutPanel1.ColumnCount = 1;
            this.jTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            // Below its title row, where .NET moves it from the title's cell (Mono keeps both in the cell).
            this.jTableLayoutPanel1.Controls.Add(this.BestAnalystView, 0, 3);
            this.jTableLayoutPanel1.Controls.Add(this.jPanel1, 0, 0);
            this.jTableLayoutPanel1.Controls.Add(this.BestInstituteView, 0, 1);
            this.jTableLayoutPanel1.Controls.Add(this.jPanel2, 0, 2);
            this.jTableLayoutPanel1.Dock = DockStyle.Fill;
            this.jTableLayoutPanel1.Location = new Point(0, 0);
            this.jTableLayoutPanel1.Name = "jTableLayoutPanel1";
            this.jTableLayoutPanel1.RowCount = 3;
            this.jTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.jTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.jTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.jTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.jTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.jTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.jTableLayoutPanel1.Size = new Size(738, 573);
            this.jTableLayoutPanel1.TabIndex = 0;
            // 
            // BestAnalystView
            // 
            this.BestAnalystView.AllowUserToAddRows = false;
            this.BestAnalystView.AllowUserToDeleteRows = false;
            this.BestAnalystView.AllowUserToResizeColumns = false;
            this.BestAnalystView.AllowUserToResizeRows = false;
            this.BestAnalystView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.BestAnalystView.BackgroundColor = SystemColors.Window;
            this.BestAnalystView.BorderStyle = BorderStyle.None;
            this.BestAnalystView.CellBorderStyle = DataGridViewCellBorderStyle.None;
            analystHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            analystHeaderStyle.BackColor = SystemColors.Control;
            analystHeaderStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            analystHeaderStyle.ForeColor = SystemColors.WindowText;
            analystHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            analystHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            analystHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.BestAnalystView.ColumnHeadersDefaultCellStyle = analystHeaderStyle;
            this.BestAnalystView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.BestAnalystView.Columns.AddRange(new DataGridViewColumn[] {
                this.ANA_NAME,
                this.ORGNAME1,
                this.NEW_FORTURE_RANK1,
                this.NEW_FORTURE_NAME1});
            analystCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            analystCellStyle.BackColor = SystemColors.Window;
            analystCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            analystCellStyle.ForeColor = SystemColors.ControlText;
            analystCellStyle.SelectionBackColor = SystemColors.Highlight;
            analystCellStyle.SelectionForeColor = SystemColors.HighlightText;
            analystCellStyle.WrapMode = DataGridViewTriState.False;
            this.BestAnalystView.DefaultCellStyle = analystCellStyle;
            this.BestAnalystView.Dock = DockStyle.Fill;
            this.BestAnalystView.GridColor = Color.FromArgb(201, 201, 201);
            this.BestAnalystView.Location = new Point(1, 311);
            this.BestAnalystView.Margin = new Padding(1);
            this.BestAnalystView.Name = "BestAnalystView";
            this.BestAnalystView.ReadOnly = true;
            analystRowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            analystRowHeaderStyle.BackColor = SystemColors.Control;
            analystRowHeaderStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            analystRowHeaderStyle.ForeColor = SystemColors.WindowText;
            analystRowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            analystRowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            analystRowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.BestAnalystView.RowHeadersDefaultCellStyle = analystRowHeaderStyle;
            this.BestAnalystView.RowHeadersVisible = false;
            this.BestAnalystView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.BestAnalystView.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.BestAnalystView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.BestAnalystView.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(187, 217, 245);
            this.BestAnalystView.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.BestAnalystView.RowTemplate.Height = 23;
            this.BestAnalystView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.BestAnalystView.Size = new Size(736, 261);
            this.BestAnalystView.TabIndex = 6;
            this.BestAnalystView.CellContentClick += new DataGridViewCellEventHandler(this.BestAnalystView_CellContentClick);
            // 
            // ANA_NAME
            // 
            this.ANA_NAME.DataPropertyName = "ANA_NAME";
            this.ANA_NAME.HeaderText = "分析师";
            this.ANA_NAME.Name = "ANA_NAME";
            this.ANA_NAME.ReadOnly = true;
            // 
            // ORGNAME1
            // 
            this.ORGNAME1.DataPropertyName = "ORGNAME";
            this.ORGNAME1.HeaderText = "机构名称";
            this.ORGNAME1.Name = "ORGNAME1";
            this.ORGNAME1.ReadOnly = true;
            // 
            // NEW_FORTURE_RANK1
            // 
            this.NEW_FORTURE_RANK1.DataPropertyName = "NEW_FORTURE_RANK";
            this.NEW_FORTURE_RANK1.HeaderText = "获奖名次";
            this.NEW_FORTURE_RANK1.Name = "NEW_FORTURE_RANK1";
            this.NEW_FORTURE_RANK1.ReadOnly = true;
            // 
            // NEW_FORTURE_NAME1
            // 
            this.NEW_FORTURE_NAME1.DataPropertyName = "NEW_FORTURE_NAME";
            this.NEW_FORTURE_NAME1.HeaderText = "评比类别";
            this.NEW_FORTURE_NAME1.Name = "NEW_FORTURE_NAME1";
            this.NEW_FORTURE_NAME1.ReadOnly = true;
            // 
            // jPanel1
            // 
            this.jPanel1.BackColor = Color.FromArgb(143, 184, 236);
            this.jPanel1.Controls.Add(this.jLabalTitle);
            this.jPanel1.Dock = DockStyle.Fill;
            this.jPanel1.Location = new Point(0, 0);
            this.jPanel1.Margin = new Padding(0);
            this.jPanel1.Name = "jPanel1";
            this.jPanel1.Size = new Size(738, 24);
            this.jPanel1.TabIndex = 3;
            // 
            // jLabalTitle
            // 
            this.jLabalTitle.AutoSize = true;
            this.jLabalTitle.BackColor = Color.FromArgb(143, 184, 236);
            this.jLabalTitle.Font = new Font("宋体", 10F, FontStyle.Bold);
            this.jLabalTitle.ForeColor = Color.White;
            this.jLabalTitle.Location = new Point(4, 5);
            this.jLabalTitle.Name = "jLabalTitle";
            this.jLabalTitle.Size = new Size(97, 14);
            this.jLabalTitle.TabIndex = 1;
            this.jLabalTitle.Text = "最佳研究机构";
            // 
            // BestInstituteView
            // 
            this.BestInstituteView.AllowUserToAddRows = false;
            this.BestInstituteView.AllowUserToDeleteRows = false;
            this.BestInstituteView.AllowUserToResizeColumns = false;
            this.BestInstituteView.AllowUserToResizeRows = false;
            this.BestInstituteView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.BestInstituteView.BackgroundColor = SystemColors.Window;
            this.BestInstituteView.BorderStyle = BorderStyle.None;
            this.BestInstituteView.CellBorderStyle = DataGridViewCellBorderStyle.None;
            instituteHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            instituteHeaderStyle.BackColor = SystemColors.Control;
            instituteHeaderStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            instituteHeaderStyle.ForeColor = SystemColors.WindowText;
            instituteHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            instituteHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            instituteHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.BestInstituteView.ColumnHeadersDefaultCellStyle = instituteHeaderStyle;
            this.BestInstituteView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.BestInstituteView.Columns.AddRange(new DataGridViewColumn[] {
                this.ORGNAME,
                this.NEW_FORTURE_RANK,
                this.REP_NUMBER,
                this.NEW_FORTURE_NAME});
            instituteCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            instituteCellStyle.BackColor = SystemColors.Window;
            instituteCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            instituteCellStyle.ForeColor = SystemColors.ControlText;
            instituteCellStyle.SelectionBackColor = SystemColors.Highlight;
            instituteCellStyle.SelectionForeColor = SystemColors.HighlightText;
            instituteCellStyle.WrapMode = DataGridViewTriState.False;
            this.BestInstituteView.DefaultCellStyle = instituteCellStyle;
            this.BestInstituteView.Dock = DockStyle.Fill;
            this.BestInstituteView.GridColor = Color.FromArgb(201, 201, 201);
            this.BestInstituteView.Location = new Point(1, 25);
            this.BestInstituteView.Margin = new Padding(1);
            this.BestInstituteView.Name = "BestInstituteView";
            this.BestInstituteView.ReadOnly = true;
            instituteRowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            instituteRowHeaderStyle.BackColor = SystemColors.Control;
            instituteRowHeaderStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            instituteRowHeaderStyle.ForeColor = SystemColors.WindowText;
            instituteRowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            instituteRowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            instituteRowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.BestInstituteView.RowHeadersDefaultCellStyle = instituteRowHeaderStyle;
            this.BestInstituteView.RowHeadersVisible = false;
            this.BestInstituteView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.BestInstituteView.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.BestInstituteView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.BestInstituteView.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(187, 217, 245);
            this.BestInstituteView.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.BestInstituteView.RowTemplate.Height = 23;
            this.BestInstituteView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.BestInstituteView.Size = new Size(736, 260);
            this.BestInstituteView.TabIndex = 4;
            this.BestInstituteView.CellContentClick += new DataGridViewCellEventHandler(this.BestInstituteView_CellContentClick);
            // 
            // jPanel2
            // 
            this.jPanel2.BackColor = Color.FromArgb(143, 184, 236);
            this.jPanel2.Controls.Add(this.jLabel1);
            this.jPanel2.Dock = DockStyle.Fill;
            this.jPanel2.Location = new Point(0, 286);
            this.jPanel2.Margin = new Padding(0);
            this.jPanel2.Name = "jPanel2";
            this.jPanel2.Size = new Size(738, 24);
            this.jPanel2.TabIndex = 5;
            // 
            // jLabel1
            // 
            this.jLabel1.AutoSize = true;
            this.jLabel1.BackColor = Color.FromArgb(143, 184, 236);
            this.jLabel1.Font = new Font("宋体", 10F, FontStyle.Bold);
            this.jLabel1.ForeColor = Color.White;
            this.jLabel1.Location = new Point(4, 5);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new Size(157, 14);
            this.jLabel1.TabIndex = 1;
            this.jLabel1.Text = "行业与策略最佳分析师";
            // 
            // ORGNAME
            // 
            this.ORGNAME.DataPropertyName = "ORGNAME";
            this.ORGNAME.HeaderText = "机构名称";
            this.ORGNAME.Name = "ORGNAME";
            this.ORGNAME.ReadOnly = true;
            // 
            // NEW_FORTURE_RANK
            // 
            this.NEW_FORTURE_RANK.DataPropertyName = "NEW_FORTURE_RANK";
            this.NEW_FORTURE_RANK.HeaderText = "获奖名次";
            this.NEW_FORTURE_RANK.Name = "NEW_FORTURE_RANK";
            this.NEW_FORTURE_RANK.ReadOnly = true;
            this.NEW_FORTURE_RANK.Resizable = DataGridViewTriState.True;
            // 
            // REP_NUMBER
            // 
            this.REP_NUMBER.DataPropertyName = "REP_NUMBER";
            this.REP_NUMBER.HeaderText = "报告数量";
            this.REP_NUMBER.Name = "REP_NUMBER";
            this.REP_NUMBER.ReadOnly = true;
            // 
            // NEW_FORTURE_NAME
            // 
            this.NEW_FORTURE_NAME.DataPropertyName = "NEW_FORTURE_NAME";
            this.NEW_FORTURE_NAME.HeaderText = "评比类别";
            this.NEW_FORTURE_NAME.Name = "NEW_FORTURE_NAME";
            this.NEW_FORTURE_NAME.ReadOnly = true;
            // 
            // BestAnalyst
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel1);
            this.Name = "BestAnalyst";
            this.Size = new Size(738, 573);
            this.jTableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.BestAnalystView)).EndInit();
            this.jPanel1.ResumeLayout(false);
            this.jPanel1.PerformLayout();
            ((ISupportInitialize)(this.BestInstituteView)).EndInit();
            this.jPanel2.ResumeLayout(false);
            this.jPanel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
