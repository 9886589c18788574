/*
 * Builds the candidate list for a typed code or spelling. Select scans the fixed command table,
 * the static info of every security in each exchange of Const.Exchanges, and a lazily built,
 * cached list of indicators. It then fills the ListBox with exact command hits first, then
 * prefix-matched securities and indicators, then commands that merely start with the input.
 * GetSpell reduces security names to uppercase initials, taking ASCII letters and digits directly
 * and mapping other characters through GB2312 code ranges in GetInitial. The double-click handler
 * reads the chosen entry back through the KeyWizardItem property before raising the event.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 键盘精灵的候选列表：按输入的代码或拼音首字母列出证券、命令代码和指标，第一项为当前项。
    /// 双击一项时发出 KeyWizardItemSelected。
    /// </summary>
    public class KeyWizardListView : UserControl
    {
        private System.Windows.Forms.ListBox lstItems;

        /// <summary>
        /// 命令代码及名称（代码的含义见 LinkController.QuickTo(string)）
        /// </summary>
        private static readonly string[,] commands = new string[,] {
            { "01", "成交明细" }, { "02", "个人空间" }, { "03", "上证指数" }, { "04", "深证成指" },
            { "05", "分时/K线切换" }, { "06", "自选股" }, { "07", "多股同列" }, { "08", "K线周期切换" },
            { "10", "个股资料" },
            { "61", "上证A股涨幅排名" }, { "62", "上证B股涨幅排名" }, { "63", "深证A股涨幅排名" }, { "64", "深证B股涨幅排名" },
            { "81", "上证A股综合排名" }, { "82", "上证B股综合排名" }, { "83", "深证A股综合排名" }, { "84", "深证B股综合排名" },
            { "92", "60分钟K线" }, { "93", "5分钟K线" }, { "94", "15分钟K线" }, { "95", "30分钟K线" },
            { "96", "日K线" }, { "97", "周K线" }, { "98", "月K线" },
            { "1", "上证A股" }, { "2", "上证B股" }, { "3", "深证A股" }, { "4", "深证B股" },
            { "666", "中证指数" }, { "999", "上证指数" } };

        /// <summary>
        /// 列表中的一项及其匹配用的拼音首字母
        /// </summary>
        private class Entry
        {
            public KeyWizardItem Item;
            /// <summary>
            /// Text matched against the input: the computed initials for securities, the uppercased
            /// name for indicators, and the code itself for commands (see NewEntry).
            /// </summary>
            public string Spell;

            /// <summary>
            /// The ListBox displays entries through ToString. Indicators show their name alone;
            /// commands and securities show "ID Name", e.g. "06 自选股".
            /// </summary>
            public override string ToString()
            {
                return Item.Exchange == KeyWizardItem.ExchangeOfGuide ? Item.Name : Item.ID + " " + Item.Name;
            }
        }

        /// <summary>
        /// Built on the first read of Guides and kept for the life of this control; null means not
        /// built yet.
        /// </summary>
        private List<Entry> guides = null;

        public event EventHandler<JEventArgs<KeyWizardItem>> KeyWizardItemSelected;

        public KeyWizardListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 当前选中的条目；没有时为 null
        /// </summary>
        public KeyWizardItem KeyWizardItem
        {
            get
            {
                Entry entry = this.lstItems.SelectedItem as Entry;
                return entry == null ? null : entry.Item;
            }
        }

        /// <summary>
        /// 按输入（大写的代码或拼音首字母）重新列出候选项，选中第一项
        /// </summary>
        public void Select(string match)
        {
            // Three buckets fix the display order: exact command codes, then securities and
            // indicators, then longer command codes. Example: input "1" puts command 1 in exact
            // and command 10 in more, so 1 is listed first and 10 after every security whose code
            // starts with 1.
            List<Entry> exact = new List<Entry>();
            List<Entry> found = new List<Entry>();
            List<Entry> more = new List<Entry>();
            // Commands match on their code only. With an empty input no code is equal, every code
            // passes StartsWith, and all commands land in more.
            for (int i = 0; i < commands.GetLength(0); i++)
            {
                if (commands[i, 0] == match)
                    exact.Add(NewEntry(KeyWizardItem.ExchangeOfCommand, commands[i, 0], commands[i, 1], null));
                else if (commands[i, 0].StartsWith(match))
                    more.Add(NewEntry(KeyWizardItem.ExchangeOfCommand, commands[i, 0], commands[i, 1], null));
            }
            foreach (byte exchange in Const.Exchanges)
            {
                // Each call recomputes the initials of every listed security; a security matches
                // on either its code or its initials.
                foreach (SecurityStaticInfo info in Custom.Data[exchange].StaticInfoList.Items)
                {
                    string spell = GetSpell(info.Symbol);
                    if (info.SecurityID.StartsWith(match) || spell.StartsWith(match))
                    {
                        found.Add(NewEntry(exchange, info.SecurityID, info.Symbol, spell));
                    }
                }
            }
            // Indicators match only on their uppercased name, not on the type name stored as their
            // ID.
            foreach (Entry guide in this.Guides)
            {
                if (guide.Spell.StartsWith(match)) found.Add(guide);
            }

            // BeginUpdate/EndUpdate stop the ListBox repainting for each added item. Index 0 is
            // selected so KeyWizardItem returns the best match without a click; with no matches
            // the list stays empty and KeyWizardItem returns null.
            this.lstItems.BeginUpdate();
            this.lstItems.Items.Clear();
            foreach (Entry entry in exact) this.lstItems.Items.Add(entry);
            foreach (Entry entry in found) this.lstItems.Items.Add(entry);
            foreach (Entry entry in more) this.lstItems.Items.Add(entry);
            if (this.lstItems.Items.Count > 0) this.lstItems.SelectedIndex = 0;
            this.lstItems.EndUpdate();
        }

        private static Entry NewEntry(byte exchange, string id, string name, string spell)
        {
            Entry entry = new Entry();
            entry.Item = new KeyWizardItem(exchange, id, name);
            // Without a spelling the code doubles as the match text, which is how commands are
            // matched.
            entry.Spell = spell ?? id;
            return entry;
        }

        /// <summary>
        /// 价格、副图和成交量窗口的指标，按名称匹配
        /// </summary>
        private List<Entry> Guides
        {
            get
            {
                // Indicator instances are created once per control; any that fail to create or
                // have no name are left out.
                if (this.guides == null)
                {
                    this.guides = new List<Entry>();
                    foreach (GuideTargetType target in new GuideTargetType[] { GuideTargetType.Price, GuideTargetType.Normal, GuideTargetType.Volumn })
                    {
                        foreach (Type type in Guide.GetTypes(target))
                        {
                            Guide guide = Guide.Create(type.FullName);
                            if (guide != null && !string.IsNullOrEmpty(guide.Name))
                            {
                                // The full type name becomes the item's ID, and the uppercased
                                // name becomes its match text.
                                this.guides.Add(NewEntry(KeyWizardItem.ExchangeOfGuide, type.FullName, guide.Name, guide.Name.ToUpperInvariant()));
                            }
                        }
                    }
                }
                return this.guides;
            }
        }

        /// <summary>
        /// 名称的拼音首字母（大写）；字母、数字原样（大写）保留，一级汉字取拼音首字母，其余字符略去。
        /// 例如“浦发银行”为 PFYH。
        /// </summary>
        private static string GetSpell(string name)
        {
            StringBuilder spell = new StringBuilder();
            // A null name yields an empty string.
            foreach (char c in name ?? string.Empty)
            {
                if (c < 128)
                {
                    // ASCII punctuation and spaces are dropped, and letters and digits are
                    // uppercased: "A1-b" gives "A1B".
                    if (char.IsLetterOrDigit(c)) spell.Append(char.ToUpperInvariant(c));
                    continue;
                }
                // 多音字“行”在证券名称里读 háng（银行），区位码给的是 xíng
                char initial = c == '行' ? 'H' : GetInitial(c);
                // Characters with no initial add nothing: those outside the table, or any
                // character when no encoding is available.
                if (initial != '\0') spell.Append(initial);
            }
            return spell.ToString();
        }

        /// <summary>
        /// The GB2312 encoding is looked up once per process. If the lookup throws, gb2312Tried
        /// stays true and gb2312 stays null, so from then on no non-ASCII character yields an
        /// initial.
        /// </summary>
        private static Encoding gb2312 = null;
        private static bool gb2312Tried = false;

        /// <summary>
        /// GB2312 一级汉字按拼音排序，由区位码所在的区间得到首字母
        /// </summary>
        private static readonly int[] areaStarts = { 0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7, 0xBFA6, 0xC0AC, 0xC2E8, 0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB, 0xC8F6, 0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1, 0xD7FA };
        /// <summary>
        /// There are 23 letters against 24 start codes. Entry i covers areaStarts[i] up to but not
        /// including areaStarts[i + 1], so the last start code serves only as an upper bound. I, U
        /// and V have no range and never appear.
        /// </summary>
        private const string areaInitials = "ABCDEFGHJKLMNOPQRSTWXYZ";

        private static char GetInitial(char c)
        {
            if (!gb2312Tried)
            {
                gb2312Tried = true;
                try
                {
                    gb2312 = Encoding.GetEncoding("gb2312");
                }
                catch (Exception)
                {
                    gb2312 = null;
                }
            }
            if (gb2312 == null) return '\0';
            byte[] bytes = gb2312.GetBytes(new char[] { c });
            // Any result other than exactly two bytes gives no initial.
            if (bytes.Length != 2) return '\0';
            // The two bytes form a big-endian code: 0xB0 and 0xA1 give 0xB0 * 256 + 0xA1 = 0xB0A1,
            // which falls in range 0 and returns areaInitials[0].
            int code = bytes[0] * 256 + bytes[1];
            for (int i = 0; i < areaInitials.Length; i++)
            {
                if (code >= areaStarts[i] && code < areaStarts[i + 1]) return areaInitials[i];
            }
            // Codes below the first start code, or at or above the last one, give no initial.
            return '\0';
        }

        private void lstItems_DoubleClick(object sender, EventArgs e)
        {
            KeyWizardItem item = this.KeyWizardItem;
            // Nothing is raised when no entry is selected or when no handler is attached.
            if (item != null && this.KeyWizardItemSelected != null)
            {
                this.KeyWizardItemSelected(this, new JEventArgs<KeyWizardItem>(item));
            }
        }

        private void InitializeComponent()
        {
            this.lstItems = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lstItems
            // 
            this.lstItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstItems.FormattingEnabled = true;
            this.lstItems.IntegralHeight = false;
            this.lstItems.ItemHeight = 12;
            this.lstItems.Location = new System.Drawing.Point(0, 0);
            this.lstItems.Name = "lstItems";
            this.lstItems.Size = new System.Drawing.Size(202, 185);
            this.lstItems.TabIndex = 0;
            this.lstItems.DoubleClick += new System.EventHandler(this.lstItems_DoubleClick);
            // 
            // KeyWizardListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstItems);
            this.Name = "KeyWizardListView";
            this.Size = new System.Drawing.Size(202, 185);
            this.ResumeLayout(false);
        }
    }
}
