/*
 * 行情服务器协议（本项目自定）：
 * 数据包 = 12 字节包头 + 包体；包头依次为命令字(int32)、响应码(int32)、包体长度(int32)，均为小端。
 * 响应码：200 成功，204 无数据，401 登录被拒绝；请求包的响应码为 0。
 * 登录：连接后客户端发送命令 1，包体为用户名与密码，各为字节数(int32) + UTF-16LE 文本；
 * 服务器以命令 1 应答，200 表示登录成功（OnAuthenicated），否则包体为 UTF-16LE 的原因（OnError）。
 * 之后每个数据包按命令字交给 AddHandler 登记的全部回调；回调与事件在创建本对象时的
 * SynchronizationContext（界面线程）上执行，没有时在接收线程上执行。
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

using BRITEZA.XTrend.Core.Data;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Net;

namespace BRITEZA.XTrend.Core.Protocol
{
    /// <summary>
    /// 行情服务器的协议对象：连接、登录、发送请求、分发应答。
    /// </summary>
    public class XTrend
    {
        /// <summary>
        /// 登录命令字。
        /// </summary>
        public const int LOGIN_COMMAND = 1;

        /// <summary>
        /// Captured at construction. Raise posts every callback and event to it, or calls them
        /// directly when it is null.
        /// </summary>
        private readonly SynchronizationContext context;
        /// <summary>
        /// Callbacks per command word, in registration order. Access is guarded by locking the
        /// dictionary itself, because AddHandler and the receive thread use it from different
        /// threads.
        /// </summary>
        private readonly Dictionary<int, List<PacketHandler>> handlers = new Dictionary<int, List<PacketHandler>>();
        /// <summary>
        /// Guards client and stream together with every write, so two senders never interleave
        /// frames and Close cannot swap the connection out mid-write.
        /// </summary>
        private readonly object sendLock = new object();
        private TcpClient client;
        private Stream stream;
        /// <summary>
        /// Volatile because Connect and Close write it while other threads may read it through
        /// IsAuthenicated.
        /// </summary>
        private volatile bool authenicated;

        public event SessionHandler OnAuthenicated;
        public event SessionHandler OnDisconnected;
        public event ErrorHandler OnError;

        public XTrend()
        {
            // The object must be created on the UI thread for callbacks to arrive there.
            context = SynchronizationContext.Current;
            Proxy = ProxyType.None;
        }

        public string UserName { get; set; }
        public string Password { get; set; }
        public string Host { get; set; }
        public int Port { get; set; }
        public ProxyType Proxy { get; set; }
        public string ProxyHost { get; set; }
        public int ProxyPort { get; set; }
        public string ProxyUserName { get; set; }
        public string ProxyPassword { get; set; }

        public bool IsAuthenicated
        {
            get { return authenicated; }
        }

        /// <summary>
        /// 连接服务器并登录；结果由 OnAuthenicated 或 OnError 通知。
        /// </summary>
        public void Connect()
        {
            // A repeated Connect first drops the current connection; that connection's receive
            // thread then sees a replaced stream and does not close the new one.
            if (stream != null) Disconnect();
            try
            {
                client = Open();
                // The 30-second read limit covers only the wait for the login reply, so a silent
                // server ends in an exception reported through OnError instead of a hang.
                client.ReceiveTimeout = 30000;
                stream = client.GetStream();
                using (MemoryStream ms = new MemoryStream())
                {
                    // The login body is the user name then the password, each sent as a 4-byte
                    // length plus UTF-16LE bytes; a null value goes out as empty text.
                    WriteText(ms, UserName);
                    WriteText(ms, Password);
                    Send(new Packet { Header = new Header { Command = LOGIN_COMMAND }, Body = ms.ToArray() });
                }
                // Read on the calling thread before any receive thread exists, so the login reply
                // is never dispatched to handlers.
                Packet reply = Packet.ReadFrom(stream);
                // Anything but a command-1 reply with code 200 counts as a refusal. A null reply
                // gets a fixed reason; otherwise the reply body is decoded as UTF-16LE.
                if (reply == null || reply.Header.Command != LOGIN_COMMAND || reply.ResponseCode != 200)
                {
                    string reason = reply == null ? "连接已关闭" : Encoding.Unicode.GetString(reply.Body);
                    // Closed before the error is raised, so IsAuthenicated is already false when
                    // OnError runs.
                    Close();
                    Raise(() => { if (OnError != null) OnError(new Exception(reason)); });
                    return;
                }
                // Zero removes the read timeout, letting the receive loop wait indefinitely
                // between server pushes.
                client.ReceiveTimeout = 0;
                authenicated = true;
                Thread receiver = new Thread(Receive) { IsBackground = true, Name = "XTrend " + Host + ":" + Port };
                // The thread gets this stream as its argument so that, when it ends, it closes the
                // connection only if that stream is still current.
                receiver.Start(stream);
                Raise(() => { if (OnAuthenicated != null) OnAuthenicated(this); });
            }
            catch (Exception ex)
            {
                // A failure while opening, during the proxy handshake or during login closes the
                // half-open connection and is reported via OnError; Connect itself does not
                // rethrow.
                Close();
                Raise(() => { if (OnError != null) OnError(ex); });
            }
        }

        /// <summary>
        /// 断开连接；已连接时由接收线程通知 OnDisconnected。
        /// </summary>
        public void Disconnect()
        {
            // Only closes the socket; the receive thread's pending read then fails and it raises
            // OnDisconnected. Before login succeeds no receive thread exists, so nothing is
            // raised.
            Close();
        }

        /// <summary>
        /// Several handlers may share one command, and each gets every packet for it. Registering
        /// the same handler twice makes it run twice.
        /// </summary>
        public void AddHandler(int command, PacketHandler handler)
        {
            lock (handlers)
            {
                List<PacketHandler> list;
                if (!handlers.TryGetValue(command, out list))
                {
                    handlers[command] = list = new List<PacketHandler>();
                }
                list.Add(handler);
            }
        }

        public void Send(Packet packet)
        {
            lock (sendLock)
            {
                // When not connected, the packet is dropped without error.
                if (stream == null) return;
                try
                {
                    packet.WriteTo(stream);
                }
                catch (IOException)
                {
                    // A failed write closes the connection instead of throwing; the receive
                    // thread's read then fails and it raises OnDisconnected.
                    Close();
                }
                catch (ObjectDisposedException)
                {
                    Close();
                }
            }
        }

        public void Send(int command, SecurityData data)
        {
            // The body is 13 bytes: the exchange byte, then the security ID as UTF-16LE in 12
            // bytes. A six-character ID fills it exactly; a shorter one is zero-padded and a
            // longer one is cut after six characters.
            byte[] body = new byte[13];
            body[0] = data.SecurityExchange;
            byte[] id = Encoding.Unicode.GetBytes(data.SecurityID ?? string.Empty);
            Array.Copy(id, 0, body, 1, Math.Min(12, id.Length));
            Send(command, body);
        }

        public void Send(int command, ExchangeData data)
        {
            Send(command, new byte[] { data.SecurityExchange });
        }

        public void Send(int command, DateTimeExchangeData data)
        {
            byte[] body = new byte[5];
            body[0] = data.SecurityExchange;
            // Bytes 1 to 4 carry the date integer in BitConverter's machine byte order.
            BitConverter.GetBytes(data.DateTime).CopyTo(body, 1);
            Send(command, body);
        }

        public void Send(int command, SecuritySubData data)
        {
            Send(command, new byte[] { data.SecurityExchange, data.SecuritySubType });
        }

        public void Send(int command, int value)
        {
            Send(command, BitConverter.GetBytes(value));
        }

        private void Send(int command, byte[] body)
        {
            Send(new Packet { Header = new Header { Command = command }, Body = body });
        }

        private void Receive(object state)
        {
            Stream source = (Stream)state;
            try
            {
                Packet packet;
                // Frames are read until the server closes the stream, when ReadFrom returns null,
                // or until a read throws.
                while ((packet = Packet.ReadFrom(source)) != null)
                {
                    PacketHandler[] list;
                    lock (handlers)
                    {
                        List<PacketHandler> registered;
                        // Packets for commands without a handler are dropped.
                        if (!handlers.TryGetValue(packet.Header.Command, out registered)) continue;
                        // The snapshot is taken under the lock, so AddHandler can run while the
                        // callbacks execute.
                        list = registered.ToArray();
                    }
                    // A copy made per iteration, because the posted lambda may run later, after
                    // the loop variable holds the next packet.
                    Packet received = packet;
                    Raise(() =>
                    {
                        foreach (PacketHandler handler in list)
                        {
                            // A failing handler is reported through OnError and stops neither the
                            // remaining handlers nor the receive loop.
                            try
                            {
                                handler(this, received);
                            }
                            catch (Exception ex)
                            {
                                if (OnError != null) OnError(ex);
                            }
                        }
                    });
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            // Closes only if Connect has not swapped in a new stream meanwhile.
            lock (sendLock)
            {
                if (stream == source) Close();
            }
            // Raised however the loop ends: server close, failed read or Disconnect.
            Raise(() => { if (OnDisconnected != null) OnDisconnected(this); });
        }

        private void Close()
        {
            lock (sendLock)
            {
                // Can be called repeatedly; with client already null it only resets the fields.
                authenicated = false;
                if (client != null) client.Close();
                client = null;
                stream = null;
            }
        }

        private void Raise(Action action)
        {
            // Post returns at once, so callbacks run asynchronously on the captured context.
            // Without a context they run synchronously on the raising thread, which for packets is
            // the receive thread.
            if (context != null)
            {
                context.Post(s => action(), null);
            }
            else
            {
                action();
            }
        }

        private static void WriteText(Stream s, string text)
        {
            // A 4-byte byte count, then UTF-16LE text: "ab" becomes length 4 followed by 61 00 62
            // 00.
            byte[] bytes = Encoding.Unicode.GetBytes(text ?? string.Empty);
            s.Write(BitConverter.GetBytes(bytes.Length), 0, 4);
            s.Write(bytes, 0, bytes.Length);
        }

        #region 代理
        /// <summary>
        /// 直接或经代理服务器连到 Host:Port。
        /// </summary>
        private TcpClient Open()
        {
            // Copied locally so the IE setting can replace host, port and type for this call
            // without changing the properties.
            string proxyHost = ProxyHost;
            int proxyPort = ProxyPort;
            ProxyType type = Proxy;
            if (type == ProxyType.IEProxy)
            {
                // The target is written as an HTTP URI only to ask the system proxy settings which
                // proxy, if any, they would use for Host:Port.
                Uri target = new Uri("http://" + Host + ":" + Port + "/");
                IWebProxy system = WebRequest.GetSystemWebProxy();
                Uri proxy = system == null ? target : system.GetProxy(target);
                // If the settings return nothing or the target itself, meaning bypassed, the
                // connection is direct; otherwise it is tunnelled through the returned proxy with
                // HTTP CONNECT.
                type = (proxy == null || proxy == target) ? ProxyType.None : ProxyType.Http;
                if (proxy != null) { proxyHost = proxy.Host; proxyPort = proxy.Port; }
            }
            if (type == ProxyType.None)
            {
                return new TcpClient(Host, Port);
            }

            // Connects to the proxy; the handshake below turns this same connection into a tunnel
            // to Host:Port, and it is returned as is.
            TcpClient tcp = new TcpClient(proxyHost, proxyPort);
            NetworkStream s = tcp.GetStream();
            bool user = !string.IsNullOrEmpty(ProxyUserName);
            // The port in network byte order for the SOCKS requests: 8080 (0x1F90) gives 1F 90.
            byte[] port = { (byte)(Port >> 8), (byte)Port };
            switch (type)
            {
                case ProxyType.Http:
                    // With a proxy user name set, the Basic credentials are the Base64 of
                    // user:password in UTF-8.
                    string request = "CONNECT " + Host + ":" + Port + " HTTP/1.0\r\nHost: " + Host + ":" + Port + "\r\n";
                    if (user)
                    {
                        request += "Proxy-Authorization: Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(ProxyUserName + ":" + ProxyPassword)) + "\r\n";
                    }
                    byte[] bytes = Encoding.ASCII.GetBytes(request + "\r\n");
                    s.Write(bytes, 0, bytes.Length);
                    StringBuilder answer = new StringBuilder();
                    // Reading one byte at a time up to the blank line consumes nothing past the
                    // proxy's headers, so the stream then starts exactly at the tunnelled data.
                    while (!answer.ToString().EndsWith("\r\n\r\n"))
                    {
                        int b = s.ReadByte();
                        if (b < 0) throw new IOException("HTTP 代理关闭了连接");
                        answer.Append((char)b);
                    }
                    // Takes the status line, e.g. "HTTP/1.0 200 Connection established", whose
                    // second token must be 200.
                    string status = answer.ToString().Split('\r')[0];
                    if (status.Split(' ').Length < 2 || status.Split(' ')[1] != "200") throw new IOException("HTTP 代理拒绝连接: " + status);
                    break;
                case ProxyType.Socks4:
                    // SOCKS4 carries only an IPv4 address, so Host is resolved locally and its
                    // first IPv4 address is used.
                    IPAddress ip = Array.Find(Dns.GetHostAddresses(Host), a => a.AddressFamily == AddressFamily.InterNetwork);
                    if (ip == null) throw new IOException("Socks4 代理需要 IPv4 地址: " + Host);
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // The request is version 4, command 1 (connect), port, IPv4 address, then
                        // the user name as user ID, ended by a zero byte.
                        ms.WriteByte(4); ms.WriteByte(1); ms.Write(port, 0, 2);
                        ms.Write(ip.GetAddressBytes(), 0, 4);
                        byte[] id = Encoding.ASCII.GetBytes(ProxyUserName ?? string.Empty);
                        ms.Write(id, 0, id.Length); ms.WriteByte(0);
                        s.Write(ms.ToArray(), 0, (int)ms.Length);
                    }
                    // The 8-byte reply grants the connection only when its second byte is 0x5A.
                    if (ReadExactly(s, 8)[1] != 0x5A) throw new IOException("Socks4 代理拒绝连接");
                    break;
                case ProxyType.Socks5:
                    // The greeting offers method 0 (no authentication) and, when a user name is
                    // set, also method 2 (user name and password).
                    s.Write(user ? new byte[] { 5, 2, 0, 2 } : new byte[] { 5, 1, 0 }, 0, user ? 4 : 3);
                    // The second reply byte is the method the proxy chose.
                    byte method = ReadExactly(s, 2)[1];
                    if (method == 2)
                    {
                        // User name and password sub-negotiation: version 1, then each value with
                        // a one-byte length; the reply status byte must be 0.
                        byte[] u = Encoding.UTF8.GetBytes(ProxyUserName ?? string.Empty), p = Encoding.UTF8.GetBytes(ProxyPassword ?? string.Empty);
                        using (MemoryStream ms = new MemoryStream())
                        {
                            ms.WriteByte(1); ms.WriteByte((byte)u.Length); ms.Write(u, 0, u.Length);
                            ms.WriteByte((byte)p.Length); ms.Write(p, 0, p.Length);
                            s.Write(ms.ToArray(), 0, (int)ms.Length);
                        }
                        if (ReadExactly(s, 2)[1] != 0) throw new IOException("Socks5 代理验证失败");
                    }
                    else if (method != 0) throw new IOException("Socks5 代理不接受验证方式");
                    using (MemoryStream ms = new MemoryStream())
                    {
                        byte[] host = Encoding.ASCII.GetBytes(Host);
                        // Address type 3 sends Host as a name for the proxy to resolve, after
                        // version 5, command 1 and a reserved 0 byte.
                        ms.WriteByte(5); ms.WriteByte(1); ms.WriteByte(0); ms.WriteByte(3);
                        ms.WriteByte((byte)host.Length); ms.Write(host, 0, host.Length); ms.Write(port, 0, 2);
                        s.Write(ms.ToArray(), 0, (int)ms.Length);
                    }
                    // These 5 bytes hold the status, the address type and the first byte of the
                    // bound address.
                    byte[] reply = ReadExactly(s, 5);
                    if (reply[1] != 0) throw new IOException("Socks5 代理拒绝连接: " + reply[1]);
                    // Skips the rest of the bound address plus 2 port bytes, less the address byte
                    // already read. IPv4 (type 1) reads 4-1+2 = 5 bytes, IPv6 (type 4) reads 17,
                    // and a 10-character name reads 10+1-1+2 = 12.
                    ReadExactly(s, (reply[3] == 1 ? 4 : reply[3] == 4 ? 16 : reply[4] + 1) - 1 + 2);
                    break;
            }
            return tcp;
        }

        /// <summary>
        /// Unlike Packet.ReadBytes, a stream ending early throws, since the handshake cannot go on.
        /// </summary>
        private static byte[] ReadExactly(Stream s, int count)
        {
            byte[] buffer = new byte[count];
            for (int read = 0; read < count; )
            {
                int n = s.Read(buffer, read, count - read);
                if (n <= 0) throw new IOException("代理关闭了连接");
                read += n;
            }
            return buffer;
        }
        #endregion
    }
}
