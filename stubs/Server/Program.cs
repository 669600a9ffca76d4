using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using BridaLin.QueryDTO;
using Newtonsoft.Json;

namespace BidMaker.Server
{
    /// <summary>
    /// BidMaker.Server.exe [port]           serves on 127.0.0.1:port (18080 by default)
    /// BidMaker.Server.exe --login LoginId  prints the start argument the platform's page hands
    ///                                      the program for that seeded user
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string dataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            if (args.Length == 2 && args[0] == "--login")
            {
                var user = new Store(dataDir).Users.First(u => u.LoginId == args[1]);
                string json = JsonConvert.SerializeObject(new ConnectionDto { userinfo = user });
                Console.WriteLine("youzcbidtool:" + Convert.ToBase64String(Encoding.UTF8.GetBytes(json)));
                return;
            }
            int port = args.Length > 0 ? int.Parse(args[0]) : 18080;
            using (ServerHost host = new ServerHost(port, dataDir))
            {
                host.Start();
                Console.WriteLine("listening on " + host.BaseAddress);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
