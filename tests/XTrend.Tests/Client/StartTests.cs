using System.Threading;
using System.Windows.Forms;
using BRITEZA.XTrend.Client;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Services;
using Xunit;

namespace XTrend.Tests.Client
{
    /// <summary>
    /// The program's start as AppWorkItem runs it, up to the login, whose licence check refuses.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void TheStartEndsWithTheLicenceRefusalInTheLoginDialog()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            workItem.Commands["ValidateRemoting"].Execute();
            workItem.Commands["Flash"].Execute();

            // What the Login command shows, without its modal loop (cancelling it ends the process).
            LoginDJC login = workItem.Items.AddNew<LoginDJC>("_view_login");
            login.AppController = Shell.App(workItem);
            login.Show();
            Application.DoEvents();
            Control[] user = login.Controls.Find("txtUserID", true);
            user[0].Text = string.Empty;
            ((Button)login.Controls.Find("btnLogin", true)[0]).PerformClick();

            ToolStripItem msg = ((StatusStrip)login.Controls.Find("statusStrip", true)[0]).Items["lblMsg"];
            Assert.Equal("SSO错误：（310002）无权限（未购买过)", msg.Text);
            Assert.Null(workItem.State["Identity"]);
            Assert.False(workItem.Services.Get<IStockQuote>().IsAuthenicated);
            login.Close();
        }
    }
}
