/*
 * Kinds of proxy server, each stored in one byte, with None as zero.
 */
namespace BRITEZA.XTrend.Net
{
    /// <summary>
    /// 代理服务器类型。
    /// </summary>
    public enum ProxyType : byte
    {
        None = 0,
        Socks4 = 1,
        Socks5 = 2,
        Http = 3,
        IEProxy = 4
    }
}
