/*
 * Hosts SimpleM in a chart control wired through an IoC and event-broker framework. Services and
 * controllers come in through setter properties, and methods subscribe to broker topics.
 * MultiUniformController.Entry finds or creates one view per view type and security, shows it in a
 * workspace, and publishes EntryView. The matching view then adopts that security and requests
 * market and minute data. Responses for that security are added to Custom.Data and cause a redraw.
 * Key and focus input goes back to the controller, which republishes it as pagination, zoom or
 * focus events. AbstractView is a separate dialog that shows read-only text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.Collections;
using BRITEZA.RENRILIN.MVC.EventBroker;

using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Modules
{
    public class SimpleRealView : JStyleChart<SimpleM>
    {
        /// <summary>
        /// Null until the container injects it through StockQuoteService. OnEntryView calls it.
        /// </summary>
        private IStockQuote stockQuote = null;

        [ServiceDependency]
        public IStockQuote StockQuoteService
        {
            set { stockQuote = value; }
        }

        private MultiUniformController multiUniformController;

        [CreateNew]
        public MultiUniformController MultiUniformController
        {
            set { multiUniformController = value; }
        }

        private LinkController linkController = null;

        [CreateNew]
        public LinkController LinkController
        {
            set { linkController = value; }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/MultiUniform/EntryView")]
        public void OnEntryView(object sender, JEventArgs<object, SecurityData> e)
        {
            // Every subscribed view gets this event. Only the instance that Entry passed as e.Data
            // acts on it.
            if (this.Equals(e.Data))
            {
                this.Diagram.SecurityData.SecurityExchange = e.Tag.SecurityExchange;
                this.Diagram.SecurityData.SecurityID = e.Tag.SecurityID;
                stockQuote.RequestMarketData(Diagram.SecurityData.SecurityExchange, Diagram.SecurityData.SecurityID);
                stockQuote.RequestMinuteData(Diagram.SecurityData.SecurityExchange, Diagram.SecurityData.SecurityID, 0);
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MINUTE_DATA_RESPONSE")]
        public void OnMinuteDataResponse(object sender, ResponseEventArgs<MinuteData> e)
        {
            // Entry disables the previously active view, so hidden views return here and do not
            // update.
            if (!base.Enabled)
                return;

            if (e.Usable)
            {
                // Any usable response triggers a draw. A response for this view's security is
                // stored first and then drawn again.
                this.Draw();
                if (e.Data.SecurityExchange == Diagram.SecurityData.SecurityExchange && e.Data.SecurityID == Diagram.SecurityData.SecurityID)
                {
                    // Add takes an array, so the single record is wrapped in a one-element array.
                    Custom.Data[e.Data.SecurityExchange].MinuteDataList.Add(new MinuteData[] { e.Data });
                    this.Draw();
                }
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MD_SNAPSHOT_RESPONSE")]
        public void OnMarketDataResponse(object sender, ResponseEventArgs<MarketData> e)
        {
            if (!base.Enabled)
                return;

            if (e.Usable)
            {
                if (e.Data.SecurityExchange == Diagram.SecurityData.SecurityExchange && e.Data.SecurityID == Diagram.SecurityData.SecurityID)
                {
                    Custom.Data[e.Data.SecurityExchange].MarketDataList.Add(new MarketData[] { e.Data });
                    this.Draw();
                }
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            multiUniformController.Focus(this);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            // Records this view's security as current in Custom.Data before asking linkController
            // to jump.
            Custom.Data.SetCurrent(this.Diagram.SecurityData.SecurityExchange, this.Diagram.SecurityData.SecurityID);
            this.linkController.JumpTo(FN.Real);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Page keys map to Paginate, with PageDown meaning next. Arrow keys map to Zoom,
                // with Down passing true.
                case (Keys.PageUp):
                    this.multiUniformController.Paginate(false);
                    break;

                case (Keys.PageDown):
                    this.multiUniformController.Paginate(true);
                    break;

                case (Keys.Up):
                    this.multiUniformController.Zoom(false);
                    break;

                case (Keys.Down):
                    this.multiUniformController.Zoom(true);
                    break;

                default:
                    break;
            }
        }
    }

    public class MultiUniformController : Controller
    {
        public MultiUniformController() : base() { }

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/MultiUniform/EntryView", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<object, SecurityData>> EntryView;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/MultiUniform/PaginationChanged", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<bool>> PaginationChanged;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/MultiUniform/ZoomChanged", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<bool>> ZoomChanged;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/MultiUniform/FocusChanged", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<object>> FocusChanged;

        public void Entry(SecurityData sd, Type viewType, BRITEZA.RENRILIN.MVC.SmartParts.IWorkspace workspace)
        {
            // The key combines the view type's full name, the exchange and the security ID. Type
            // A.B with exchange E and ID 1 gives "_view_A.B_E_1", so the same type and security
            // reuse one item.
            string name = string.Format("_view_{0}_{1}_{2}", viewType.FullName, sd.SecurityExchange, sd.SecurityID);
            object view = WorkItem.Items.Get(name);
            if (view == null)
            {
                view = WorkItem.Items.AddNew(viewType, name);
            }

            // The previously active part is disabled only when it is a Control and is not the view
            // about to be shown.
            if (workspace.ActiveSmartPart != null && workspace.ActiveSmartPart != view)
            {
                if (workspace.ActiveSmartPart is Control)
                {
                    ((Control)(workspace.ActiveSmartPart)).Enabled = false;
                }
            }

            if (view != null)
            {
                // The view is shown and enabled before EntryView is published, so its response
                // handlers already accept data when the requests go out.
                workspace.Show(view);

                if (view is Control)
                {
                    ((Control)view).Visible = true;
                    ((Control)view).Enabled = true;
                }

                // The event is null when nothing has subscribed, so publishing is skipped.
                if (EntryView != null)
                {
                    EntryView(this, new JEventArgs<object, SecurityData>(view, sd));
                }
            }
        }

        /// <summary>
        /// Publishes the direction only. Subscribers decide what a page means.
        /// </summary>
        public void Paginate(bool next)
        {
            if(PaginationChanged != null)
            {
                PaginationChanged(this, new JEventArgs<bool>(next));
            }
        }

        /// <summary>
        /// Publishes true for zooming in more and false otherwise.
        /// </summary>
        public void Zoom(bool more)
        {
            if (ZoomChanged != null)
            {
                ZoomChanged(this, new JEventArgs<bool>(more));
            }
        }

        /// <summary>
        /// Passes the object that gained focus. SimpleRealView sends itself.
        /// </summary>
        public void Focus(object obj)
        {
            if(FocusChanged != null)
            {
                FocusChanged(this, new JEventArgs<object>(obj));
            }
        }
    }

    public class AbstractView : BRITEZA.XTrend.Controls.FrmDialog
    {
        private TextBox text_Abstract;
        private System.ComponentModel.IContainer components = null;

        public AbstractView()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so this icon replaces the one set there.
            this.Icon = Custom.GetFormIcon();
        }

        /// <summary>
        /// Puts the caret at the end of the text with nothing selected. text must not be null,
        /// because its Length is read.
        /// </summary>
        public void SetText(string text)
        {
            text_Abstract.Text = text;
            text_Abstract.Select(text.Length, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 640x480 client area with a 5-pixel padding, filled by a multiline, read-only
        /// text box with shortcuts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AbstractView));
            this.text_Abstract = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // text_Abstract
            // 
            this.text_Abstract.BackColor = System.Drawing.SystemColors.Window;
            this.text_Abstract.Dock = System.Windows.Forms.DockStyle.Fill;
            this.text_Abstract.Font = new System.Drawing.Font("宋体", 10F);
            this.text_Abstract.Location = new System.Drawing.Point(5, 5);
            this.text_Abstract.Multiline = true;
            this.text_Abstract.Name = "text_Abstract";
            this.text_Abstract.ReadOnly = true;
            this.text_Abstract.ShortcutsEnabled = false;
            this.text_Abstract.Size = new System.Drawing.Size(630, 470);
            this.text_Abstract.TabIndex = 0;
            // 
            // AbstractView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.text_Abstract);
            this.Icon = global::BRITEZA.XTrend.Modules.Properties.Resources.SHico;
            this.Name = "AbstractView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
