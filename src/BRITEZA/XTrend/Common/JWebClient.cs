using System.Net;
using BRITEZA.XTrend.Net;

namespace BRITEZA.XTrend.Common
{
	/// <summary>
	/// 重写后的WebClient,提供更易用的代理功能
	/// </summary>
	public class JWebClient : WebClient
	{
		public JWebClient()
		{
			// Proxy settings are applied for an HTTP proxy, and for another proxy type only when
			// IsCheckUser is true; IsCheckUser selects explicit or default credentials.
			if (Custom.Proxy == (byte)ProxyType.Http || (Custom.Proxy > 0 && Custom.IsCheckUser))
			{
				IWebProxy p = new WebProxy(Common.Custom.proxyhost + ":" + Common.Custom.proxyport, true);
				if (Custom.IsCheckUser)
					p.Credentials = new NetworkCredential(Common.Custom.proxyname, Common.Custom.proxypasswd, "");
				else
					p.Credentials = CredentialCache.DefaultCredentials;
				this.Proxy = p;
			}
		}

		public JWebClient(IWebProxy proxy)
		{
			if (proxy != null)
				this.Proxy = proxy;
		}

		/// <summary>
		/// These arguments are ignored; the client keeps its default proxy.
		/// </summary>
		public JWebClient(string proxyhost, string proxyport, bool checkuser, string proxyname, string proxypasswd)
		{
		}
	}
}
