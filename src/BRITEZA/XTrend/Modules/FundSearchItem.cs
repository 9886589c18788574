/*
 * Wraps a date picker and a search button in one control: the host subscribes to
 * OnSearchButtonClick, can preset the date with SetDateTimePickerValue, and reads the chosen date
 * back through SelectDate as a single integer.
 */
using System;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Modules
{
    public partial class FundSearchItem : UserControl
    {

        public event EventHandler OnSearchButtonClick;
        #region 构造函数-------------
        public FundSearchItem()
        {
            InitializeComponent();
        }
        #endregion

        #region 属性-----------------
        public int SelectDate
        {
            get
            {
                DateTime d = datePicker.Value;
                // Packs the date as yyyyMMdd and drops the time of day, so 2015-03-07 becomes
                // 2015*10000 + 3*100 + 7 = 20150307, and later dates always give larger numbers.
                return d.Year * 10000 + d.Month * 100 + d.Day;
            }
        }
        #endregion

        #region 公共方法-------------
        public void SetDateTimePickerValue(DateTime date)
        {
            datePicker.Value = date;
        }
        #endregion

        #region 私有方法--------------
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing; when raised, the sender is this control
            // rather than the button.
            if (null != OnSearchButtonClick)
            {
                OnSearchButtonClick(this, e);
            }

        }
        #endregion
    }
}
