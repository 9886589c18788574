/*
 * Turns calls from technical-analysis views into application-wide event-broker publications and
 * manages which view is active in a workspace. Each public event forwards add and remove to a
 * private delegate, so the publication attribute sits on the public event while the methods below
 * raise the private field, and every raise is skipped when no handler is attached. Entry reuses or
 * creates a view cached in the WorkItem, publishes InitView only when it creates one, closes and
 * disables the previously active smart part, then shows the new one and publishes EntryView.
 * ActiveObject and AllowToReal use the event arguments as a return channel. Both dialogs are also
 * cached and reused.
 */
using System;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Common;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.GDI.Stock;

namespace BRITEZA.XTrend.Modules
{
    public class TechAnalysisController : Controller
    {
        /// <summary>
        /// Backing delegate for CloseView. The methods raise this field directly, because a
        /// custom-accessor event cannot be invoked by its public name.
        /// </summary>
        private event EventHandler<JEventArgs<Object>> closeView;
        [EventPublication("topic://BRITEZA.RENRILIN.Client/CloseView", PublicationScope.Application)]
        public event EventHandler<JEventArgs<Object>> CloseView
        {
            add { closeView += value; }
            remove { closeView -= value; }
        }
        private event EventHandler<JEventArgs<Target>> initView;
        [EventPublication("topic://BRITEZA.RENRILIN.Client/InitView", PublicationScope.Application)]
        public event EventHandler<JEventArgs<Target>> InitView
        {
            add { initView += value; }
            remove { initView -= value; }
        }

        private event EventHandler<JEventArgs<Target>> entryView;
        [EventPublication("topic://BRITEZA.RENRILIN.Client/EntryView", PublicationScope.Application)]
        public event EventHandler<JEventArgs<Target>> EntryView
        {
            add { entryView += value; }
            remove { entryView -= value; }
        }

        private event EventHandler<JEventArgs<Object>> stockQuoteAutoRequest;
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request", PublicationScope.Application)]
        public event EventHandler<JEventArgs<Object>> StockQuoteAutoRequest
        {
            add { stockQuoteAutoRequest += value; }
            remove { stockQuoteAutoRequest -= value; }
        }

        private event EventHandler<JEventArgs<XYStatus>> kLineXYStatusChanged;
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/GDI/KLineXYStatusChanged", PublicationScope.Application)]
        public event EventHandler<JEventArgs<XYStatus>> KLineXYStatusChanged
        {
            add { kLineXYStatusChanged += value; }
            remove { kLineXYStatusChanged -= value; }
        }

        private event EventHandler<JEventArgs<XYStatus>> minuteLineXYStatusChanged;
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/GDI/MinuteLineXYStatusChanged", PublicationScope.Application)]
        public event EventHandler<JEventArgs<XYStatus>> MinuteLineXYStatusChanged
        {
            add { minuteLineXYStatusChanged += value; }
            remove { minuteLineXYStatusChanged -= value; }
        }
        private event EventHandler<JEventArgs<KLineDatePeriods>> kLinePeriodsChanged;
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/GDI/KLinePeriodsChanged", PublicationScope.Application)]
        public event EventHandler<JEventArgs<KLineDatePeriods>> KLinePeriodsChanged
        {
            add { kLinePeriodsChanged += value; }
            remove { kLinePeriodsChanged -= value; }
        }
        private event EventHandler<JEventArgs<Guide>> kLineGuideChanged;
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/GDI/KLineGuideChanged", PublicationScope.Application)]
        public event EventHandler<JEventArgs<Guide>> KLineGuideChanged
        {
            add { kLineGuideChanged += value; }
            remove { kLineGuideChanged -= value; }
        }

