using System;
using System.Collections.Generic;
using System.IO;

namespace XTrend.Tests
{
    /// <summary>
    /// The stand-in servers (stubs/StandInServer), started once in the test process on free
    /// loopback ports; a process can host them only once.
    /// </summary>
    public static class StandIn
    {
        private static readonly Lazy<IDictionary<string, int>> ports = new Lazy<IDictionary<string, int>>(
            () => StandInServer.Program.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), new StandInServer.Settings()));

        /// <summary>
        /// The port of each stand-in, by the name of its setting.
        /// </summary>
        public static IDictionary<string, int> Ports
        {
            get { return ports.Value; }
        }
    }
}
