using System;
using BRITEZA.XTrend.Core.Data;

namespace BRITEZA.XTrend.Core
{
    /// <summary>
    /// 会话事件（登录成功、断开连接），session 为协议对象本身。
    /// </summary>
    public delegate void SessionHandler(object session);

    /// <summary>
    /// 连接、登录或数据处理出错。
    /// </summary>
    public delegate void ErrorHandler(Exception ex);

    /// <summary>
    /// 命令回调：xtrend 为协议对象，packet 为服务器返回的数据包。
    /// </summary>
    public delegate void PacketHandler(object xtrend, Packet packet);
}