        private event EventHandler<JEventArgs<Int32, Boolean>> historyMinuteLineShown;
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/GDI/HistoryMinuteLineShown", PublicationScope.Application)]
        public event EventHandler<JEventArgs<Int32, Boolean>> HistoryMinuteLineShown
        {
            add { historyMinuteLineShown += value; }
            remove { historyMinuteLineShown -= value; }
        }
        /// <summary>
        /// Serves as a query rather than a notification: ActiveObject reads the argument's Data
        /// back after raising it.
        /// </summary>
        private event EventHandler<JEventArgs<Boolean>> hasActiveObject;
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/GDI/HasActiveObject", PublicationScope.Application)]
        public event EventHandler<JEventArgs<Boolean>> HasActiveObject
        {
            add { hasActiveObject += value; }
            remove { hasActiveObject -= value; }
        }
        private event EventHandler<JEventArgs<Boolean>> isAllowToReal;
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/GDI/IsAllowToReal", PublicationScope.Application)]
        public event EventHandler<JEventArgs<Boolean>> IsAllowToReal
        {
            add { isAllowToReal += value; }
            remove { isAllowToReal -= value; }
        }
        /// <summary>
        /// Raised with null event arguments by RequestQW, so handlers must not dereference the
        /// args.
        /// </summary>
        private event EventHandler refreshNewDataResp;
        [EventPublication("topic://BRITEZA.RENRILIN.Client/RefreshNewData", PublicationScope.Application)]
        public event EventHandler RefreshNewData_Resp
        {
            add { refreshNewDataResp += value; }
            remove { refreshNewDataResp -= value; }
        }

        /// <summary>
        /// Activates the view of the given type in the workspace. The instance is created once per
        /// type and reused on later calls. InitView fires only on creation, while CloseView, for
        /// the outgoing part, and EntryView fire on every switch.
        /// </summary>
        public void Entry(Type viewType, IWorkspace workspace)
        {
            Custom.WriteConsol(ConsoleColor.Red, DateTime.Now.ToLongTimeString() + ":23 entrying " + viewType.FullName);
            try
            {
                Target target = new Target();
                target.ID = viewType.FullName;
                target.Type = TargetType.VIEW;

                // The cache key is built from the type's full name, so each view type maps to
                // exactly one cached instance in the WorkItem's items.
                String key = "_view_" + viewType.FullName;
                object o = base.WorkItem.Items.Get(key);
                // Only the first Entry for a type reaches this branch. Later calls get the stored
                // instance, and InitView is not published again.
                if (o == null)
                {
                    o = base.WorkItem.Items.AddNew(viewType, key);

                    if (this.initView != null)
                        this.initView(this, new JEventArgs<Target>(target));
                }

                // Reference comparison: re-entering the view that is already active publishes no
                // CloseView and leaves it enabled.
                if (workspace.ActiveSmartPart != null && workspace.ActiveSmartPart != o)
                {
                    if (this.closeView != null)
                        closeView(this, new JEventArgs<Object>(workspace.ActiveSmartPart));

                    // The outgoing part is disabled instead of removed, because it stays cached
                    // and may be shown again.
                    if (workspace.ActiveSmartPart is System.Windows.Forms.Control)
                        (workspace.ActiveSmartPart as System.Windows.Forms.Control).Enabled = false;
                }
                if (o != null)
                {
                    workspace.Show(o);
                    // Re-enabling here undoes the disabling applied when this view was last
                    // replaced by another.
                    if (o is Control)
                    {
                        (o as Control).Visible = true;
                        (o as Control).Enabled = true;
                    }
                    if (this.entryView != null)
                        this.entryView(this, new JEventArgs<Target>(target));
                }
            }
            catch (Exception err)
            {
                // Any exception stops the sequence where it occurs; for example, if workspace.Show
                // throws, EntryView is not published. The error is only shown to the user and not
                // rethrown.
                MessageBox.Show(err.Message);
            }
            Custom.WriteConsol(ConsoleColor.Red, "23 entrying out " + viewType.FullName);
        }

