/*
 * Hosts a GroupsOfStock list in a fixed-size dialog titled with the current security's symbol. It
 * passes its link controller down to the list and re-raises the list's show-group event, so
 * callers subscribe to the dialog rather than the inner list.
 */
using System;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Modules
{
    public partial class GroupOfStockFrm : FrmDialog
    {
        public event EventHandler<CategoryItemArgs> OnShowStockOfGroup = null;
        
        private LinkController linkController = null;

        [CreateNew]
        public LinkController LinkController
        {
            // Set-only; the same value goes to the inner list, whose double-click handler
            // navigates through it.
            set 
            { 
                this.linkController = value;
                this.groupsOfStock.LinkController = this.linkController;
            }
        }

        public GroupOfStockFrm()
        {
            InitializeComponent();
            // Re-raises the inner event with the dialog as sender, and does nothing when no
            // handler is attached.
            this.groupsOfStock.OnShowStockOfGroup += new EventHandler<CategoryItemArgs>(delegate(object sender, CategoryItemArgs e)
            {
                if (null != OnShowStockOfGroup)
                {
                    this.OnShowStockOfGroup(this, e);
                }
            });
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!this.DesignMode)
            {
                this.CenterToParent();
            }

            this.Text = Custom.Data.SED.CurrentStaticInfo.Symbol;
        }


        private void jButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
