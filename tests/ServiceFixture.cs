using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using Microsoft.Win32;
using Xunit;

namespace LANMERO.Tests
{
    /// <summary>
    /// The FenvoMex service, started in this process through OnStart on settings written into a
    /// registry of its own (MONO_REGISTRY_PATH), and stopped through OnStop at the end.
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        /// <summary>LANMERO_TEST_PORT_OFFSET moves the ports, for test runs that share a machine.</summary>
        static readonly int PortOffset = int.Parse(Environment.GetEnvironmentVariable("LANMERO_TEST_PORT_OFFSET") ?? "0");
        public static readonly int LANMEROPort = 19270 + PortOffset;
        public static readonly int CtlPort = 19271 + PortOffset;
        public static readonly int WebServicesPort = 19280 + PortOffset;
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "lanmero-tests-" + Process.GetCurrentProcess().Id);

        class Service : FenvoMex.FenvoMex
        {
            public void StartService() { OnStart(new string[0]); }
            public void StopService() { OnStop(); }
        }

        readonly Service service;
        readonly Process webServices;
        /// <summary>Where the service's log stood before OnStart.</summary>
        public static long LogStart;

        public ServiceFixture()
        {
            if (Directory.Exists(Folder))
                Directory.Delete(Folder, true);
            foreach (string watched in new[] { "zip", "leie", "npi" })
                Directory.CreateDirectory(Path.Combine(Folder, watched));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Folder, "registry"));
            using (RegistryKey parameters = Registry.LocalMachine.CreateSubKey(@"System\CurrentControlSet\Services\FenvoMex\Parameters"))
                foreach (KeyValuePair<string, string> setting in Settings())
                    parameters.SetValue(setting.Key, setting.Value);
            webServices = Process.Start(new ProcessStartInfo("mono", "VAServices.exe " + WebServicesPort)
                { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory });
            webServices.StandardOutput.ReadLine();
            LANMEROShared.Logging.WriteLogFile("Tests start the service.");
            LogStart = new FileInfo(LANMEROShared.Logging.LogPath).Length;
            service = new Service();
            service.StartService();
            foreach (int port in new[] { LANMEROPort, CtlPort })
                for (int tries = 0; !Listening(port) && tries < 50; tries++)
                    System.Threading.Thread.Sleep(100);
        }

        static bool Listening(int port)
        {
            try
            {
                new TcpClient("127.0.0.1", port).Close();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        static Dictionary<string, string> Settings()
        {
            Dictionary<string, string> settings = new Dictionary<string, string>
            {
                ["LANMEROPort"] = LANMEROPort.ToString(), ["CtlPort"] = CtlPort.ToString(),
                ["CdwServer"] = Db.Server, ["CdwDatabase"] = "CDW",
                ["SSLName"] = "SUB;lanmero.localhost", ["MVIPKI"] = "SUB;lanmero.localhost", ["SSLNameVC"] = "TRACE=NO;PRECHECK=YES",
                ["MVIPKIVC"] = "NO", ["MVIURL"] = "http://127.0.0.1:" + WebServicesPort + "/mvi",
                ["ESURL"] = "http://127.0.0.1:" + WebServicesPort + "/es", ["ESUN"] = "lanmero", ["ESPW"] = "lanmero", ["IPWL"] = "127.0.0.1",
                // The zip folder names no pattern, so the service watches it for the default *.txt.
                ["ImportUpdate"] = "", ["ZipImportFolder"] = Path.Combine(Folder, "zip"),
                ["LEIEImportFolder"] = Path.Combine(Folder, "leie") + ";*.csv", ["NPIImportFolder"] = Crypto.AES.Encrypt(Path.Combine(Folder, "npi") + ";*.xlsx"),
                ["EnableLogging"] = "", ["LogZeroLength"] = "", ["LoggingDirectory"] = "",
                ["AatServer"] = "", ["AatDatabase"] = "", ["AatDatabaseUsername"] = "", ["AatDatabasePassword"] = "",
            };
            foreach (string[] database in new[] { new[] { "Zip", "VAZip" }, new[] { "LEIE", "VALEIE" }, new[] { "ANSI", "ANSI5010" },
                new[] { "Log", "VA_Audit" }, new[] { "STC", "VA_STC" } })
            {
                settings[database[0] + "Server"] = Db.Server;
                settings[database[0] + "Database"] = database[1];
                settings[database[0] + "User"] = Db.User;
                settings[database[0] + "Password"] = Db.Password;
            }
            return settings;
        }

        /// <summary>
        /// Sends the text over TLS and reads the answer until the service closes the connection;
        /// with halfClose the client ends its side first, as the service waits for that on the
        /// control port.
        /// </summary>
        public static string Send(int port, string text, bool halfClose = false, int timeout = 30000)
        {
            using (TcpClient client = new TcpClient("127.0.0.1", port))
            using (SslStream ssl = new SslStream(client.GetStream(), false, (sender, certificate, chain, errors) => true))
            {
                client.ReceiveTimeout = timeout;
                ssl.AuthenticateAsClient("lanmero.localhost");
                byte[] data = Encoding.ASCII.GetBytes(text);
                ssl.Write(data, 0, data.Length);
                ssl.Flush();
                if (halfClose)
                    client.Client.Shutdown(SocketShutdown.Send);
                try
                {
                    using (StreamReader reader = new StreamReader(ssl, Encoding.ASCII))
                        return reader.ReadToEnd();
                }
                catch (Exception ex) when (ex is IOException || ex.InnerException is IOException)
                {
                    return "";
                }
            }
        }

        /// <summary>Sends the interchange framed with the id and returns the segments of the framed answer.</summary>
        public static string[] SendInterchange(string id, string interchange)
        {
            string answer = Send(LANMEROPort, Frame(id, interchange));
            Assert.Equal(answer.Length - 6, int.Parse(answer.Substring(0, 6)));
            Assert.Equal(id, answer.Substring(6, 6));
            return answer.Substring(12).TrimEnd('~').Split('~');
        }

        /// <summary>Frames an X12 interchange or a command as the clients do: 6-digit length, 6-digit id.</summary>
        public static string Frame(string id, string body)
        {
            return (id.Length + body.Length).ToString("D6") + id + body;
        }

        public void Dispose()
        {
            service.StopService();
            webServices.Kill();
        }
    }

    /// <summary>
    /// The display for the windows the tests open: DISPLAY's, or where none is set (CI) an Xvfb of
    /// their own, on a free display number, which a shell ends when the test host is gone.
    /// </summary>
    static class TestDisplay
    {
        static TestDisplay()
        {
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
            {
                string watch = "(Xvfb -displayfd 1 -nolisten tcp & while kill -0 " + Process.GetCurrentProcess().Id + "; do sleep 1; done; kill $!) &";
                Process xvfb = Process.Start(new ProcessStartInfo("sh", "-c \"" + watch + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
                Environment.SetEnvironmentVariable("DISPLAY", ":" + xvfb.StandardOutput.ReadLine());
            }
        }

        public static void Ensure() { }
    }

    [CollectionDefinition("Service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture> { }
}
