using BRITEZA.XTrend.Client;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Services;

namespace XTrend.Tests.Client
{
    /// <summary>
    /// The root work item with the program's services on the stand-ins and its main window, as
    /// XTrendApplication creates them before the start commands run.
    /// </summary>
    public static class Shell
    {
        public static AppWorkItem NewWorkItem()
        {
            // BRITEZA.config as start.sh writes it: the back-end stand-in on 127.0.0.1
            CustomConfig.RemotingDNS = "127.0.0.1";
            CustomConfig.RemotingPort = StandIn.Ports["BackEndPort"];
            AppWorkItem workItem = new AppWorkItem();
            workItem.Services.Add(new StockQuoteService(new BRITEZA.XTrend.Core.Protocol.XTrend()));
            workItem.Services.Add(new QuickWinService(new BRITEZA.XTrend.Core.Protocol.XTrend { Host = "127.0.0.1", Port = StandIn.Ports["QuickWinServerPort"] }));
            workItem.Services.Add(new RemotingService("tcp://" + CustomConfig.RemotingHost + ":" + CustomConfig.RemotingPort));
            workItem.Items.AddNew<ShellForm>("_shell");
            return workItem;
        }

        public static AppController App(AppWorkItem workItem)
        {
            return workItem.Items.Get<ShellForm>("_shell").AppController;
        }
    }
}
