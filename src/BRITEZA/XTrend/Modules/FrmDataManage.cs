/*
 * Presents a data management dialog whose left toolbar switches between clean, backup, restore and
 * download panels. Backup copies ViewConfig.xml, ColorScheme.xml and UserStockGroup.xml from the
 * application directory into Personal and SelectStock subfolders of a chosen folder. Restore
 * copies them back from the same layout, so the two handlers must agree on folder and file names.
 * Both report one summary line per selected item in a message box. An injected quote service is
 * forwarded to the download panel, whose state also decides whether the dialog may close and
 * whether key presses are passed on.
 */
using System.Drawing;
using System;
using System.IO;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Modules.Properties;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// Hosts four panels docked to the same area right of the toolbar. Each toolbar button brings
    /// its panel to the front, so only the frontmost panel is visible.
    /// </summary>
    public class FrmDataManage:FrmDialog
    {
		/// <summary>
		/// InitializeComponent stacks these top to bottom in the toolbar at y = 0, 64, 128 and 192
		/// (clean, backup, restore, download), each 64 by 64 pixels.
		/// </summary>
		private JImageRadioButton rbDataDownLoad;
		private JImageRadioButton rbDataRestore;
		private JImageRadioButton rbDataBackup;
		private JImageRadioButton rbDataClean;
        private System.Windows.Forms.Panel pnlToolBar;
        /// <summary>
        /// The restore and backup panels supply the folder (FileName) and the selected item lists
        /// that the Restore and Backup handlers read. The download panel also supplies the close
        /// button tested in FrmDataManage_FormClosing.
        /// </summary>
        private JDataClean jDataClean;
        private JDataBackup jDataBackup;
        private JDataDownLoad jDataDownLoad;
        private JDataRestore jDataRestore;
        
        /// <summary>
        /// Holds the last value given to StockQuoteService, which also passes it on to
        /// jDataDownLoad.
        /// </summary>
        private IStockQuote stockQuote = null;
        /// <summary>
        /// True only while the download panel is in front. OnKeyPress uses it to decide whether key
        /// presses reach the base form.
        /// </summary>
        private bool isDownLoadToFront = false;

        private System.ComponentModel.IContainer components = null;
        
        
        /// <summary>
        /// InitializeComponent assigns Resources.SHico as the icon, and the assignment after it
        /// replaces that one, so it must stay after the call.
        /// </summary>
        public FrmDataManage()
        {
            InitializeComponent();
            
            this.Icon = BRITEZA.XTrend.Common.Custom.GetFormIcon();
        }

        /// <summary>
        /// Write-only and marked with the ServiceDependency attribute. The setter reaches
        /// jDataDownLoad, which exists once the constructor has run InitializeComponent.
        /// </summary>
        [BRITEZA.RENRILIN.MVC.ServiceDependency]
        public IStockQuote StockQuoteService {
            set {
                this.stockQuote = value;
                this.jDataDownLoad.StockQuoteService = this.stockQuote;
            }
        }
        
        /// <summary>
        /// The base OnLoad runs first, so the base form finishes its own load handling before the
        /// toolbar state is set.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            
            // The download panel is added to Controls first, so it starts frontmost. Checking its
            // button here keeps the toolbar in step with that.
            this.rbDataDownLoad.Check = true;
        }
        
        //屏蔽系统消息
        protected override void OnKeyDown(KeyEventArgs e)
        {
        }
        
        /// <summary>
        /// 获得数据下载对象（目的：提取对话框中数据的进度，便于主框体的数据下载时与数据对话框同步）
        /// </summary>
        public KLineProgress GetKLineProgress
        {
            // Reads through to the download panel on every access, so it reflects whatever
            // progress object that panel holds at the time.
            get { return this.jDataDownLoad.GetKLineProgress; }
        }
        
        /// <summary>
        /// Wired to the Click event of all four toolbar buttons in InitializeComponent.
        /// </summary>
        private void rb_Checked(object sender, System.EventArgs e)
        {
            JImageRadioButton rb = sender as JImageRadioButton;
            // Dispatches on the Name strings set in InitializeComponent. Renaming a button without
            // changing its case here silently stops it switching panels.
            switch (rb.Name)
            {
                case "rbDataExport":
                    break;
                case "rbDataClean":
                    this.isDownLoadToFront = false;
                    this.jDataClean.BringToFront();
                    break;
                case "rbDataBackup":
                    this.isDownLoadToFront = false;
                    this.jDataBackup.BringToFront();
                    break;
                case "rbDataRestore":
                    this.isDownLoadToFront = false;
                    this.jDataRestore.BringToFront();
                    break;
                case "rbDataDownLoad":
                    // The flag is set before the panel comes forward, so OnKeyPress matches the
                    // visible panel. The clean, backup and restore cases clear it.
                    this.isDownLoadToFront = true;
                    this.jDataDownLoad.BringToFront();
                    break;
            }
        }

        private void FrmDataManage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A disabled close button on the download panel means a download is running. Closing
            // is refused until the user cancels it.
            Button closeButton = this.jDataDownLoad.GetDownLoadClose();
            if (!closeButton.Enabled)
            { 
                // The message comes first, and then setting e.Cancel keeps the dialog open.
                MessageBox.Show("请先取消盘后数据下载！","数据管理");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Raised by the restore panel's Restore event. For example, if RestoreFiles holds Personal
        /// and the folder's Personal subfolder has only ViewConfig.xml, str ends with the
        /// view-settings success line followed by the no-color-settings line.
        /// </summary>
        private void jDataRestore_Restore(object sender, System.EventArgs e)
        {
            string str = string.Empty;
            // Only an empty folder is rejected here. An empty RestoreFiles list leads to an empty
            // summary box.
            if (string.IsNullOrEmpty(this.jDataRestore.FileName))
            {
                // Returning here skips the summary box entirely.
                MessageBox.Show("请选择文件或者要恢复的数据项",
                    "数据恢复",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                   return;
            }
            // Formula and diary items add only a "nothing to restore" line and never touch files.
            foreach (BackupFileType type in this.jDataRestore.RestoreFiles)
            {
                switch (type)
                {
                    case BackupFileType.DefineFormula:
                        str += "没有要恢复的自定义公式数据. \n";
                        break;
                    case BackupFileType.Invest:
                        str += "没有要恢复的投资日记数据. \n";
                        break;
                    case BackupFileType.Personal:
                        {
                            string path = string.Format("{0}\\{1}", System.AppDomain.CurrentDomain.BaseDirectory, "ViewConfig.xml"); ;
                            // Files are read from the Personal subfolder that backup writes.
                            string backupViewConfig = string.Format("{0}\\{1}\\{2}", this.jDataRestore.FileName, "Personal", "ViewConfig.xml");
                            if (File.Exists(backupViewConfig))
                            {
                                // Overwrites the live file in the application directory. A copy
                                // failure is not caught here and propagates out of the handler.
                                File.Copy(backupViewConfig, path, true);
                                str += "个性化版面设置数据恢复成功. \n";
                            }
                            else
                            {
                                str += "没有要恢复的个性化版面设置设置数据. \n";
                            }
                            string colorSchemePath = string.Format("{0}\\{1}", System.AppDomain.CurrentDomain.BaseDirectory, "ColorScheme.xml"); ;
                            string backupColorScheme = string.Format("{0}\\{1}\\{2}", this.jDataRestore.FileName, "Personal", "ColorScheme.xml");
                            if (File.Exists(backupColorScheme))
                            {
                                File.Copy(backupColorScheme, colorSchemePath, true);
                                str = str + "个性化颜色设置数据恢复成功. \n";
                                // The break sits inside the if and ends the whole case, so the
                                // line after it runs only when ColorScheme.xml is absent.
                                break;
                            }
                            str = str + "没有要恢复的个性化颜色设置数据. \n";
                            break;
                        }
                    case BackupFileType.SelectStock:
                        {
                            string stockGroupPath = string.Format("{0}\\{1}", System.AppDomain.CurrentDomain.BaseDirectory, "UserStockGroup.xml");
                            // Read from the SelectStock subfolder that backup writes.
                            string backupStockGroup = string.Format("{0}\\{1}\\{2}", this.jDataRestore.FileName, "SelectStock", "UserStockGroup.xml");
                            if (File.Exists(backupStockGroup))
                            {
                                // This overwrites the live stock group file. If the copy throws,
                                // the handler exits before the summary box is shown.
                                File.Copy(backupStockGroup, stockGroupPath, true);
                                str += "自选股数据恢复成功. \n";
                            }
                            else
                            {
                                str += "没有要恢复的自选股数据. \n";
                            }
                            break;
                        }
                }
            }
            // The summary holds one line per selected item, in the order RestoreFiles returns
            // them.
            MessageBox.Show(str,
                "数据恢复",
                MessageBoxButtons.OK, 
                MessageBoxIcon.Information);
        }

        /// <summary>
        /// Raised by the backup panel's Backup event. If BackupFiles holds Personal and SelectStock
        /// and the target folder is F, it creates F\Personal and F\SelectStock when needed, copies
        /// whichever of the three XML files exist, and shows two success lines.
        /// </summary>
        private void jDataBackup_Backup(object sender, System.EventArgs e)
        {
            string str = string.Empty;
            // Backup needs both a target folder and at least one checked item.
            if (string.IsNullOrEmpty(this.jDataBackup.FileName) || (this.jDataBackup.BackupFiles.Count == 0))
            {
                MessageBox.Show("请选择目录或者要备份的数据项",
                    "数据备份",
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Information);
                return;
            }
            // Items are handled in the order BackupFiles yields them. A repeated entry repeats its
            // copies and its summary line.
            foreach (BackupFileType type in this.jDataBackup.BackupFiles)
            {
                switch (type)
                {
                    case BackupFileType.DefineFormula:
                        str += "没有要备份的自定义公式数据. \n";
                        break;
                    case BackupFileType.Invest:
                        str += "没有要备份的投资日记数据. \n";
                        break;
                    case BackupFileType.Personal:
                    {
                        // Each item gets its own subfolder under the target, created on first use.
                        if (!Directory.Exists(string.Format("{0}\\{1}", this.jDataBackup.FileName, "Personal")))
                        {
                            Directory.CreateDirectory(string.Format("{0}\\{1}", this.jDataBackup.FileName, "Personal"));
                        }
                        if (File.Exists(string.Format("{0}\\{1}", System.AppDomain.CurrentDomain.BaseDirectory, "ViewConfig.xml")))
                        {
                            // Only files that exist are copied, and an earlier backup in the same
                            // folder is overwritten.
                            File.Copy(string.Format("{0}\\{1}", System.AppDomain.CurrentDomain.BaseDirectory, "ViewConfig.xml"), string.Format("{0}\\{1}\\{2}", this.jDataBackup.FileName, "Personal", "ViewConfig.xml"), true);
                        }
                        if (File.Exists(string.Format("{0}\\{1}", System.AppDomain.CurrentDomain.BaseDirectory, "ColorScheme.xml")))
                        {
                            File.Copy(string.Format("{0}\\{1}", System.AppDomain.CurrentDomain.BaseDirectory, "ColorScheme.xml"), string.Format("{0}\\{1}\\{2}", this.jDataBackup.FileName, "Personal", "ColorScheme.xml"), true);
                        }
                        // The success line is appended whether or not either file existed.
                        str += "备份个性化设置数据成功. \n";
                        break;
                    }
                    case BackupFileType.SelectStock:
                        // Same pattern as Personal: the subfolder is created on demand, and the
                        // success line below is added even when UserStockGroup.xml is absent.
                        if (!Directory.Exists(string.Format("{0}\\{1}", this.jDataBackup.FileName, "SelectStock")))
                        {
                            Directory.CreateDirectory(string.Format("{0}\\{1}", this.jDataBackup.FileName, "SelectStock"));
                        }
                        if (File.Exists(string.Format("{0}\\{1}", System.AppDomain.CurrentDomain.BaseDirectory, "UserStockGroup.xml")))
                        {
                            File.Copy(string.Format("{0}\\{1}", System.AppDomain.CurrentDomain.BaseDirectory, "UserStockGroup.xml"), string.Format("{0}\\{1}\\{2}", this.jDataBackup.FileName, "SelectStock", "UserStockGroup.xml"), true);
                        }
                        str += "备份自选股板块数据成功. \n";
                        break;
                }
            }
            MessageBox.Show(str,
                "数据备份",
                MessageBoxButtons.OK, 
                MessageBoxIcon.Information);
        }

        /// <summary>
        /// isDownLoadToFront starts false, so key presses are dropped until rb_Checked runs its
        /// download case.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            //屏蔽数据管理的非显示状态的down key
            if (this.isDownLoadToFront)
            {
                // Key presses reach the base form only while the download panel is in front.
                base.OnKeyPress(e);
            }
        }

        /// <summary>
        /// Hands e.Data, the security carried by the key wizard event, to the download panel's
        /// AddStockUseJKeywizard. Nothing else in this form changes.
        /// </summary>
        private void jKeyWizard_SecurityChanged(object sender, JEventArgs<SecurityData> e)
        {
            this.jDataDownLoad.AddStockUseJKeywizard(e.Data);
        }

        /// <summary>
        /// Standard dispose pattern: components is released only when disposing is true, while
        /// base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// The four panels are added to Controls first and pnlToolBar last. Docking runs from the
        /// back of the z-order, so the toolbar claims its 64-pixel left strip and each Fill panel
        /// takes the remaining 502 by 356 area. jDataDownLoad, added first, starts in front. The
        /// buttons subscribe rb_Checked here, and the restore and backup panels subscribe their
        /// handlers here too, so a renamed handler must be changed in both places.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDataManage));
            this.rbDataClean = new JImageRadioButton();
            this.rbDataBackup = new JImageRadioButton();
            this.rbDataRestore = new JImageRadioButton();
            this.rbDataDownLoad = new JImageRadioButton();
            this.pnlToolBar = new System.Windows.Forms.Panel();
            this.jDataDownLoad = new JDataDownLoad();
            this.jDataRestore = new JDataRestore();
            this.jDataBackup = new JDataBackup();
            this.jDataClean = new JDataClean();
            this.pnlToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbDataClean
            // 
            this.rbDataClean.BackColor = System.Drawing.Color.Transparent;
            this.rbDataClean.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rbDataClean.Check = false;
            this.rbDataClean.ImageCheck = Resources.datacleanpush;
            this.rbDataClean.ImageNormal = Resources.dataclean;
            this.rbDataClean.Location = new System.Drawing.Point(0, 0);
            this.rbDataClean.Name = "rbDataClean";
            this.rbDataClean.Size = new System.Drawing.Size(64, 64);
            this.rbDataClean.TabIndex = 0;
            this.rbDataClean.Click += new System.EventHandler(this.rb_Checked);
            // 
            // rbDataBackup
            // 
            this.rbDataBackup.BackColor = System.Drawing.Color.Transparent;
            this.rbDataBackup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rbDataBackup.Check = false;
            this.rbDataBackup.ImageCheck = Resources.databackuppush;
            this.rbDataBackup.ImageNormal = Resources.databackup;
            this.rbDataBackup.Location = new System.Drawing.Point(0, 64);
            this.rbDataBackup.Name = "rbDataBackup";
            this.rbDataBackup.Size = new System.Drawing.Size(64, 64);
            this.rbDataBackup.TabIndex = 0;
            this.rbDataBackup.Click += new System.EventHandler(this.rb_Checked);
            // 
            // rbDataRestore
            // 
            this.rbDataRestore.BackColor = System.Drawing.Color.Transparent;
            this.rbDataRestore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rbDataRestore.Check = false;
            this.rbDataRestore.ImageCheck = Resources.datarestorepush;
            this.rbDataRestore.ImageNormal = Resources.datarestore;
            this.rbDataRestore.Location = new System.Drawing.Point(0, 128);
            this.rbDataRestore.Name = "rbDataRestore";
            this.rbDataRestore.Size = new System.Drawing.Size(64, 64);
            this.rbDataRestore.TabIndex = 0;
            this.rbDataRestore.Click += new System.EventHandler(this.rb_Checked);
            // 
            // rbDataDownLoad
            // 
            this.rbDataDownLoad.BackColor = System.Drawing.Color.Transparent;
            this.rbDataDownLoad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rbDataDownLoad.Check = false;
            this.rbDataDownLoad.ImageCheck = Resources.datadownloadpush;
            this.rbDataDownLoad.ImageNormal = Resources.datadownload;
            this.rbDataDownLoad.Location = new System.Drawing.Point(0, 192);
            this.rbDataDownLoad.Name = "rbDataDownLoad";
            this.rbDataDownLoad.Size = new System.Drawing.Size(64, 64);
            this.rbDataDownLoad.TabIndex = 0;
            this.rbDataDownLoad.Click += new System.EventHandler(this.rb_Checked);
            // 
            // pnlToolBar
            // 
            this.pnlToolBar.BackColor = System.Drawing.Color.Transparent;
            this.pnlToolBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlToolBar.Controls.Add(this.rbDataDownLoad);
            this.pnlToolBar.Controls.Add(this.rbDataClean);
            this.pnlToolBar.Controls.Add(this.rbDataRestore);
            this.pnlToolBar.Controls.Add(this.rbDataBackup);
            this.pnlToolBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlToolBar.Location = new System.Drawing.Point(0, 0);
            this.pnlToolBar.Name = "pnlToolBar";
            this.pnlToolBar.Size = new System.Drawing.Size(64, 356);
            this.pnlToolBar.TabIndex = 1;
            // 
            // jDataDownLoad
            // 
            this.jDataDownLoad.BackColor = System.Drawing.Color.Transparent;
            this.jDataDownLoad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jDataDownLoad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jDataDownLoad.Location = new System.Drawing.Point(64, 0);
            this.jDataDownLoad.Name = "jDataDownLoad";
            this.jDataDownLoad.Size = new System.Drawing.Size(502, 356);
            this.jDataDownLoad.TabIndex = 6;
            // 
            // jDataRestore
            // 
            this.jDataRestore.BackColor = System.Drawing.Color.Transparent;
            this.jDataRestore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jDataRestore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jDataRestore.FileName = "";
            this.jDataRestore.Location = new System.Drawing.Point(64, 0);
            this.jDataRestore.Name = "jDataRestore";
            this.jDataRestore.Size = new System.Drawing.Size(502, 356);
            this.jDataRestore.TabIndex = 5;
            this.jDataRestore.Restore += new System.EventHandler(this.jDataRestore_Restore);
            // 
            // jDataBackup
            // 
            this.jDataBackup.BackColor = System.Drawing.Color.Transparent;
            this.jDataBackup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jDataBackup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jDataBackup.FileName = "";
            this.jDataBackup.Location = new System.Drawing.Point(64, 0);
            this.jDataBackup.Name = "jDataBackup";
            this.jDataBackup.Size = new System.Drawing.Size(502, 356);
            this.jDataBackup.TabIndex = 4;
            this.jDataBackup.Backup += new System.EventHandler(this.jDataBackup_Backup);
            // 
            // jDataClean
            // 
            this.jDataClean.BackColor = System.Drawing.Color.Transparent;
            this.jDataClean.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jDataClean.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jDataClean.Location = new System.Drawing.Point(64, 0);
            this.jDataClean.Name = "jDataClean";
            this.jDataClean.Size = new System.Drawing.Size(502, 356);
            this.jDataClean.TabIndex = 3;
            // 
            // FrmDataManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 356);
            this.Controls.Add(this.jDataDownLoad);
            this.Controls.Add(this.jDataRestore);
            this.Controls.Add(this.jDataBackup);
            this.Controls.Add(this.jDataClean);
            this.Controls.Add(this.pnlToolBar);
            this.Icon = Resources.SHico;
            this.Location = new System.Drawing.Point(8, 26);
            this.Name = "FrmDataManage";
            this.Text = "数据管理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDataManage_FormClosing);
            this.pnlToolBar.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
