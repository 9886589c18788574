/*
 * A search bar made of a date picker, a search button and an industry classification combo that is
 * hidden by default. Clicking the button raises OnSearch, and the handler reads SearchStr to get
 * the criteria.
 */
using System;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    public partial class EstimateOrderSearchItem : UserControl
    {        

        public event EventHandler OnSearch;

        private string searchStr;

        public EstimateOrderSearchItem()
        {
            InitializeComponent();

            this.lblDate.BackColor = System.Drawing.SystemColors.Control;

            // Selects the first of the designer's three classifications, so SelectedIndex starts
            // at 0 rather than -1.
            if (cboIndustry.Items.Count != 0)
            {
                this.cboIndustry.SelectedIndex = 0;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (!(null == OnSearch))
            {
                OnSearch(this, e);
            }
        }

        /// <summary>
        /// 新财富行业分类是否出现
        /// </summary>
        public bool CboIndustryVisible
        {
            get
            {
                return cboIndustry.Visible;
            }
            set
            {
                cboIndustry.Visible = value;
            }
        }

        /// <summary>
        /// 传递行业分类和日期数据
        /// </summary>
        public string SearchStr
        {
            get
            {
                // With the combo visible the result is the classification index and then the date,
                // for example "0," followed by the short date; with it hidden the result is the
                // date alone. ToShortDateString follows the current culture.
                if (cboIndustry.Visible)
                {
                    return string.Format("{0},{1}", cboIndustry.SelectedIndex.ToString(), dateTimePicker.Value.ToShortDateString());
                }
                else
                {
                    return dateTimePicker.Value.ToShortDateString();
                }
            }
        }
    }
}
