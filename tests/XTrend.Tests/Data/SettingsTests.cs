using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Net;
using Xunit;

namespace XTrend.Tests.Data
{
    /// <summary>
    /// XTrendConfig and CustomConfig keep their values in BRITEZA.config beside the program.
    /// </summary>
    public class SettingsTests
    {
        static string ConfigFile
        {
            get { return Path.Combine(Application.StartupPath, "BRITEZA.config"); }
        }

        /// <summary>
        /// Drops the document Config keeps in memory, as a restart of the program does.
        /// </summary>
        static void Restart()
        {
            // Config keeps the parsed file in its private static field "xml". Clearing it makes
            // the next read load the file again. Renaming that field breaks these tests.
            typeof(Config).GetField("xml", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        [Fact]
        public void SettingsSurviveARestartThroughTheConfigFile()
        {
            // Kept as bytes so the real settings file is restored exactly.
            byte[] original = File.Exists(ConfigFile) ? File.ReadAllBytes(ConfigFile) : null;
            try
            {
                Restart();
                XTrendConfig.UserID = "zhang";
                // Contains characters XML must escape, to check they survive the round trip.
                XTrendConfig.Password = "p&w<1>";
                XTrendConfig.RememberPassword = true;
                XTrendConfig.SocketHost = "127.0.0.1";
                XTrendConfig.SocketPort = "9001";
                XTrendConfig.ProxyType = ProxyType.Http;
                CustomConfig.RemotingChannelType = "TCP";
                CustomConfig.RemotingDNS = "127.0.0.1";
                CustomConfig.RemotingPort = 9002;
                CustomConfig.KLineElementCount = 120;
                // Without Save, nothing reaches the file and the restart loses every value.
                Config.Save();
                Restart();

                Assert.Equal("zhang", XTrendConfig.UserID);
                Assert.Equal("p&w<1>", XTrendConfig.Password);
                Assert.True(XTrendConfig.RememberPassword);
                Assert.Equal("127.0.0.1", XTrendConfig.SocketHost);
                Assert.Equal("9001", XTrendConfig.SocketPort);
                Assert.Equal(ProxyType.Http, XTrendConfig.ProxyType);
                Assert.Equal("TCP", CustomConfig.RemotingChannelType);
                Assert.Equal(IPAddress.Loopback, CustomConfig.RemotingHost);
                Assert.Equal(9002, CustomConfig.RemotingPort);
                Assert.Equal(120, CustomConfig.KLineElementCount);

                XmlDocument doc = new XmlDocument();
                doc.Load(ConfigFile);
                // XTrendConfig is stored under BRITEZA/XTrend and CustomConfig under
                // BRITEZA/CustomManage.
                Assert.Equal("zhang", doc.SelectSingleNode("BRITEZA/XTrend/UserID").InnerText);
                Assert.Equal("9002", doc.SelectSingleNode("BRITEZA/CustomManage/RemotingPort").InnerText);
            }
            finally
            {
                if (original != null) File.WriteAllBytes(ConfigFile, original);
                else File.Delete(ConfigFile);
                // Clears the cache after restoring so later tests read the restored file, not this
                // test's values.
                Restart();
            }
        }

        [Fact]
        public void AnUnsetRemotingHostReadsAsNoneAndTheHostListAsEmpty()
        {
            byte[] original = File.Exists(ConfigFile) ? File.ReadAllBytes(ConfigFile) : null;
            try
            {
                // A file with a host list but no remoting or proxy settings.
                File.WriteAllText(ConfigFile, "<BRITEZA><XTrend><HostList><Host>上海服务器</Host><Host>深圳服务器</Host></HostList></XTrend></BRITEZA>");
                Restart();
                // The start-up check (ValidateRemoting) opens the settings dialog on None.
                Assert.Equal(IPAddress.None, CustomConfig.RemotingHost);
                // An unset ProxyType reads as None.
                Assert.Equal(ProxyType.None, XTrendConfig.ProxyType);
                Assert.Equal(new[] { "上海服务器", "深圳服务器" }, XTrendConfig.HostList);

                // With no HostList element, the list is empty rather than null.
                File.WriteAllText(ConfigFile, "<BRITEZA/>");
                Restart();
                Assert.Empty(XTrendConfig.HostList);
            }
            finally
            {
                if (original != null) File.WriteAllBytes(ConfigFile, original);
                else File.Delete(ConfigFile);
                Restart();
            }
        }
    }
}
