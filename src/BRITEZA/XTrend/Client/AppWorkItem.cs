/*
 * Starting a run executes four registered commands in a fixed order; the FNs collection and the
 * menu id are kept in the shared State store rather than in fields.
 */
using BRITEZA.RENRILIN.MVC;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Client
{
    public class AppWorkItem : WorkItem
    {
        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            Commands["ValidateRemoting"].Execute();
            Commands["Flash"].Execute();

            Commands["Login"].Execute();
            Commands["PopupMessage"].Execute();
        }

        public FNs<FnItem> FNs
        {
            get
            {
                // The first read creates and stores the collection, so later reads share one
                // instance.
                if (State["_fns"] == null)
                {
                    State["_fns"] = new FNs<FnItem>();
                }
                return State["_fns"] as FNs<FnItem>;
            }
        }

        public string MenuId
        {
            get
            {
                return State["_menuId"] as string;
            }
            set
            {
                State["_menuId"] = value;
            }
        }
    }
}
