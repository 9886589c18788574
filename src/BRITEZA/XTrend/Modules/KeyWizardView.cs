/*
 * A small input form that collects typed letters and digits, shows matching entries in
 * keyWizardListView, and passes the chosen KeyWizardItem to keyWizardController. The controller
 * arrives through the injected KeyWizardController setter, and characters can also arrive through
 * the EntryView event subscription. Choosing an item, either from the list or with Return, closes
 * the form before Select is called; clearing the text closes the form as well.
 */
using System;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Modules
{
    [SmartPart]
    public partial class KeyWizardView : ImeForm 
    {
        private KeyWizardController keyWizardController = null;

        public KeyWizardView() 
        {
            InitializeComponent();            
            // The form is closed before the controller is told about the item, so Select runs
            // after the window is gone.
            this.keyWizardListView.KeyWizardItemSelected +=delegate(object sender,BRITEZA.XTrend.Data.JEventArgs<KeyWizardItem> e){
                this.Close();
                this.keyWizardController.Select(e.Data);
            };                  
        }

        [CreateNew]                
        public KeyWizardController KeyWizardController
        {
            set
            {
                this.keyWizardController = value;
            }
        }
        
        [BRITEZA.RENRILIN.MVC.EventBroker.EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/KeyWizard/EntryView")]
        public void OnEntryView(object sender, BRITEZA.XTrend.Data.JEventArgs<char> e)
        {
            this.txtMatch.AppendText(Char.ToString(e.Data));            
        }
        
        protected override void OnLoad(EventArgs e)
        {
            if(this.Owner != null)
            {
                // Aligns the form's bottom-right corner with the owner's. For example, an owner at
                // Left 100 and Width 800 with a form 230 wide gives Left 670.
                this.Left = this.Owner.Width-this.Width+this.Owner.Left;
                this.Top = this.Owner.Height-this.Height+this.Owner.Top;
            }
        }
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if(this.Owner != null)
            {
                this.Owner.Focus();
            }
        }
        
        protected override bool IsInputChar(char charCode)
        {            
            // Only ASCII digits and Latin letters count as input characters; every other character
            // falls outside these ranges.
            return charCode >= '0' && charCode <= '9' ||
                    charCode >= 'A' && charCode <= 'Z' ||
                    charCode >= 'a' && charCode <= 'z';
        }
        
        private void txtMatch_KeyDown(object sender, KeyEventArgs e)
        {
            switch(e.KeyCode)
            {
                case Keys.Up:
                this.keyWizardListView.Focus();
                // Focus moves to the list first, so the simulated arrow key reaches the list and
                // moves its selection.
                SendKeys.Send("{UP}");
                break;
                case Keys.Down:
                this.keyWizardListView.Focus();
                SendKeys.Send("{DOWN}");
                break;
            }
        }
        
        private void txtMatch_TextChanged(object sender, EventArgs e)
        {            
            if(this.txtMatch.Text == string.Empty)
            {
                this.Close();
            }
            else
            {
                this.keyWizardListView.Select(this.txtMatch.Text);
            }            
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // KeyChar is cast to Keys, so the Escape character (27) and the carriage return (13)
            // match Keys.Escape and Keys.Return. Any other character typed while the text box
            // lacks focus is forwarded to the text box.
            switch((Keys)e.KeyChar)
            {
                case Keys.Escape:
                this.Close();
                break;
                case Keys.Return:
                this.Close();
                if(this.keyWizardListView.KeyWizardItem != null)
                {
                    this.keyWizardController.Select(this.keyWizardListView.KeyWizardItem);
                }
                break;
                default:
                if(!this.txtMatch.Focused)
                {
                    this.txtMatch.Focus();            
                    this.txtMatch.AppendText(Char.ToString(e.KeyChar));
                }
                break;
            }
        }
    }
}
