/*
 * Starts one in-process server on a loopback port picked at first use and rewrites the program's
 * settings to reach it: the ToolAzure line of Config.ini, the Url and Version of UpdateList.xml,
 * and ServiceConfig.ToolAzureAddr. The Server getter creates the server, runs the Autofac setup
 * and makes the CA key folder once, keeping the server in a static field. Every later read
 * re-points the settings at it. With test parallelism turned off, these shared files and statics
 * are used by one test at a time.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using BidMaker.Server;
using BridaLin.Infrastructure.Utility;
using BridaLin.ServiceLib.Utility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BidMaker.Tests
{
    /// <summary>
    /// Hosts the server stand-in in-process on a free port and points the program's settings
    /// (Config.ini, UpdateList.xml and ServiceConfig) at it.
    /// </summary>
    public static class TestEnvironment
    {
        private static ServerHost server;

        public static string BaseDir
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        public static ServerHost Server
        {
            get
            {
                if (server == null)
                {
                    server = new ServerHost(FreePort(), Path.Combine(BaseDir, "data"));
                    server.Start();
                    AutofacConfig.RunAutofac();
                    Directory.CreateDirectory(CryptoKitLib.CaKey.Folder);
                    // Mono's file dialog reopens its last folder from this file and stalls when
                    // that folder is gone.
                    File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono", "mwf_config"));
                }
                // Runs on every read, so settings that a test pointed elsewhere with PointAt
                // return to this server.
                PointAt(server.BaseAddress);
                return server;
            }
        }

        public static int FreePort()
        {
            // Port 0 lets the OS choose a free port, which is released on Stop so ServerHost can
            // bind it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static void PointAt(string address, string localVersion = "1.0.0.0")
        {
            string config = Path.Combine(BaseDir, "Config.ini");
            // ".*" stops at the line end, so only the rest of each ToolAzure line is replaced.
            File.WriteAllText(config, Regex.Replace(File.ReadAllText(config), "ToolAzure=.*", "ToolAzure=" + address));
            string updateList = Path.Combine(BaseDir, "UpdateList.xml");
            string xml = File.ReadAllText(updateList);
            xml = Regex.Replace(xml, "<Url>.*</Url>", "<Url>" + address + "</Url>");
            // Writing localVersion as the local version lets a test choose what the update check
            // compares against.
            xml = Regex.Replace(xml, "<Version>.*</Version>", "<Version>" + localVersion + "</Version>");
            File.WriteAllText(updateList, xml);
            ServiceConfig.ToolAzureAddr = address;
        }

        /// <summary>
        /// The start argument that the platform's page hands the program for a seeded user.
        /// </summary>
        public static string LoginArgument(string loginId)
        {
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                BidMaker.Server.Program.Main(new[] { "--login", loginId });
            }
            finally
            {
                // Restored in finally so a throwing Main does not leave the console redirected.
                Console.SetOut(console);
            }
            return output.ToString().Trim();
        }
    }
}
