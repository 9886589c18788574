namespace BRITEZA.XTrend.Services
{
    /// <summary>
    /// X通服务接口
    /// </summary>
    public interface IXTrend
    {
        /// <summary>
        /// 连接
        /// </summary>
        void Connect();
        /// <summary>
        /// 断开
        /// </summary>
        void Disconnect();

        /// <summary>
        /// 用户名
        /// </summary>
        string UserName { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        string Password { get; set; }
        /// <summary>
        /// 主机地址
        /// </summary>
        string SocketHost { get; set; }
        /// <summary>
        /// 端口号
        /// </summary>
        int SocketPort { get; set; }
        /// <summary>
        /// 代理类型
        /// </summary>
        byte Proxy { get; set; }
        /// <summary>
        /// 代理服务器地址
        /// </summary>
        string ProxyHost { get; set; }
        /// <summary>
        /// 代理服务器端口号
        /// </summary>
        int ProxyPort { get; set; }
        /// <summary>
        /// 代理服务器用户名
        /// </summary>
        string ProxyUserName { get; set; }
        /// <summary>
        /// 代理服务器密码
        /// </summary>
        string ProxyPassword { get; set; }

        /// <summary>
        /// 是否已经通过身份认证
        /// </summary>
        bool IsAuthenicated { get; }
    }
}
