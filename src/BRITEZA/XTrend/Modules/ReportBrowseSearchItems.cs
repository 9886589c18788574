/*
 * Collects report search criteria and publishes them as one comma-separated string.
 * btnSearch_Click reads every control, maps the "全部" entries to empty, checks the date order and
 * the stock code, and stores the result in SearchStr before raising OnSearchButtonClick, so
 * handlers read SearchStr after the event. A date picker counts as set only once its ValueChanged
 * handler has cleared the placeholder custom format, and ResetTimeSearchBar restores that
 * placeholder. InitlizeNameList fills the stock, organization and analyst lists; the organization
 * list comes from an asynchronous remote call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.RENRILIN.MVC.WinForms;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 研究报告浏览页面搜索条
    /// </summary>
    public partial class ReportBrowseSearchItems : JobView
    {
        /// <summary>
        /// 搜索按钮单击事件
        /// </summary>
        public event EventHandler OnSearchButtonClick;
                
        /// <summary>
        /// 搜索字符串
        /// </summary>
        private string searchStr = string.Empty;        

        public ReportBrowseSearchItems()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 搜索字符串
        /// </summary>
        /// <remarks>
        /// 搜索字符串格式：机构名,日期起,日期止,分析师名,分类名,股票代码
        /// 如其中某个条件为空或未选择，则该项为空，但格式中以分隔符隔开。
        /// </remarks>
        public string SearchStr
        {
            get
            {
                return searchStr;
            }
        }

        public AnalystListView AnalystListView
        {
            get
            {
                return this.analystListView1;
            }
        }

        /// <summary>
        /// 初始化名称列表
        /// </summary>
        public void InitlizeNameList()
        {
            stockCodesListView1.Init();
            stockCodesListView1.InitIndex();

            InitialInstituteNameList();

            analystListView1.Initialize();
            
        }

        /// <summary>
        /// 初始化机构列表
        /// </summary>
        private void InitialInstituteNameList()
        {
            IList<string> nameList = new List<string>();
            // "全部" is added at once so the combo has an entry while the remote list loads. The
            // completion delegate reads the nameList that the first delegate fills, so it depends
            // on running after it.
            cboOrganization.Items.Add("全部");
            Utility.ExecuteAsync(delegate
            {
                nameList = RemotingService.GetOrganizationResearcher().GetInstituteNameList();
            }, delegate
            {
                // An empty result leaves the single "全部" item. Otherwise the list, with "全部"
                // inserted first, replaces the items through DataSource, and after that
                // AddInstituteItem's Items.Add throws.
                if (nameList.Count > 0)
                {
                    nameList.Insert(0, "全部");
                    this.cboOrganization.DataSource = nameList;
                }
            }, delegate(Exception ex) 
            {
                MessageBox.Show(ex.Message);
            }, this.cboOrganization);
        }

        public void ResetSearchBar()
        {
            // Clears both the selected index and any typed text, since the combo is editable; the
            // dates are left to ResetTimeSearchBar.
            this.cboOrganization.SelectedIndex = -1;
            this.cboOrganization.Text = string.Empty;
            this.analystListView1.SetIndex(-1);
            this.cboCategory.SelectedIndex = -1;
            this.cboCategory.Text = string.Empty;
            this.stockCodesListView1.InitIndex();
        }

        public void SetSearchItem(string induName, string stockCode, 
            string className, string analystName)
        {
            this.cboOrganization.Text = induName;
            // An empty code resets the stock picker instead of passing an empty value to SetValue.
            if (!string.IsNullOrEmpty(stockCode))
            {
                this.stockCodesListView1.SetValue(stockCode);                
            }
            else
            {
                this.stockCodesListView1.InitIndex();
            }
            this.cboCategory.Text = className;
            this.analystListView1.SelectedName = analystName;
            
        }

        public void ResetTimeSearchBar()
        {
            // Order matters. Format is set to Custom first, and then the new Value can raise
            // ValueChanged, whose handler clears CustomFormat; setting the placeholder last marks
            // the date as unset again.
            this.dateBegin.Format = DateTimePickerFormat.Custom;
            this.dateBegin.Value = DateTime.Now;
            this.dateBegin.CustomFormat = "请选择日期";
            this.dateEnd.Format = DateTimePickerFormat.Custom;
            this.dateEnd.Value = DateTime.Now;
            this.dateEnd.CustomFormat = "请选择日期";
            
        }

        public void SetSearchTime(DateTime begin, DateTime end)
        {
            // A value that differs from the current one raises ValueChanged, which clears the
            // placeholder so btnSearch_Click uses the date; an equal value leaves the placeholder
            // in place.
            this.dateBegin.Value = begin;
            this.dateEnd.Value = end;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            string orgName = this.cboOrganization.Text == "全部" ? string.Empty : this.cboOrganization.Text;
            DateTime beginTime = new DateTime();
            DateTime endTime = new DateTime();
            string beginDay = string.Empty;
            string endDay = string.Empty;
            // An empty CustomFormat means a date was picked; while the placeholder is still set,
            // the bound stays empty.
            if (this.dateBegin.CustomFormat == string.Empty)
            {                
                beginTime = this.dateBegin.Value;
                beginDay = this.dateBegin.Value.ToShortDateString();
            }
            if (this.dateEnd.CustomFormat == string.Empty)
            {                
                endTime = this.dateEnd.Value;
                // The end bound is one day past the chosen date; for example, an end on the 10th
                // gives the short date of the 11th.
                endDay = this.dateEnd.Value.AddDays(1).ToShortDateString();
            }
            // The order is checked only when both dates are set, and it compares against the
            // chosen end date without the added day.
            if (!string.IsNullOrEmpty(beginDay) && !string.IsNullOrEmpty(endDay) )
            {
                if (beginTime > endTime)
                {
                    MessageBox.Show("起始日期必须小于截止日期。");
                    return;
                }
            }
            string analystName = this.analystListView1.SelectedName == "全部" ? string.Empty : this.analystListView1.SelectedName;
            string className = this.cboCategory.Text == "全部" ? string.Empty : this.cboCategory.Text;            
            string stockCode = this.stockCodesListView1.SecurityID;
            // An empty code skips validation. A non-empty code must pass IsValidSecurityId, or
            // nothing is stored or raised.
            if (!string.IsNullOrEmpty(stockCode) )
            {
                if (!Custom.IsValidSecurityId(stockCode))
                {
                    MessageBox.Show("股票代码不合法。");
                    return;
                }
            }
            // Six fields are always joined by five commas, so an empty field still keeps its
            // position; with only a stock code filled, the string is ",,,,," followed by the code.
            searchStr = string.Format ("{0},{1},{2},{3},{4},{5}", orgName, beginDay, endDay, analystName, className, stockCode);

            // The five commas make searchStr non-empty, so the event is raised whenever a handler
            // is attached.
            if (OnSearchButtonClick != null && !string.IsNullOrEmpty(searchStr))
            {
                OnSearchButtonClick(this,EventArgs.Empty);
            }
            
        }
        
        /// <summary>
        /// 设置“行业分类”控件及其下拉列表的可见性
        /// </summary>
        /// <param name="flag">是否可见标志</param>
        public void SetInstituteCategoryVisible(bool flag)
        {
            this.lbCategory.Visible = flag;
            this.cboCategory.Visible = flag;
        }

        /// <summary>
        /// 设置“股票代码”控件及其下拉列表的可见性
        /// </summary>
        /// <param name="flag">是否可见标志</param>
        public void SetStockCodeVisible(bool flag)
        {
            this.lbStockcode.Visible = flag;
            this.stockCodesListView1.Visible = flag;
        }

        /// <summary>
        /// 设置机构名下拉框索引
        /// </summary>
        /// <param name="index">索引值</param>
        public void SetInstituteIndex(int index)
        {
            // Only the upper bound is checked. An index of -1 clears the selection, and a value
            // below -1 is passed on to the ComboBox, which throws.
            if (index < this.cboOrganization.Items.Count)
            {
                this.cboOrganization.SelectedIndex = index;
            }
        }

        /// <summary>
        /// 添加机构名下拉框内容条目
        /// </summary>
        /// <param name="item">添加内容</param>
        public void AddInstituteItem(string item)
        {
            if (!string.IsNullOrEmpty(item))
            {
                this.cboOrganization.Items.Add(item);
            }
        }

        /// <summary>
        /// 设置分析师名称下拉框值
        /// </summary>
        /// <param name="index">设置值</param>
        public void SetAnalystIndex(int index)
        {
            this.analystListView1.SetIndex(index);
        }

        /// <summary>
        /// 设置行业分类下拉框索引
        /// </summary>
        /// <param name="index">索引值</param>
        public void SetCategoryIndex(int index)
        {
            // Uses the same upper-bound-only check as SetInstituteIndex.
            if (index < cboCategory.Items.Count)
            {
                this.cboCategory.SelectedIndex = index;
            }
        }

        private void dateBegin_ValueChanged(object sender, EventArgs e)
        {
            // Clearing CustomFormat marks the begin date as chosen for btnSearch_Click.
            if (this.dateBegin.Format == DateTimePickerFormat.Custom)
            {
                this.dateBegin.CustomFormat = string.Empty;
            }
        }

        private void dateEnd_ValueChanged(object sender, EventArgs e)
        {
            if (this.dateBegin.Format == DateTimePickerFormat.Custom)
            {
                this.dateEnd.CustomFormat = string.Empty;
            }
        }
    }
}
