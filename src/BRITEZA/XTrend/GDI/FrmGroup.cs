/*
 * Backs two dialogs for editing user-defined stock groups. FrmCreateGroup asks for a group name,
 * strips its spaces and closes with OK only when something remains. FrmUserDefinedStockGroup shows
 * the user groups in userStockGroup1, the chosen group's stocks in desSecurityIDsList, and the
 * members of a system group picked in jStockGroup1 in sourceSecurityIDsList. Buttons and
 * double-clicks move stocks between these lists, and each move is applied to both the chosen
 * group's StockList and the target list's display, matching existing entries by SecurityID. Edits
 * stay in memory until btnOK_Click writes UStockGroup to XML.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRITEZA.XTrend.Data;
using System.IO;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.GDI
{
    public partial class FrmCreateGroup : FrmDialog
    {
        /// <summary>
        /// Only ASCII spaces are removed, so " A B " becomes "AB", while tabs or full-width spaces
        /// stay; a name made only of spaces becomes "" and is rejected as empty.
        /// </summary>
        public string NewGroupName
        {
            get 
            {
                return tbGroupName.Text.Replace(" ","");
            }
        }
        public FrmCreateGroup()
        {
            InitializeComponent();

            this.Icon = Custom.GetFormIcon();
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it with that result; in the empty case the
        /// form stays open and focus returns to the text box for another try.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (NewGroupName != "")
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("自定义板块名称不能为空，请重新输入！", "自定义板块", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbGroupName.Focus();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }

    public partial class FrmUserDefinedStockGroup : FrmDialog
    {
        /// <summary>
        /// Holds the security from the last jKeyWizard_SecurityIDChanged call; IDs returns a new
        /// array each time, so callers cannot change this list through it.
        /// </summary>
        List<SecurityData> ids = new List<SecurityData>();
        public SecurityData[] IDs
        {
            get { return ids.ToArray(); }
        }

        public FrmUserDefinedStockGroup()
        {
            InitializeComponent();

            this.Icon = Custom.GetFormIcon();

            this.jStockGroup1.Create();
            this.jStockGroup1.StockGroupChanged += new EventHandler<JEventArgs<StockGroupItem>>(jStockGroup1_StockGroupChanged);
        }

        /// <summary>
        /// Resets ids to the one reported security and, if a group is selected, adds it to that
        /// group unless desSecurityIDsList already shows the same SecurityID. tempsecid is the same
        /// list object as ids, so a duplicate is removed from the field as well. The Remove is
        /// followed at once by break, so the foreach never continues over the changed list.
        /// Example: if the security is already shown, ids ends empty and ReloadStocks gets an empty
        /// list.
        /// </summary>
        private void jKeyWizard_SecurityIDChanged(object sender, JEventArgs<SecurityData> e)
        {

            ids.Clear();
            ids.Add(e.Data);

            if (this.userStockGroup1.SeletedGroup != null)
            {
                bool flag = false;
                List<SecurityData> tempsecid = ids;
                foreach (SecurityData secid in tempsecid)
                {
                    flag = false;

                    if (this.desSecurityIDsList.AllStocks != null)
                    {
                        foreach (SecurityData id in this.desSecurityIDsList.AllStocks)
                        {
                            if (secid.SecurityID == id.SecurityID)
                            {
                                flag = true;
                                tempsecid.Remove(secid);
                                break;
                            }
                        }
                    }
                    if (!flag)
                    {
                        this.userStockGroup1.UStockGroup[this.userStockGroup1.SeletedGroup.Name].StockList.Add(secid);
                    }
                    else
                    {
                        break;
                    }
                }

                this.desSecurityIDsList.ReloadStocks(tempsecid);
            }
        }

        /// <summary>
        /// Copies the selected source stocks into the chosen group, skipping any whose SecurityID
        /// already appears in desSecurityIDsList; the exchange is not compared. Only the new items,
        /// gathered in addIds, go to ReloadStocks. Example: selection {A, B} with A already listed
        /// adds only B.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (this.sourceSecurityIDsList.SeleteStocks != null && this.userStockGroup1.SeletedGroup != null)
            {
                bool flag = false;

                List<SecurityData> addIds = new List<SecurityData>();

                foreach (SecurityData secid in this.sourceSecurityIDsList.SeleteStocks)
                {
                    flag = false;

                    if (this.desSecurityIDsList.AllStocks != null)
                    {
                        foreach (SecurityData id in this.desSecurityIDsList.AllStocks)
                        {
                            if (secid.SecurityID == id.SecurityID)
                            {
                                flag = true;
                                break;
                            }
                        }
                    }
                    if (!flag)
                    {
                        addIds.Add(secid);
                        this.userStockGroup1.UStockGroup[this.userStockGroup1.SeletedGroup.Name].StockList.Add(secid);
                    }
                }

                this.desSecurityIDsList.ReloadStocks(addIds);
            }
        }

        /// <summary>
        /// Takes the group through SeletedGroup.Name with no null check, so it depends on a group
        /// being selected. The selection is read and removed from StockList before DeleteStocks
        /// drops it from the display.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.desSecurityIDsList.SeleteStocks != null)
            {
                foreach (SecurityData secid in this.desSecurityIDsList.SeleteStocks)
                {
                    this.userStockGroup1.UStockGroup[this.userStockGroup1.SeletedGroup.Name].StockList.Remove(secid);
                }
                this.desSecurityIDsList.DeleteStocks();
            }
        }

        /// <summary>
        /// After a Yes answer, every displayed stock is removed from the group's StockList one by
        /// one, then the display is cleared.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            if (this.desSecurityIDsList.AllStocks != null)
            {
                if (DialogResult.Yes == MessageBox.Show("确定要清除该板块所有的股票？", "清空", MessageBoxButtons.YesNo))
                {
                    foreach (SecurityData secid in this.desSecurityIDsList.AllStocks)
                    {
                        this.userStockGroup1.UStockGroup[this.userStockGroup1.SeletedGroup.Name].StockList.Remove(secid);
                    }
                    this.desSecurityIDsList.DeleteAllStocks();
                }
            }
        }

        /// <summary>
        /// Runs when the selected user group changes; a null item means no selection, so the stock
        /// buttons are disabled and the display is emptied.
        /// </summary>
        private void userStockGroup1_UserStockGroupItemChanged(object sender, JEventArgs<UserDefinedStockGroupItem> e)
        {
            if (e.Data != null)
            {
                this.btnDeleteStockGroup.Enabled = true;
                this.btnAdd.Enabled = true;
                this.btnClear.Enabled = true;
                this.btnDelete.Enabled = true;
                // These two group names keep btnDeleteStockGroup disabled, so they cannot be
                // deleted from this form.
                if (e.Data.Name == "自选股" || e.Data.Name == "条件股")
                {
                    this.btnDeleteStockGroup.Enabled = false;
                }
                List<SecurityData> ids = new List<SecurityData>();

                // This local ids hides the field of the same name; it is used only for the null
                // check, and the display is filled from e.Data.StockList.
                ids = this.userStockGroup1.UStockGroup[e.Data.Name].StockList;
                if (ids != null)
                {
                    this.desSecurityIDsList.AddStocks(e.Data.StockList);
                    this.lbStockGroupName.Text = e.Data.Name;
                }
            }
            else
            {
                this.btnAdd.Enabled = false;
                this.btnClear.Enabled = false;
                this.btnDelete.Enabled = false;
                this.lbStockGroupName.Text = "";
                this.desSecurityIDsList.DeleteAllStocks();
            }
        }

        /// <summary>
        /// Rereads the group mapping from ZLibCommon.Output on every change and collects each
        /// security whose GroupIDs contain the selected group's ID. Example: an item with GroupIDs
        /// {3, 7} is added once when group 7 is chosen, but would be added twice if 7 appeared
        /// twice. With no selection the source list gets an empty list.
        /// </summary>
        private void jStockGroup1_StockGroupChanged(object sender, JEventArgs<StockGroupItem> e)
        {
            StockGroupMapping mapping = KLineDataManager.ReadStockGroupMapping(ZLibCommon.Output);
            IList<StockGroupMappingItem> mappingLst = mapping.Items;

            List<SecurityData> ids = new List<SecurityData>();

            if (e.Data != null)
            {
                foreach (StockGroupMappingItem item in mappingLst)
                {
                    foreach (int groupid in item.GroupIDs)
                    {
                        if (groupid == e.Data.ID)
                        {
                            ids.Add(new SecurityData(item.SecurityExchange, item.SecurityID));
                        }
                    }
                }
            }
            this.sourceSecurityIDsList.AddStocks(ids);
        }

        private void btnAddStockGroup_Click(object sender, EventArgs e)
        {
            AddStockGroup();
        }

        /// <summary>
        /// A duplicate name, compared exactly and case-sensitively against AllGroups, shows a
        /// warning and adds nothing.
        /// </summary>
        void AddStockGroup()
        {
            FrmCreateGroup frm = new FrmCreateGroup();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (frm.NewGroupName != "")
                {
                    bool flag = false;
                    foreach (string name in this.userStockGroup1.AllGroups)
                    {
                        if (frm.NewGroupName == name)
                        {
                            flag = true;
                            MessageBox.Show("有重名的自定义板块，不能添加！", "重名！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                    }
                    if (!flag)
                    {
                        this.userStockGroup1.AddGroup(frm.NewGroupName);
                    }
                }
                else
                {
                    // Shows the dialog again through recursion, so each empty entry opens a new
                    // FrmCreateGroup until a name is given or the user cancels.
                    MessageBox.Show("自定义板块名称不能为空，请重新输入！", "自定义板块", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    AddStockGroup();
                }
            }
        }

        /// <summary>
        /// DeleteGroup takes no argument and works from the control's own selection; the stock
        /// display and name label are then cleared to match.
        /// </summary>
        private void btnDeleteStockGroup_Click(object sender, EventArgs e)
        {
            if (this.userStockGroup1.SeletedGroup != null)
            {
                if (DialogResult.Yes == MessageBox.Show("是否真的要删除该板块？", "删除板块", MessageBoxButtons.YesNo))
                {
                    this.userStockGroup1.DeleteGroup();
                    this.desSecurityIDsList.DeleteAllStocks();
                    this.lbStockGroupName.Text = "";
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The only place where the groups are written out; closing through btnCancel_Click skips
        /// SaveToXml.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.userStockGroup1.UStockGroup.SaveToXml();
            this.Close();
        }

        /// <summary>
        /// Works like btnDelete_Click: the selection is removed from StockList before DeleteStocks
        /// drops it from the display.
        /// </summary>
        private void desSecurityIDsList_ItemDoubleClick(object sender, EventArgs e)
        {
            if (this.desSecurityIDsList.SeleteStocks != null)
            {
                foreach (SecurityData secid in this.desSecurityIDsList.SeleteStocks)
                {
                    this.userStockGroup1.UStockGroup[this.userStockGroup1.SeletedGroup.Name].StockList.Remove(secid);
                }
                this.desSecurityIDsList.DeleteStocks();
            }
        }

        /// <summary>
        /// tempsecIds is the list SeleteStocks returned, so removing duplicates changes that list,
        /// and what remains is exactly what was added. Example: selection {A, B, C} with A already
        /// in the group adds B and C to StockList and passes {B, C} to ReloadStocks. The warning
        /// shows when nothing is selected or no group is chosen.
        /// </summary>
        private void sourceSecurityIDsList_ItemDoubleClick(object sender, EventArgs e)
        {
            if (this.sourceSecurityIDsList.SeleteStocks != null && this.userStockGroup1.SeletedGroup != null)
            {
                bool flag = false;

                List<SecurityData> tempsecIds = this.sourceSecurityIDsList.SeleteStocks;

                foreach (SecurityData secid in new List<SecurityData>(tempsecIds))
                {
                    flag = false;

                    if (this.desSecurityIDsList.AllStocks != null)
                    {
                        foreach (SecurityData id in this.desSecurityIDsList.AllStocks)
                        {
                            if (secid.SecurityID == id.SecurityID)
                            {
                                flag = true;
                                // The loop enumerates a copy, so removing from tempsecIds here
                                // does not disturb the enumeration.
                                tempsecIds.Remove(secid);
                                break;
                            }
                        }
                    }
                    if (!flag)
                    {
                        this.userStockGroup1.UStockGroup[this.userStockGroup1.SeletedGroup.Name].StockList.Add(secid);
                    }
                    else
                    {
                        continue;
                    }
                }

                this.desSecurityIDsList.ReloadStocks(tempsecIds);
            }
            else
                MessageBox.Show("请选择要加入的板块！", "请选择板块", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
