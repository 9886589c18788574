/*
 * Search bar that gives a date range as yyyymmdd integers, a selected account type and two events
 * that pass button and radio clicks on to the host.
 */
using System;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;

namespace BRITEZA.XTrend.Modules
{
    public partial class ExpertSearchItem : UserControl
    {
        public ExpertSearchItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 开始日期
        /// </summary>
        public int BeginDate
        {
            get
            {
                DateTime begin = this.dateBegin.Value;
                // For 2008-03-05 this gives 2008*10000 + 3*100 + 5 = 20080305, so plain integer
                // comparison orders the dates.
                return begin.Year * 10000 + begin.Month * 100 + begin.Day;
            }
        }

        /// <summary>
        /// 结束日期
        /// </summary>
        public int EndDate
        {
            get
            {
                DateTime end = this.dateEnd.Value;
                return end.Year * 10000 + end.Month * 100 + end.Day;
            }
        }

        public int SelectedAccountType {
            get
            {
                // Returns the index of the first checked radio, from 0 to 3, and falls back to 0
                // if none is checked.
                if (rbtOrganization.Checked) return 0;
                if (btnLegalPerson.Checked) return 1;
                if (btnCommon.Checked) return 2;
                if (rbtQFII.Checked) return 3;

                return 0;
            }
        }
        public event EventHandler OnSearchButtonClick;
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (null != OnSearchButtonClick) OnSearchButtonClick(this, EventArgs.Empty);
        }

        public event EventHandler OnAccountTypeChanged;

        /// <summary>
        /// Every account-type radio shares this handler. Switching between two of the radios wired
        /// to CheckedChanged raises the event once for each of them.
        /// </summary>
        private void rbtAccountType_CheckedChanged(object sender, EventArgs e)
        {
            if (null != OnAccountTypeChanged) OnAccountTypeChanged(this, EventArgs.Empty);
        }
    }
}
