/*
 * Search bar for one stock's items, with a code picker, a title box and two optional date pickers.
 * Pressing the search button checks the dates, packs the code, title and dates into SearchStr and
 * raises OnSearchButtonClick, so subscribers read SearchStr or the stock properties inside that
 * handler. A date picker counts as unset while its CustomFormat equals the placeholder text.
 * Choosing a value clears that format, and ResetTimeSearchBar restores it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
	/// <summary>
	/// 个股搜索组件
	/// </summary>
	public partial class InvividualShareSearch : UserControl
	{
		/// <summary>
		/// 构造
		/// </summary>
		public InvividualShareSearch()
		{
            
          
			InitializeComponent();
            
          
		}

		#region 成员

       

		/// <summary>
		/// 发生搜索事件
		/// </summary>
		public event EventHandler OnSearchButtonClick;
       

		/// <summary>
		/// 搜索字符串
		/// </summary>
		private string seachStr = string.Empty;
        
		#endregion

		#region 属性

		/// <summary>
		/// 搜索字符串
		/// </summary>
		public string SearchStr
		{
			// Only a search click that has a subscriber updates this value, so it stays empty
			// until then.
			get { return seachStr; }
		}

        public string stockId
        {
            get
            {
                // Reads the picker's current selection on each call, so it can differ from the
                // code packed into SearchStr at the last search.
                return stockCodesListView.SecurityID;
            }
        }
        public byte Exchange
        {
            get
            {
                return stockCodesListView.Exchange;
            }
        }
        public string stockName
        {
            get
            {
                return stockCodesListView.StockName;
            }
        }
		#endregion

		#region 事件处理
		/// <summary>
		/// 搜索按钮被点击
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSearch_Click(object sender, EventArgs e)
		{
			// With no subscriber the click does nothing, and SearchStr keeps its last value.
			if (null != OnSearchButtonClick)
			{
              
				if (dateBegin.CustomFormat != "请选择日期" && dateEnd.CustomFormat != "请选择日期")
				{
					// Rejects only when both dates are set, they fall on different calendar days
					// and the begin is later. A begin that is later on the same day passes.
					if (dateBegin.Value.ToString("yyyy-MM-dd") != dateEnd.Value.ToString("yyyy-MM-dd") && dateBegin.Value > dateEnd.Value)
					{
						MessageBox.Show("起始日期不能大于结束日期");
						return;
					}   
				}
				string beginDate = string.Empty;
				string endDate = string.Empty;
				DateTime endDateTemp = new DateTime();
				System.TimeSpan TimeSpan = new System.TimeSpan(1, 0, 0, 0);
				if(dateBegin.CustomFormat!="请选择日期")
				{
					beginDate = dateBegin.Value.ToString("yyyy-MM-dd");
				}
				if(dateEnd.CustomFormat != "请选择日期")
				{
					// The end date is sent as the following day, so an end chosen on the 31st of a
					// month is sent as the 1st of the next month.
					endDateTemp = dateEnd.Value + TimeSpan;
					endDate = endDateTemp.ToString("yyyy-MM-dd");
				}
                // Unset parts stay empty, so with no title and no dates the string is the code
                // followed by three commas.
                seachStr = string.Format("{0},{1},{2},{3}", stockCodesListView.SecurityID, txtTitle.Text, beginDate, endDate);
				OnSearchButtonClick(this, e);
			}
		}

		/// <summary>
		/// 重置时间选择栏
		/// </summary>
		public void ResetTimeSearchBar()
		{
			dateBegin.Format = DateTimePickerFormat.Custom;
			// Setting Value can raise ValueChanged, whose handler clears CustomFormat, so the
			// placeholder is assigned after the value.
			dateBegin.Value = DateTime.Now;
			dateBegin.CustomFormat = "请选择日期";
			dateEnd.Format = DateTimePickerFormat.Custom;
			dateEnd.Value = DateTime.Now;
			dateEnd.CustomFormat = "请选择日期";
		}

		/// <summary>
		/// 开始时间改变，事件处理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dateBegin_ValueChanged(object sender, EventArgs e)
		{
			dateBegin.CustomFormat = null;
		}

		/// <summary>
		/// 结束时间改变
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dateEnd_ValueChanged(object sender, EventArgs e)
		{
			dateEnd.CustomFormat = null;
		}
		#endregion

		/// <summary>
		/// 加载时，读配置文件
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
			if (!DesignMode)
			{
                // Init runs only at run time, while InitIndex also runs in the designer.
                stockCodesListView.Init();

			}
            stockCodesListView.InitIndex();
		
		}

	    private System.ComponentModel.IContainer components = null;
	}
}
