// Stand-in for the quote server and the quick-win server (one class, two command sets): the
// socket protocol of BRITEZA.XTrend.Core.Protocol.XTrend (12-byte header: command, response code,
// body length; sign-in with command 1 against the users in stubs/data/market/users.csv) on a
// loopback port, each request answered from the Market.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

using BRITEZA.XTrend.Core.Data;
using BRITEZA.XTrend.Core.Protocol;

namespace StandInServer.Quote
{
    /// <summary>One request's answer: the reply body, or null for 204 (no data).</summary>
    public delegate byte[] Command(BinaryReader request);

    public class QuoteServer
    {
        private readonly Market market;
        private readonly Dictionary<int, Command> commands;
        private TcpListener listener;

        private static readonly Dictionary<string, Market> markets = new Dictionary<string, Market>();

        /// <summary>
        /// Starts a server with the given command set over the market in &lt;data&gt;/market on
        /// 127.0.0.1:port (0 = a free port); returns the port.
        /// </summary>
        public static int Start(string data, Func<Market, Dictionary<int, Command>> commands, int port)
        {
            Market market;
            lock (markets)
            {
                string dir = Path.GetFullPath(Path.Combine(data, "market"));
                if (!markets.TryGetValue(dir, out market))
                {
                    markets[dir] = market = Market.Load(dir);
                }
            }
            return new QuoteServer(market, commands(market)).Start(port);
        }

        public QuoteServer(Market market, Dictionary<int, Command> commands)
        {
            this.market = market;
            this.commands = commands;
        }

        /// <summary>Listens on 127.0.0.1:port (0 = a free port) and returns the port.</summary>
        public int Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(Serve) { IsBackground = true }.Start(client);
            }
        }

        private void Serve(object state)
        {
            using (TcpClient client = (TcpClient)state)
            {
                try
                {
                    Stream stream = client.GetStream();
                    if (!SignIn(stream)) return;
                    Packet request;
                    while ((request = Packet.ReadFrom(stream)) != null)
                    {
                        int command = request.Header.Command;
                        byte[] body = null;
                        Command handler;
                        if (commands.TryGetValue(command, out handler))
                        {
                            try
                            {
                                body = handler(new BinaryReader(new MemoryStream(request.Body), Encoding.Unicode));
                            }
                            catch (Exception ex)
                            {
                                // a request the data can't answer (a short body, an unknown value) gets 204
                                Console.Error.WriteLine("command {0}: {1}", command, ex.Message);
                                body = null;
                            }
                        }
                        Reply(stream, command, body == null ? 204 : 200, body);
                    }
                }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
            }
        }

        private bool SignIn(Stream stream)
        {
            Packet login = Packet.ReadFrom(stream);
            if (login == null) return false;
            string reason = null;
            if (login.Header.Command != XTrend.LOGIN_COMMAND)
            {
                reason = "请先登录";
            }
            else
            {
                BinaryReader r = new BinaryReader(new MemoryStream(login.Body));
                string user = Encoding.Unicode.GetString(r.ReadBytes(r.ReadInt32()));
                string password = Encoding.Unicode.GetString(r.ReadBytes(r.ReadInt32()));
                if (!market.Users.Exists(u => u.Key == user && u.Value == password))
                {
                    reason = "用户名或密码错误";
                }
            }
            Reply(stream, XTrend.LOGIN_COMMAND, reason == null ? 200 : 401, reason == null ? new byte[0] : Encoding.Unicode.GetBytes(reason));
            return reason == null;
        }

        private static void Reply(Stream stream, int command, int code, byte[] body)
        {
            new Packet { Header = new Header { Command = command, ResponseCode = code }, Body = body ?? new byte[0] }.WriteTo(stream);
        }
    }
}
