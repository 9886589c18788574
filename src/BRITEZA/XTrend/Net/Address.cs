/*
 * Pairs a host with a port; the constructor sets both, and outside code can only read them.
 */
namespace BRITEZA.XTrend.Net
{
    /// <summary>
    /// 服务器地址：主机与端口。
    /// </summary>
    public class Address
    {
        public Address(string host, int port)
        {
            Host = host;
            Port = port;
        }

        public string Host { get; private set; }

        public int Port { get; private set; }
    }
}