        /// <summary>
        /// A null payload is never published, even when subscribers exist.
        /// </summary>
        public void RequestStockQuoteData(Object obj)
        {
            if (this.stockQuoteAutoRequest != null && obj != null)
                this.stockQuoteAutoRequest(this, new JEventArgs<Object>(obj));
        }
        public void ChangeKLineXYStatus(XYStatus xyStatus)
        {
            if (this.kLineXYStatusChanged != null)
                this.kLineXYStatusChanged(this, new JEventArgs<XYStatus>(xyStatus));
        }
        public void ChangeMinuteLineXYStatus(XYStatus xyStatus)
        {
            if (this.minuteLineXYStatusChanged != null)
                this.minuteLineXYStatusChanged(this, new JEventArgs<XYStatus>(xyStatus));
        }
        public void ChangeKLinePeriods(KLineDatePeriods periods)
        {
            if (this.kLinePeriodsChanged != null)
                this.kLinePeriodsChanged(this, new JEventArgs<KLineDatePeriods>(periods));
        }
        public void ChangeGuidePeriods(Guide guide)
        {
            if (this.kLineGuideChanged != null)
                this.kLineGuideChanged(this, new JEventArgs<Guide>(guide));
        }
        /// <summary>
        /// Opens the cached history minute-line dialog for the given date. If no handler is
        /// attached to HistoryMinuteLineShown, the dialog is not shown at all.
        /// </summary>
        public void ShowHistoryMinuteLine(Int32 date)
        {
            string key = "_view_dialog_historyMinuteLine";
            HistoryMinuteLineView view = base.WorkItem.Items.Get<HistoryMinuteLineView>(key);
            if (view == null)
            {
                view = base.WorkItem.Items.AddNew<HistoryMinuteLineView>(key);
            }

            if (this.historyMinuteLineShown != null)
            {
                // ShowDialog blocks until the dialog closes, so subscribers get (date, true)
                // before it opens and (date, false) after it closes. This lets them prepare and
                // then release state around the modal view.
                this.historyMinuteLineShown(this, new JEventArgs<Int32, bool>(date, true));
                view.ShowDialog();
                this.historyMinuteLineShown(this, new JEventArgs<Int32, bool>(date, false));
            }
        }
        /// <summary>
        /// Shows the cached price-to-time dialog modally and returns the same instance after it
        /// closes, so the caller can read what it holds.
        /// </summary>
        public DetailPriceToTime ShowPriceToTimeDlg(byte flag, float price, Form owner)
        {
            string key = "_view_dialog_detailPriceToTime";
            DetailPriceToTime view = base.WorkItem.Items.Get<DetailPriceToTime>(key);
            if (view == null)
            {
                view = base.WorkItem.Items.AddNew<DetailPriceToTime>(key);
            }
            // Parameters are reset on every call because the instance is reused, and it would
            // otherwise keep the previous request's flag and price.
            view.ResetReqPara(flag, price);
            // A null owner leaves the Owner property unchanged.
            if (owner != null)
                view.Owner = owner;
            view.ShowDialog();
            return view;
        }
        /// <summary>
        /// Returns false when no handler is attached. Otherwise the args start as false and the
        /// method returns whatever Data holds after all handlers have run.
        /// </summary>
        public Boolean ActiveObject()
        {
            if (hasActiveObject != null)
            {
                JEventArgs<Boolean> PackArgs = new JEventArgs<bool>(false);
                hasActiveObject(this, PackArgs);

                return PackArgs.Data;
            }
            return false;
        }
        /// <summary>
        /// Returns true when no handler is attached, and the args also start as true. So the result
        /// is false only if a handler changes Data.
        /// </summary>
        public Boolean AllowToReal()
        {
            if (isAllowToReal != null)
            {
                JEventArgs<Boolean> PackArgs = new JEventArgs<bool>(true);
                isAllowToReal(this, PackArgs);
                return PackArgs.Data;
            }
            else
                return true;
        }
        /// <summary>
        /// Publishes RefreshNewData without a payload; null is passed as the event arguments.
        /// </summary>
        public void RequestQW()
        {
            if (this.refreshNewDataResp != null)
                this.refreshNewDataResp(this, null);
        }
    }
}
