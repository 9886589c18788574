/*
 * A one-row stock search bar that wraps a code picker, copies the picked code and name into two
 * labels, and raises OnSearchButtonClick or OnJumpButtonClick from its two buttons. At load the
 * picker's Init is called and its SecurityID fills the code label. Callers read SearchSecurityId
 * and SearchName when the search event fires, and SetShowingText pushes a code back into the
 * labels and the picker.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    public partial class HomePageSearchItem : UserControl
    {
        public HomePageSearchItem()
        {
            InitializeComponent();
            BackColor = SystemColors.Control;         
        }

        protected override void OnLoad(EventArgs e)
        {
            // Skipped in the designer, so Init and the label fill run only at run time.
            if (!DesignMode)
            {
                stockCodesListView.Init();

                jLabel_secId.Text = stockCodesListView.SecurityID;
                jLabel_secName.Text = String.Empty;            
            }
        }

        public string SearchSecurityId
        {
            get
            {
                return stockCodesListView.SecurityID;
            }
        }
        public string SearchName
        {
            get
            {
                return stockCodesListView.StockName;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Search is raised only when the picker holds a non-empty code and a handler is
            // attached.
            if (!string.IsNullOrEmpty(stockCodesListView.SecurityID) && null != OnSearchButtonClick)
            {
                OnSearchButtonClick(this,EventArgs.Empty);
            }
        }

        public void SetShowingText(string stockCode, string stockName)
        {
            jLabel_secId.Text = stockCode;
            jLabel_secName.Text = stockName;
            stockCodesListView.SetValue(stockCode);
        }

        public event EventHandler OnSearchButtonClick;

        public event EventHandler OnJumpButtonClick;

        private void jButton1_Click(object sender, EventArgs e)
        {
            if (OnJumpButtonClick != null)
                OnJumpButtonClick(this, new EventArgs());
            return;
        }
    }
}
