/*
 * Signs a user in in two stages. First the remoting service checks the user name and MD5 password
 * hash for this product. On success the identity is kept in controller State, and the stock-quote
 * and quick-win services get the same credentials and proxy settings before the quote connection
 * starts. Results come back as strings: "0" when the connection was started, "-2" for no identity,
 * or an exception's message. The quote server's own verdict arrives later through service
 * notifications, not through the return value.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 用户认证：先经后台的 SSO（产品授权）验证用户，通过后以同一用户连接行情服务器。
    /// </summary>
    public class AccountController : Controller
    {
        /// <summary>
        /// 本产品的编号，后台以此判断用户是否购买了本产品。
        /// </summary>
        public const int ProductID = 10116;

        /// <summary>
        /// SSO验证。返回值小于0为拒绝：-1 用户名密码不匹配，-2 无权限（未购买过），-3 权限过期，
        /// -4 已在多台机器上安装；后台连接失败时为其错误信息。通过时把用户（Identity）存入
        /// State["Identity"]，以用户名和密码连接行情服务器（快赢服务器用同一用户），返回 "0"；行情服务器的认证结果
        /// 由 Services/StockQuote/Authenicated 或 AuthError 通知。
        /// </summary>
        public string ConnectedCode(string userName, string password)
        {
            Identity identity;
            try
            {
                // The password is encoded as GB2312 before hashing, and only the MD5 digest of
                // those bytes is sent for authentication.
                byte[] passwd = new MD5CryptoServiceProvider().ComputeHash(Encoding.GetEncoding("gb2312").GetBytes(password));
                identity = WorkItem.Services.Get<RemotingService>().Authenication(userName, passwd, ProductID,
                    new Dictionary<string, object>(), Company.BRITEZA);
            }
            catch (Exception e)
            {
                // Failures in encoding, hashing or the remote call are logged and their message
                // returned in place of a code.
                Custom.Writelog(e.Message);
                return e.Message;
            }
            if (identity == null)
            {
                // 后台不认可此用户使用本产品。
                return "-2";
            }

            // Stored before the quote setup, so it stays in State even if the steps below throw.
            State["Identity"] = identity;

            try
            {
                IStockQuote quote = WorkItem.Services.Get<IStockQuote>();
                quote.UserName = userName;
                quote.Password = password;
                quote.SocketHost = XTrendConfig.SocketHost;
                // A non-numeric configured port throws here and is reported through the catch
                // below.
                quote.SocketPort = Convert.ToInt32(XTrendConfig.SocketPort);
                quote.Proxy = Custom.Proxy;
                if (Custom.Proxy != 0)
                {
                    quote.ProxyHost = Custom.proxyhost;
                    quote.ProxyPort = Convert.ToInt32(Custom.proxyport);
                    // Proxy credentials are passed only when user checking is on; otherwise empty
                    // strings.
                    quote.ProxyUserName = Custom.IsCheckUser ? Custom.proxyname : string.Empty;
                    quote.ProxyPassword = Custom.IsCheckUser ? Custom.proxypasswd : string.Empty;
                }

                // 快赢服务器以同一用户登录，行情认证后连接。
                IQuickWin quickWin = WorkItem.Services.Get<IQuickWin>();
                quickWin.UserName = userName;
                quickWin.Password = password;
                // Quick-win proxy values are copied from quote, so these lines must run after
                // quote's proxy fields are set.
                quickWin.Proxy = quote.Proxy;
                if (Custom.Proxy != 0)
                {
                    quickWin.ProxyHost = quote.ProxyHost;
                    quickWin.ProxyPort = quote.ProxyPort;
                    quickWin.ProxyUserName = quote.ProxyUserName;
                    quickWin.ProxyPassword = quote.ProxyPassword;
                }
                // Connect runs last, once both services hold their credentials.
                quote.Connect();
            }
            catch (Exception e)
            {
                Custom.Writelog(e.Message);
                return e.Message;
            }
            return "0";
        }
    }
}
