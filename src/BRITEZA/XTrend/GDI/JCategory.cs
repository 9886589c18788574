/*
 * Turns clicks on a nine-label toolbar and two pop-up menus into OnCategoryItemChanged
 * notifications, each carrying an exchange code, a CategoryType and a value. One menu lists
 * category plates from InstrumentTypeManager plus an appended index entry; the other lists user
 * stock groups loaded into the dsg field, plus a final entry that creates a new group in
 * UserStockGroup.xml. Toolbar index 7 and menu picks are two-step: the toolbar click only opens a
 * menu, and the menu's Click handler raises the event. Handlers also clear or set the shared
 * Custom.Data.PlateText and CustomConfig.ReportTitelMessage, saving Config when the report title
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace BRITEZA.XTrend.GDI
{
    using BRITEZA.XTrend.Controls;
    using BRITEZA.XTrend.Data;
    using BRITEZA.XTrend.Services;
    using BRITEZA.XTrend.Common;
    using System.Xml.Serialization;
    using System.Xml;

    /// <summary>
    /// 行情列表类型分类码工具栏类
    /// </summary>
    public class JCategory : JUserControl
    {
        /// <summary>
        /// 品种导航条（JNavCategory.CategoryShowType）的显示方式：0 为 A股、B股和系统板块分级列出
        /// </summary>
        public static class CategoryShowTypes
        {
            public const int LevelShowMode = 0;
        }

        /// <summary>
        /// Raised with an exchange code, a CategoryType and a value; for the system-plate item the
        /// value passed is null, so subscribers must accept that.
        /// </summary>
        public event EventHandler<CategoryItemArgs> OnCategoryItemChanged;
        /// <summary>
        /// Replaced by each InitDefineItem call; SetDefinePlateItem reads its name list and the
        /// define-menu click looks up a group ID by name in it, so both depend on the most recent
        /// load.
        /// </summary>
        private UserDefinedStockGroup dsg = null; 
        private System.ComponentModel.IContainer components = null;
        
        public JCategory()
            : base()
        {
            // Must run first: it creates toolbar and both menus, which the handler wiring and the
            // Init calls below use.
            InitializeComponent();
            //工具栏事件
            this.toolbar.ItemClick   += new EventHandler<ItemEventArgs>(toolbar_ItemClick);
            // ItemChanged goes to the same handler as ItemClick, so a change reported by the
            // toolbar runs the same per-index logic as a click.
            this.toolbar.ItemChanged += new EventHandler<ItemEventArgs>(toolbar_ItemClick);
            //初始化工具栏子项
			InitToolbar();
            InitMenuInstrument();
            // Fills the custom-group menu and sets dsg, so the field is non-null once construction
            // finishes.
            InitDefineItem();
        }
        /// <summary>
        /// 重画事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            //初始化界面显示时调用
            if (BRITEZA.XTrend.Common.Custom.Data.Category.Type == CategoryType.GroupType && BRITEZA.XTrend.Common.Custom.Data.Category.Value.Equals(String.Empty))
            {
                // Highlights index 6 (系统板块) on every repaint while the saved category is a group
                // with an empty value; it only moves the highlight and raises no event itself.
                SetCurrentItem(6);
            }
        }
        //重载OnKeyDown方法，用于响应Tab键的切换
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Tab advances to the next toolbar item by index. Traces: Current 0 becomes 1 and runs
            // case 1; Current 4 is bumped to 5 and then incremented to 6, so Tab from 中小企业 lands
            // on 系统板块; Current 6 wraps back to item 1.
            if (e.KeyCode == Keys.Tab)
            {
                if (this.toolbar.Current == 0)
                {
                    this.toolbar.Current = 0;
                }
                if (this.toolbar.Current == 4)
                {
                    this.toolbar.Current = 5;
                }
                if (this.toolbar.Current == 6)
                {
                    this.toolbar_ItemClick(this, new ItemEventArgs(1));
                }
                else
                {
                    // The prefix increment writes the new index into toolbar.Current before the
                    // handler runs; from Current 8 the result is 9, which matches no case in
                    // toolbar_ItemClick.
                    this.toolbar_ItemClick(this, new ItemEventArgs(++this.toolbar.Current));
                }
            }
        }
        
        #region 界面动态方法
        /// <summary>
        /// 设置某项的选中状态
        /// </summary>
        public void SetCurrentItem(int index)
        { 
            // Only moves the toolbar highlight by index; no category event is raised here.
            this.toolbar.Current = index;
        }
        /// <summary>
        /// 设置行情列表类目框项的状态
        /// </summary>
        public void SetCurrentCategoryItem(int index)
        {
            // Unchecks every category menu item, then checks the one at index; -1 leaves all
            // unchecked, and an index outside the item collection makes the indexer throw.
            ToolStripMenuItem menuItem = null;
            //清空所有选择
            for (int i = 0; i < this.contextMenuInstrument.Items.Count; i++)
            {
                // Items added to a ContextMenuStrip by text are created as ToolStripMenuItem, so
                // this cast yields a usable item.
                menuItem = this.contextMenuInstrument.Items[i] as ToolStripMenuItem;
                menuItem.Checked = false;
            }
            if (index == -1)
            {
                return;
            }
            menuItem = this.contextMenuInstrument.Items[index] as ToolStripMenuItem;
            menuItem.Checked = true;
        }
        /// <summary>
        /// 设置自定义板块的选择项
        /// </summary>
        public void SetDefinePlateItem(string name)
        {
            // Rebuilds the menu first, which re-checks the item matching PlateText; that check is
            // left in place, so two items can end up checked.
            InitDefineItem();
            IList<string> stockGroupNameList = dsg.StockGroupNameList;
            ToolStripMenuItem menuItem = null;
            // Only names in the loaded group list are considered; "自选股" and "条件股" are in that list
            // but never in the menu, so passing them checks nothing.
            foreach (string s in stockGroupNameList)
            {
                if (s == name)
                {
                    foreach (var t in this.contextMenuStripDefine.Items)
                    {
                        if (((ToolStripItem)t).Text == name)
                        {
                            menuItem = t as ToolStripMenuItem;
                            menuItem.Checked = true;
                            break;
                        }
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// 初始化工具栏子项
        /// </summary>
        private void InitToolbar()
        {
            // Array order fixes the indexes used by toolbar_ItemClick and OnKeyDown (0 分类 … 6
            // 系统板块, 7 自定义板块, 8 自选股), and the label text is what GetInstrumentType receives for
            // indexes 1–5.
            string[] items = new string[] { 
                "分类▲", 
                "A股",
                "B股",
                "基金",
                "中小企业",
                "创业板",
                "系统板块",
                "自定义板块▲",
                "自选股"};
            this.toolbar.Items = items;
        }
        /// <summary>
        /// 初始化行情列表类目框项
        /// </summary>
        private void InitMenuInstrument()
        {
            // Cleared first so a repeated call rebuilds rather than appends.
            this.contextMenuInstrument.Items.Clear();
            List<string> plateAll = InstrumentTypeManager.ReadCategoryPlates();
            // Appended after the file's plates, so it is always the last item;
            // contextMenuInstrument_Click treats Count - 1 as this entry.
            plateAll.Add("沪深指数");
            for (int i = 0; i < plateAll.Count; i++)
            {
                //显示菜单全部从文件中读取，INI文件中行情列表类目
                this.contextMenuInstrument.Items.Add(plateAll[i]);
            }   
        }
        /// <summary>
        /// 初始化自定义板块项
        /// </summary>
        public void InitDefineItem()
        {
            // Each call creates and loads a fresh group set and stores it in dsg before the menu
            // is rebuilt from it.
            using (UserDefinedStockGroup usg = dsg = new UserDefinedStockGroup())
            {
                dsg.LoadFromXml();
                IList<string> stockGroupNameList = dsg.StockGroupNameList;
                this.contextMenuStripDefine.Items.Clear();
                foreach (string s in stockGroupNameList)
                {
                    // The two reserved group names have their own handling and are kept out of the
                    // custom-group menu.
                    if (s == "自选股")
                        continue;
                    if (s == "条件股")
                        continue;
                    this.contextMenuStripDefine.Items.Add(s);
                    // Re-checks the group currently shown, as recorded in PlateText, so the menu
                    // reflects it after a rebuild.
                    if (s == BRITEZA.XTrend.Common.Custom.Data.PlateText)
                    {
                        ToolStripMenuItem menuItem = contextMenuStripDefine.Items[contextMenuStripDefine.Items.Count - 1] as ToolStripMenuItem;
                        menuItem.Checked = true;
                    }
                }
                // Always added last, so contextMenuStripDefine_Click identifies it as Count - 1;
                // with no user groups the menu holds only this entry.
                this.contextMenuStripDefine.Items.Add("新建自定义板块");
            }
		}
		#endregion

        #region 类目框事件
        /// <summary>
        /// 工具栏点击事件
        /// </summary>
        private void toolbar_ItemClick(object sender, ItemEventArgs e)
        {
            switch (e.Index)
            {
                case 0: //分类
                    {
                        // Choosing a category clears the current custom group name before the menu
                        // opens.
                        BRITEZA.XTrend.Common.Custom.Data.PlateText = string.Empty;
                        Point location = this.toolbar.Location;                      
                        // The point is relative to toolbar and built as (Location.Y + 10,
                        // Location.X); with the toolbar at (0, 0) the menu opens at (10, 0),
                        // growing up and to the right.
                        this.contextMenuInstrument.Show(this.toolbar, new Point(location.Y + 10, location.X),ToolStripDropDownDirection.AboveRight);                 
                    }
                    break;
                case 1: //A股
                case 2: //B股
                case 3: //基金
                    {
                        BRITEZA.XTrend.Common.Custom.Data.PlateText = string.Empty;
                        if (e.Index == 1)
                        {
                            this.toolbar.Current = 1; 
                        }
                        if (e.Index == 2)
                        {
                            this.toolbar.Current = 2;
                        }
                        if (e.Index == 3)
                        {
                            this.toolbar.Current = 3;
                        }
                        if (e.Index == 5)
                        {
                            this.toolbar.Current = 5;
                        }

                        // Current now equals the clicked index, so the type comes from the clicked
                        // label; these items report exchange code 0.
                        InstrumentType type = InstrumentTypeManager.GetInstrumentType(this.toolbar.Items[this.toolbar.Current]);
                        if (null != OnCategoryItemChanged)
                        {
                            OnCategoryItemChanged(this, new CategoryItemArgs(0,CategoryType.InstrumentType, type));
                        }

                        // Clears any category-menu check so the menu does not show an earlier pick
                        // as active.
                        for (int i = 0; i < this.contextMenuInstrument.Items.Count; i++)
                        {
                            ToolStripMenuItem menuItem = this.contextMenuInstrument.Items[i] as ToolStripMenuItem;
                            menuItem.Checked = false;
                        }
                    }
                    break;
                case 4: //中小企业板
                case 5: //创业板
                    {
                        BRITEZA.XTrend.Common.Custom.Data.PlateText = string.Empty;
                        
                        if (e.Index == 4)
                        {
                            this.toolbar.Current = 4;
                        }
                        if (e.Index == 5)
                        {
                            this.toolbar.Current = 5;
                        }

                        // Current was just set to the clicked index, so the type comes from the
                        // clicked label. These items report exchange code 2.
                        InstrumentType type = InstrumentTypeManager.GetInstrumentType(this.toolbar.Items[this.toolbar.Current]);
                        if (null != OnCategoryItemChanged)
                        {
                            OnCategoryItemChanged(this, new CategoryItemArgs(2, CategoryType.InstrumentType, type));
                        }

                        for (int i = 0; i < this.contextMenuInstrument.Items.Count; i++)
                        {
                            ToolStripMenuItem menuItem = this.contextMenuInstrument.Items[i] as ToolStripMenuItem;
                            menuItem.Checked = false;
                        }
                    }
                    break;	
                case 6: //系统板块
                    {
                        BRITEZA.XTrend.Common.Custom.Data.PlateText = string.Empty;
                        // System plates carry no custom title, so both shared strings are emptied
                        // and saved before subscribers react.
                        BRITEZA.XTrend.Common.CustomConfig.ReportTitelMessage = string.Empty;
                        BRITEZA.XTrend.Common.Config.Save();

                        if (null != OnCategoryItemChanged)
                        {
                            // Unlike the other instrument cases, this one neither sets
                            // toolbar.Current nor clears the category-menu checks.
                            OnCategoryItemChanged(this, new CategoryItemArgs(0, CategoryType.PlateType, null));
                        }
                    }
                    break;
                case 7: //自定义板块
                    {
                        this.toolbar.Current = 7;
                        // Reloaded on each open so groups created or changed since the last load
                        // appear; no event is raised until an item is picked.
                        InitDefineItem();
                        Point location = this.toolbar.Location;
                        // Opens near the right part of the toolbar: width 482 gives 482 * 5 / 6 =
                        // 401 by integer division, so with Location (0, 0) the menu appears at
                        // (401, 0).
                        this.contextMenuStripDefine.Show(this.toolbar, new Point(location.Y + ((this.toolbar.Width * 5) / 6), location.X), ToolStripDropDownDirection.AboveRight);
                    }
                    break;
                case 8: //自选股
                    {
                        this.toolbar.Current = 8;
                        BRITEZA.XTrend.Common.Custom.Data.PlateText = string.Empty;

                        if (null != OnCategoryItemChanged)
                        {
                            // The watch-list item is reported as a group with value 0.
                            OnCategoryItemChanged(this, new CategoryItemArgs(0, CategoryType.GroupType, 0));
                        }

                        for (int i = 0; i < this.contextMenuInstrument.Items.Count; i++)
                        {
                            ToolStripMenuItem menuItem = this.contextMenuInstrument.Items[i] as ToolStripMenuItem;
                            menuItem.Checked = false;
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// 显示行情列表菜单选择品种事件
        /// </summary>
        private void contextMenuInstrument_Click(object sender, EventArgs e)
        {
            // The Click event belongs to the strip rather than to an item, so the picked item is
            // found by its Selected flag; if several report selected the last one wins, and -1
            // means none, so nothing is raised.
            int index = -1;
            // Highlights 分类 on the toolbar, since the pick came from that item's menu.
            this.SetCurrentItem(0);
            ContextMenuStrip toolStripItem = (ContextMenuStrip)sender;
            for (int i = 0; i < this.contextMenuInstrument.Items.Count; i++)
            {
                if (toolStripItem.Items[i].Selected)
                {
                    index = i;
                }
            }

            InstrumentType type;
            // The last three items are addressed relative to Count, whatever number of plates the
            // file yields: "中小企业板块" and "创业板" report exchange code 2, like their toolbar
            // items, and "沪深指数" reports 0. Every earlier item takes the exchange its name gives.
            if (index != -1 && index < this.contextMenuInstrument.Items.Count - 3)
            {
                type = InstrumentTypeManager.GetInstrumentType(toolStripItem.Items[index].Text);
                byte exchanageType = InstrumentTypeManager.GetExchangeType(toolStripItem.Items[index].Text);
                if (null != OnCategoryItemChanged)
                {
                    OnCategoryItemChanged(this, new CategoryItemArgs(exchanageType, CategoryType.InstrumentType, type));
                }
            }
            if (index != -1 && index == this.contextMenuInstrument.Items.Count - 3)
            {
                type = InstrumentTypeManager.GetInstrumentType(toolStripItem.Items[index].Text);
                if (null != OnCategoryItemChanged)
                {
                    OnCategoryItemChanged(this, new CategoryItemArgs(2, CategoryType.InstrumentType, type));
                }
            }
            if (index != -1 && index == this.contextMenuInstrument.Items.Count - 2)
            {
                type = InstrumentTypeManager.GetInstrumentType(toolStripItem.Items[index].Text);
                if (null != OnCategoryItemChanged)
                {
                    OnCategoryItemChanged(this, new CategoryItemArgs(2, CategoryType.InstrumentType, type));
                }
            }
            // The two bounds together match only index Count - 1.
            if (index != -1 && index >= this.contextMenuInstrument.Items.Count - 1 && index < this.contextMenuInstrument.Items.Count)
            {
                type = InstrumentTypeManager.GetInstrumentType(toolStripItem.Items[index].Text);
                if (null != OnCategoryItemChanged)
                {
                    OnCategoryItemChanged(this, new CategoryItemArgs(0, CategoryType.InstrumentType, type));
                }
            }
        }
          
		#region 自定义版块设置
        /// <summary>
        /// 显示自定义板块菜单选择自定义板块事件
        /// </summary>
        private void contextMenuStripDefine_Click(object sender, EventArgs e)
        {
            // Same Selected scan as the category menu; -1 when no item reports selected.
            int index = -1;
            ContextMenuStrip toolStripItem = (ContextMenuStrip)sender;
            for (int i = 0; i < this.contextMenuStripDefine.Items.Count; i++)
            {
                if (this.contextMenuStripDefine.Items[i].Selected)
                {
                    index = i;
                }
            }
            //点击了自定义板块子项
            if (index != -1 && index < this.contextMenuStripDefine.Items.Count - 1)
            {
                //为了适应弹出的时候获取的最新值 
                BRITEZA.XTrend.Common.CustomConfig.ReportTitelMessage = this.contextMenuStripDefine.Items[index].Text;
                // The picked group name becomes the shared plate text and report title, and
                // Config.Save persists them before the event fires.
                BRITEZA.XTrend.Common.Custom.Data.PlateText = this.contextMenuStripDefine.Items[index].Text;

                BRITEZA.XTrend.Common.Config.Save();

                if (null != OnCategoryItemChanged)
                {
                    // The ID is looked up by name in dsg, which case 7 reloaded just before
                    // opening the menu.
                    OnCategoryItemChanged(this, new CategoryItemArgs(0, CategoryType.GroupType, dsg[this.contextMenuStripDefine.Items[index].Text].ID));
                }
            }

            //点击了新建自定义板块
            if (index != -1 && index == this.contextMenuStripDefine.Items.Count - 1)
            {
                FrmCreateGroup formCreateGroup = new FrmCreateGroup();
                // The rest runs only when the dialog returns OK; cancelling leaves the file
                // unchanged.
                if (formCreateGroup.ShowDialog() == DialogResult.OK)
                {
                    //首先去文件夹查询是否存在重名
                    XmlDocument xmlDoc = new XmlDocument();
                    // A null resolver keeps XmlDocument from resolving external resources while
                    // loading the file.
                    xmlDoc.XmlResolver = null;
                    // Read directly from the application directory rather than through dsg, so
                    // names come from the file as it is now.
                    string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserStockGroup.xml");
                    xmlDoc.Load(fileName);
                    //获取根节点
                    XmlElement root = xmlDoc.DocumentElement;
                    //获取所有的组节点
                    XmlNodeList xmlList = xmlDoc.DocumentElement.SelectNodes("UserStockGroupItem");
                    List<string> nameList = new List<string>();
                    foreach (XmlNode node in xmlList)
                    {
                        nameList.Add(node.Attributes["name"].Value);
                    }

                    // Null or empty names are rejected with a warning, and only after the file has
                    // been read.
                    if (!string.IsNullOrEmpty(formCreateGroup.NewGroupName))
                    {
                        bool f = false;
                        foreach (string name in nameList)
                        {
                            // The match test is exact and case-sensitive; the loop stops at the
                            // first match, so f stays true once a duplicate is found.
                            f = false;
                            if (formCreateGroup.NewGroupName == name)
                            {
                                f = true;
                                MessageBox.Show("有重名的自定义板块，不能添加！", "重名！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            }
                        }

                        if (!f)
                        {
                            XmlElement groupNew = xmlDoc.CreateElement("UserStockGroupItem");
                            groupNew.SetAttribute("name", formCreateGroup.NewGroupName);
                            // The new ID is the count of existing group elements: with three
                            // groups present it is "3".
                            groupNew.SetAttribute("id", Convert.ToString(nameList.Count));
                            root.AppendChild(groupNew);
                            xmlDoc.Save(fileName);
                            // Reloads dsg and the menu so the new group appears; the group is not
                            // selected and no event is raised.
                            InitDefineItem();
                        }
                    }
                    else
                    {
                        MessageBox.Show("自定义板块名称不能为空，请重新输入！", "自定义板块", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }                                 
        #endregion
        #endregion

        #region 组件设计代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Both context menus were created with this container, so disposing it disposes
                // them too.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Current starts at -1 so nothing is highlighted and Items starts empty; the constructor
        /// fills both in afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolbar = new BRITEZA.XTrend.GDI.Toolbar();
            this.contextMenuInstrument = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripDefine = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Alignment = BRITEZA.XTrend.GDI.Orientation.Top;
            this.toolbar.BackColor = System.Drawing.Color.Black;
            this.toolbar.Current = -1;
            this.toolbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolbar.Items = new string[0];
            this.toolbar.Location = new System.Drawing.Point(0, 0);
            this.toolbar.Name = "toolbar";
            this.toolbar.Size = new System.Drawing.Size(482, 19);
            this.toolbar.TabIndex = 0;
            // 
            // contextMenuInstrument
            // 
            this.contextMenuInstrument.Name = "contextMenuInstrument";
            this.contextMenuInstrument.Size = new System.Drawing.Size(61, 4);
            this.contextMenuInstrument.Click += new System.EventHandler(this.contextMenuInstrument_Click);
            // 
            // contextMenuStripDefine
            // 
            this.contextMenuStripDefine.Name = "contextMenuStripDefine";
            this.contextMenuStripDefine.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStripDefine.Click += new System.EventHandler(this.contextMenuStripDefine_Click);
            // 
            // JCategory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolbar);
            this.Name = "JCategory";
            this.Size = new System.Drawing.Size(482, 19);
            this.ResumeLayout(false);

        }
        #endregion

        private Toolbar toolbar;
        private ContextMenuStrip contextMenuInstrument;
        private ContextMenuStrip contextMenuStripDefine;
    }
}
