// Stand-in for the servers the client talks to (the back-end, the quote and quick-win servers and
// the web host of the feeds), each on its own loopback port. Every answer is computed from the
// files in stubs/data.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace StandInServer
{
    public static class Program
    {
        /// <summary>
        /// StandInServer.exe [data folder]: starts every stand-in on the port its setting names in
        /// &lt;data&gt;/StandIn.config (key=value lines) and runs until killed.
        /// </summary>
        public static int Main(string[] args)
        {
            string data = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            foreach (KeyValuePair<string, int> port in Start(data, Settings.Load(Path.Combine(data, "StandIn.config"))))
            {
                Console.WriteLine("{0} listening on 127.0.0.1:{1}", port.Key, port.Value);
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>
        /// Starts every stand-in; a port of 0 takes a free one. Returns the port each one listens on.
        /// </summary>
        public static IDictionary<string, int> Start(string data, Settings settings)
        {
            Dictionary<string, int> ports = new Dictionary<string, int>();
            ports["QuoteServerPort"] = Quote.QuoteServer.Start(data, Quote.QuoteCommands.Create, settings.Port("QuoteServerPort"));
            ports["QuickWinServerPort"] = Quote.QuoteServer.Start(data, Quote.QuickWinCommands.Create, settings.Port("QuickWinServerPort"));
            ports["BackEndPort"] = BackEnd.Factory.Start(data, settings.Port("BackEndPort"));
            ports["WebPort"] = Web.WebHost.Start(data, settings.Port("WebPort"));
            return ports;
        }
    }

    public class Settings : Dictionary<string, string>
    {
        public static Settings Load(string path)
        {
            Settings settings = new Settings();
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0 && !line.StartsWith("#"))
                    {
                        settings[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                    }
                }
            }
            return settings;
        }

        public int Port(string name)
        {
            string value;
            return TryGetValue(name, out value) ? int.Parse(value) : 0;
        }
    }
}
