using System;
using System.Threading;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Client
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            new XTrendApplication().Run();
        }
    }

    /// <summary>
    /// Starts the client: the root work item is an AppWorkItem, the main window a ShellForm.
    /// The services are added before the shell is created, so everything added later finds them.
    /// </summary>
    class XTrendApplication : FormShellApplication<AppWorkItem, ShellForm>
    {
        protected override void AddServices()
        {
            // The program's services are added here, each with RootWorkItem.Services.Add(service):
            // RemotingService, StockQuoteService, QuickWinService and the add-in container.

            // 行情与快赢的应答在建立协议对象时的同步上下文上发布；此时还没有窗体，先装上界面线程的，
            // 视图才在界面线程上收到应答并重画
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

            // 行情：服务器地址、端口与用户在登录时设置（AccountController）
            RootWorkItem.Services.Add(new StockQuoteService(new BRITEZA.XTrend.Core.Protocol.XTrend()));

            // 快赢：用户同行情，登录行情后连接（AppController.ConnectQW）
            int quickWinPort;
            int.TryParse(XTrendConfig.QuickWinPort, out quickWinPort);
            BRITEZA.XTrend.Core.Protocol.XTrend quickWin = new BRITEZA.XTrend.Core.Protocol.XTrend();
            quickWin.Host = XTrendConfig.QuickWinHost;
            quickWin.Port = quickWinPort;
            RootWorkItem.Services.Add(new QuickWinService(quickWin));

            // 后台：<channel>://<RemotingHost>:<RemotingPort>/RENRILINFactory，通道为 "HTTP" 时用 http，否则 tcp
            RootWorkItem.Services.Add(new RemotingService(string.Format("{0}://{1}:{2}",
                CustomConfig.RemotingChannelType == "HTTP" ? "http" : "tcp", CustomConfig.RemotingHost, CustomConfig.RemotingPort)));
        }
    }
}
