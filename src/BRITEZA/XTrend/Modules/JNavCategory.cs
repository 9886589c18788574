/*
 * A horizontal category bar that picks which instrument group a list shows. The toolbar holds a
 * menu button, stock-class items and a system-board item, and the menu button opens a context menu
 * of exchange boards. CategoryShowType selects one of two layouts, and both the toolbar and the
 * menu are rebuilt from it. Toolbar events, Tab presses and menu clicks all raise
 * OnCategoryItemChanged with an exchange byte, a category type and, for stock classes and boards,
 * the InstrumentType looked up from the item text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using static BRITEZA.XTrend.Common.Custom;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 品种分类导航条(引导工具+右键菜单)
    /// </summary>
    public class JNavCategory : UserControl
    {
        public event EventHandler<CategoryItemArgs> OnCategoryItemChanged;

        private BRITEZA.XTrend.GDI.NavToolbar toolbar;
        private ContextMenuStrip contextMenuInstrument;
        private ContextMenuStrip contextMenuStripDefine;
        private IContainer components = null;

        //分类类型：0表示A股,B股和几个系统板块，1表示A股和几个系统板块
        private int categoryShowType = 0;
        
        public JNavCategory()
        {
            InitializeComponent();

            toolbar.ItemClick += new EventHandler<ItemEventArgs>(toolbar_ItemClick);
            // Both toolbar events go to the same handler, so either one raises the same category
            // change.
            toolbar.ItemChanged += new EventHandler<ItemEventArgs>(toolbar_ItemClick);

            // Built for the default show type 0; setting CategoryShowType later rebuilds both.
            InitToolbar();
            InitMenuInstrument();
        }

        /// <summary>
        /// 分类类型：0表示A股,B股和几个系统板块，1表示A股和几个系统板块
        /// </summary>
        public int CategoryShowType
        {
            get { return categoryShowType; }
            // Any value other than 0 or 1 leaves the toolbar items as they were but empties the
            // context menu, because InitMenuInstrument clears it first.
            set 
            { 
                categoryShowType = value;
                InitToolbar();
                InitMenuInstrument();
                toolbar.Draw();
            }
        }

        /// <summary>
        /// Tab steps to the next toolbar item through toolbar_ItemClick and wraps from the last
        /// item to item 1, skipping the menu button. With show type 0 (four items), Current 1 goes
        /// to 2, 2 to 3, and 3 wraps to 1; from the initial -1 the pre-increment gives 0 and opens
        /// the menu. A Current of 4 is first moved to 5, which is past the end and so also wraps to
        /// 1.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Tab)
            {
                if (toolbar.Current == 0)
                    toolbar.Current = 0;
                if (toolbar.Current == 4)
                    toolbar.Current = 5;
                if (toolbar.Current >= toolbar.Items.Length - 1)
                    toolbar_ItemClick(this, new ItemEventArgs(1));
                else
                    toolbar_ItemClick(this, new ItemEventArgs(++toolbar.Current));
            }
        }

        //初始化品种分类工具条
        private void InitToolbar()
        {
            // These positions are the indices toolbar_ItemClick switches on: the system-board item
            // is index 3 in layout 0 and index 2 in layout 1.
            if (this.categoryShowType == 0)
            {
                string[] items = { "分类▲", "A股", "B股", "系统板块" };
                toolbar.Items = items;
            }
            else if (this.categoryShowType == 1)
            {
                string[] items = { "分类▲", "A股", "系统板块" };
                toolbar.Items = items;
            }
        }

        //初始化品种分类菜单(用于配合工具条)
        private void InitMenuInstrument()
        {
            // Cleared first so switching show type does not append a second set of entries.
            contextMenuInstrument.Items.Clear();
            if (this.categoryShowType == 0)
            {
                List<string> indexNames = new List<string>();
                indexNames.Add("上证A股");
                indexNames.Add("深证A股");
                indexNames.Add("上证B股");
                indexNames.Add("深证B股");
                indexNames.Add("中小企业板块");

                for (int i = 0; i < indexNames.Count; i++)
                {
                    // Items.Add(string) on a ContextMenuStrip creates ToolStripMenuItem entries,
                    // which the casts that set Checked elsewhere in this class rely on.
                    contextMenuInstrument.Items.Add(indexNames[i]);
                }
            }
            else if (this.categoryShowType == 1)
            {
                List<string> indexNames = new List<string>();
                indexNames.Add("上证A股");
                indexNames.Add("深证A股");
                indexNames.Add("中小企业板块");

                for (int i = 0; i < indexNames.Count; i++)
                {
                    contextMenuInstrument.Items.Add(indexNames[i]);
                }
            }
        }

        /// <summary>
        /// Dispatches on the item index according to the current layout; indices outside that
        /// layout fall to default and do nothing.
        /// </summary>
        private void toolbar_ItemClick(object sender, ItemEventArgs e)
        {
            if (this.categoryShowType == 0)
            {
                switch ((e.Index))
                {
                    case 0://分类▲
                        // The menu button raises no event itself; a category change follows only
                        // when a board is picked from the menu.
                        Common.Custom.Data.PlateText = string.Empty;
                        contextMenuInstrument.Show(this.toolbar, new Point(toolbar.Location.Y + 10, toolbar.Location.X), ToolStripDropDownDirection.AboveRight);
                        break;
                    case 1://A股
                    case 2://B股
                        // Current is set to the clicked index so the lookup below reads that
                        // item's text.
                        if(e.Index == 1)
                            toolbar.Current = 1;
                        if(e.Index == 2)
                            toolbar.Current = 2;

                        // The stock-class label is the lookup key, and the event carries exchange
                        // 0 with USER_DEFINED.
                        InstrumentType instrumentTypeFlag = InstrumentTypeManager.GetInstrumentType(toolbar.Items[toolbar.Current]);
                        if (OnCategoryItemChanged != null)
                        {
                            OnCategoryItemChanged(this, new CategoryItemArgs(0, CategoryType.USER_DEFINED, instrumentTypeFlag));
                        }

                        // Unchecks every board entry, since a whole stock class now replaces any
                        // board picked from the menu.
                        for (int i = 0; i < contextMenuInstrument.Items.Count; i++)
                        {
                            ToolStripMenuItem menu = contextMenuInstrument.Items[i] as ToolStripMenuItem;
                            menu.Checked = false;
                        }
                        break;
                    case 3://系统板块
                        if (OnCategoryItemChanged != null)
                        {
                            // System boards carry no InstrumentType, so Value is null and
                            // receivers tell this case apart by CategoryTypeInstance.
                            OnCategoryItemChanged(this, new CategoryItemArgs(0, CategoryType.SYSTEM_PLATE, null));
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (this.categoryShowType == 1)
            {
                switch ((e.Index))
                {
                    case 0://分类▲
                        Common.Custom.Data.PlateText = string.Empty;
                        contextMenuInstrument.Show(this.toolbar, new Point(toolbar.Location.Y + 10, toolbar.Location.X), ToolStripDropDownDirection.AboveRight);
                        break;
                    case 1://A股
                        if (e.Index == 1)
                            toolbar.Current = 1;

                        InstrumentType instrumentTypeFlag = InstrumentTypeManager.GetInstrumentType(toolbar.Items[toolbar.Current]);
                        if (OnCategoryItemChanged != null)
                        {
                            OnCategoryItemChanged(this, new CategoryItemArgs(0, CategoryType.USER_DEFINED, instrumentTypeFlag));
                        }

                        for (int i = 0; i < contextMenuInstrument.Items.Count; i++)
                        {
                            ToolStripMenuItem menu = contextMenuInstrument.Items[i] as ToolStripMenuItem;
                            menu.Checked = false;
                        }
                        break;
                    case 2://系统板块
                        if (OnCategoryItemChanged != null)
                        {
                            OnCategoryItemChanged(this, new CategoryItemArgs(0, CategoryType.SYSTEM_PLATE, null));
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>   
        /// 设置当前项目   
        /// </summary>
        /// <param name="index"></param>   
        public void SetCurrentItem(int index)
        {
            this.toolbar.Current = index;
        }

        /// <summary>
        /// Unchecks all board entries, then checks the one at index; -1 only clears, and an index
        /// at or past the entry count throws from the collection indexer.
        /// </summary>
        public void SetCurrentCategoryItem(int index)
        {
            ToolStripMenuItem menu = null;
            for (int i = 0; i < contextMenuInstrument.Items.Count; i++)
            {
                menu = contextMenuInstrument.Items[i] as ToolStripMenuItem;
                menu.Checked = false;
            }
            if (index != -1)
            {
                menu = contextMenuInstrument.Items[index] as ToolStripMenuItem;
                menu.Checked = true;
            }
        }

        /// <summary>
        /// Handles a click on the strip itself, so the picked entry is found as the one whose
        /// Selected flag is set; if several are, the last wins, and if none is, nothing is raised.
        /// The toolbar highlight returns to the menu button, the entry text is mapped to an
        /// InstrumentType and an exchange byte, its check mark is set, and the event carries that
        /// exchange with USER_DEFINED.
        /// </summary>
        private void contextMenuInstrument_Click(object sender, EventArgs e)
        {
            int index = -1;
            SetCurrentItem(0);
            ContextMenuStrip menu = (ContextMenuStrip)sender;
            for (int i = 0; i < contextMenuInstrument.Items.Count; i++)
            {
                if (menu.Items[i].Selected)
                {
                    index = i;
                }
            }
            if (index != -1 && index < contextMenuInstrument.Items.Count)
            {
                InstrumentType instrumentType = InstrumentTypeManager.GetInstrumentType(menu.Items[index].Text);
                byte exchange = InstrumentTypeManager.GetExchangeType(menu.Items[index].Text);
                SetCurrentCategoryItem(index);
                if (OnCategoryItemChanged != null)
                {
                    OnCategoryItemChanged(this, new CategoryItemArgs(exchange, CategoryType.USER_DEFINED, instrumentType));
                }
            }
        }

        /// <summary>
        /// The container holds both context menus, so disposing it releases them.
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
        /// The toolbar starts with no items and Current -1; the constructor fills the items
        /// afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JNavCategory));
            this.toolbar = new BRITEZA.XTrend.GDI.NavToolbar();
            this.contextMenuInstrument = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripDefine = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Alignment = BRITEZA.XTrend.GDI.Orientation.Horizontal;
            this.toolbar.BackColor = System.Drawing.SystemColors.Control;
            this.toolbar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbar.BackgroundImage")));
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
            this.contextMenuInstrument.BackColor = System.Drawing.SystemColors.Window;
            this.contextMenuInstrument.Name = "contextMenuInstrument";
            this.contextMenuInstrument.Size = new System.Drawing.Size(61, 4);
            this.contextMenuInstrument.Click += new System.EventHandler(this.contextMenuInstrument_Click);
            // 
            // contextMenuStripDefine
            // 
            this.contextMenuStripDefine.BackColor = System.Drawing.SystemColors.Window;
            this.contextMenuStripDefine.Name = "contextMenuStripDefine";
            this.contextMenuStripDefine.Size = new System.Drawing.Size(61, 4);
            // 
            // JNavCategory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.toolbar);
            this.Name = "JNavCategory";
            this.Size = new System.Drawing.Size(482, 19);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// 品种菜单事件参数
    /// </summary>
    public class CategoryItemArgs : EventArgs
    {
        private byte exchange;
        private CategoryType categoryType;
        /// <summary>
        /// Boxed InstrumentType for stock classes and boards, null for system boards.
        /// </summary>
        private object obj;

        /// <summary>
        /// Not set by the constructor; null unless assigned after construction.
        /// </summary>
        private string stockName;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="exchange"></param>
        /// <param name="categoryType"></param>
        /// <param name="obj"></param>
        public CategoryItemArgs(byte exchange, CategoryType categoryType, object obj)
        {
            this.exchange = exchange;
            this.categoryType = categoryType;
            this.obj = obj;
        }

        /// <summary>
        /// 交易所
        /// </summary>
        public byte Exchange
        {
            get { return this.exchange; }
        }

        /// <summary>
        /// 组分类类型(USER_DEFINED、SYSTEM_PLATE 等)
        /// </summary>
        public CategoryType CategoryTypeInstance
        {
            get { return this.categoryType; }
        }

        public object Value
        {
            get { return this.obj; }
        }

        public string StockName
        {
            get { return this.stockName; }
            set { this.stockName = value; }
        }
    }
}
