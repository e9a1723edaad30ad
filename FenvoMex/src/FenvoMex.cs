/*
 * Runs as a Windows service that, when started, reads logging switches from the SSLCheck setting,
 * watches three import folders, looks up two certificates in the local machine's Personal store
 * and starts TCP accept loops that hand each connection to a ConnectedClient together with the
 * shared configurationData. A file created in a watched folder reaches a handler that builds a
 * connection string and calls an import method. Each import waits a minute and loads the file into
 * SQL Server. On success it sets a summary string, which the handler copies into configurationData
 * and saves with SetServiceParameters. The zip and LEIE imports swap whole tables through a
 * Retired marker so a rejected file leaves the previous rows, then rename the file to ".arc"; the
 * NPI import bulk copies the first worksheet and removes rows it marked earlier with
 * MarkForDelete. OnStop disables the watchers and stops the listeners, which ends the accept loops
 * through the exceptions their blocked calls then raise.
 */
using LANMEROShared;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Data;
using System.Data.SqlClient;
using OfficeOpenXml;
using System.Security;
using System.Security.Cryptography;
using System.Data.OleDb;
using System.Diagnostics;

namespace FenvoMex
{
    /// <summary>
    /// Service class whose OnStart wires everything together; imports run on watcher callbacks and
    /// connections are accepted on two threads of their own, so OnStart returns once setup is done.
    /// </summary>
    public class FenvoMex : ServiceBase
    {
        /// <summary>
        /// Bound to every interface on LANMEROPort; kept as a field so CloseConnections can stop it
        /// from the thread that runs OnStop.
        /// </summary>
        private TcpListener blcTcpListener;
        private TcpListener cccTcpListener;
        /// <summary>
        /// Runs ListenForBlcClients; the thread ends once the listener is stopped or an accept call
        /// throws.
        /// </summary>
        private Thread listenForBlcClientsThread;
        private Thread listenForCccClientsThread;
        /// <summary>
        /// Set in OnStart from the SSLName setting; while it is null, ListenForBlcClients closes
        /// each external connection at once, whereas ListenForCccClients passes the null on to
        /// ConnectedClient.
        /// </summary>
        private X509Certificate serverCertificate;
        /// <summary>
        /// Set in OnStart from the MVIPKI setting, using the same lookup rules as
        /// serverCertificate.
        /// </summary>
        private X509Certificate mviPkiCertificate;

        /// <summary>
        /// Shared settings object: every ConnectedClient gets this same instance, and the watcher
        /// handlers write the import summaries into it before calling SetServiceParameters.
        /// </summary>
        private gDataClass configurationData =new gDataClass();

        public const string NL = "\r\n";
        /// <summary>
        /// Read and created only in the testing states of OnStart; in Production neither path is
        /// touched.
        /// </summary>
        const string TEST_INPUT_PATH = @"c:\temp\270.txt";
        const string TEST_OUTPUT_PATH = @"c:\temp\271.txt";

        /// <summary>
        /// Each watcher is configured in OnStart only when its folder setting passes the checks
        /// there; an unconfigured watcher stays disabled, and OnStop turns off all three either
        /// way.
        /// </summary>
        private FileSystemWatcher ZipWatcher = new FileSystemWatcher();
        private FileSystemWatcher LEIEWatcher = new FileSystemWatcher();
        private FileSystemWatcher NPIWatcher = new FileSystemWatcher();

        /// <summary>
        /// Thread-safe lists because the accept loops add to them from their own threads; each
        /// accepted ConnectedClient goes into the list for its listener.
        /// </summary>
        private System.Collections.Generic.SynchronizedCollection<ConnectedClient> blcClientSocketObjectsCollection = new System.Collections.Generic.SynchronizedCollection<ConnectedClient>();
        private System.Collections.Generic.SynchronizedCollection<ConnectedClient> cccClientSocketObjectsCollection = new System.Collections.Generic.SynchronizedCollection<ConnectedClient>();

        /// <summary>
        /// Empty until the matching import succeeds, then of the form "&lt;short date&gt; &lt;short
        /// time&gt; (n) Records"; once set it keeps its value, so each later handler call saves the
        /// most recent successful summary again.
        /// </summary>
        string sZipUpdate = "";
        string sLEIEUpdate = "";
        string sNPIUpdate = "";
        /// <summary>
        /// Selects startup delays and a test file pass in OnStart; with the Production value set
        /// here, OnStart skips both.
        /// </summary>
        enum TestingState { Production, Testing, TestingInternalInterfaces, DebuggingFiles, DebuggingConnections, DebuggingInternalInterfaces };
        TestingState TESTING = TestingState.Production;

        /// <summary>
        /// Disposed in Dispose when not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent only sets ServiceName, which must match the name the service is
        /// installed under for the service control manager to find it.
        /// </summary>
        public FenvoMex()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setup runs in a fixed order: flags from SSLCheck, optional PreChecks, folder settings,
        /// watchers, Service Type Code data, certificates, then listener threads. A failure while
        /// parsing flags or folder settings returns early and skips everything after it, yet
        /// OnStart still returns normally, so Windows reports the service as started.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            String sMessage=String.Empty;
            // In the two debugging states OnStart pauses 15 seconds, and in
            // DebuggingInternalInterfaces 120 seconds, before any setup.
            if (TESTING == TestingState.DebuggingFiles || TESTING == TestingState.DebuggingConnections)
            {
                Thread.Sleep(15000);
            }
            if(TESTING== TestingState.DebuggingInternalInterfaces)
            {
                Thread.Sleep(120000);
            }

            // All four flags are cleared first, so any flag not named in SSLCheck below ends up
            // false.
            configurationData.PreCheck = false;
            configurationData.TraceEnabled = false;
            configurationData.LogWEBService = false;
            configurationData.LogPayload = false;
            // "NO" and "YES" are whole-value presets compared case-sensitively: both enable
            // PreCheck and LogWEBService, only "YES" enables tracing, and neither enables
            // LogPayload. Any other value, including lowercase "yes", goes to the key=value parser
            // below.
            if (configurationData.SSLCheck == "NO")
            {
                configurationData.PreCheck = true;
                configurationData.TraceEnabled = false;
                configurationData.LogWEBService = true;
            }
            else if (configurationData.SSLCheck == "YES")
            {
                configurationData.PreCheck = true;
                configurationData.TraceEnabled = true;
                configurationData.LogWEBService = true;
            }
            else
            {
                try
                {
                    // Each ';' part is uppercased and matched by substring. For
                    // "trace=yes;payload=no;PreCheck=Yes" this gives TraceEnabled true, LogPayload
                    // false, PreCheck true and LogWEBService left false. A part without exactly
                    // one '=' sets its flag false, and a later part for the same key overrides an
                    // earlier one. A null SSLCheck throws here and is caught below.
                    string[] parms = configurationData.SSLCheck.Split(';');
                    foreach (string parm in parms)
                    {
                        string tstr = parm.ToUpper();
                        if (tstr.Contains("TRACE"))
                        {
                            string[] tcheck = tstr.Split('=');
                            if (tcheck.Length == 2)
                            {
                                if (tcheck[1].ToUpper() == "YES") configurationData.TraceEnabled = true;
                                else configurationData.TraceEnabled = false;
                            }
                            else configurationData.TraceEnabled = false;
                        }
                        else if (tstr.Contains("PAYLOAD"))
                        {
                            string[] tpayload = tstr.Split('=');
                            if (tpayload.Length == 2)
                            {
                                if (tpayload[1].ToUpper() == "YES") configurationData.LogPayload = true;
                                else configurationData.LogPayload = false;
                            }
                            else configurationData.LogPayload = false;
                        }
                        else if (tstr.Contains("WEBSERVICE"))
                        {
                            string[] tws = tstr.Split('=');
                            if (tws.Length == 2)
                            {
                                if (tws[1].ToUpper() == "YES") configurationData.LogWEBService = true;
                                else configurationData.LogWEBService = false;
                            }
                            else configurationData.LogWEBService = false;
                        }
                        else if (tstr.Contains("PRECHECK"))
                        {
                            string[] tpc = tstr.Split('=');
                            if (tpc.Length == 2)
                            {
                                if (tpc[1].ToUpper() == "YES") configurationData.PreCheck = true;
                                else configurationData.PreCheck = false;
                            }
                            else configurationData.PreCheck = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Returning here leaves no watchers, certificates or listeners set up.
                    sMessage = String.Format("There was a problem in OnStart() configurationData - {0}.\n", ex.Message);
                    Logging.WriteLogFile(sMessage + NL + ex.StackTrace);
                    return;
                }

            }

            String szZipWatchFolder = "";
            String szZipFilePattern = "";
            String szLEIEWatchFolder = "";
            String szLEIEFilePattern = "";
            String szNPIWatchFolder = "";
            String szNPIFilePattern = "";

            try
            {
                Logging.WriteLogFile("OnStart() - configurationData start");
                // Zero means no external port is configured; falling back to CtlPort also keeps
                // the separate loopback listener from starting further down, since the two ports
                // then match.
                if (configurationData.LANMEROPort == 0)
                    configurationData.LANMEROPort = configurationData.CtlPort;
                
                // PreChecks only writes log entries, so turning it off changes logging but nothing
                // else in startup.
                if (configurationData.PreCheck)
                    PreChecks();

                // Each import setting has the form "folder;pattern". For "D:\Drop\Zip;*.tab" the
                // folder is "D:\Drop\Zip" and the pattern "*.tab"; for "D:\Drop\Zip" alone the
                // pattern falls back to the default below. Split always returns at least one
                // element, and only the zip parts are trimmed. A null setting throws and is caught
                // below.
                String[] zipstring = configurationData.ZipImportFolder.Split(';');
                String[] leiestring = configurationData.LEIEImportFolder.Split(';');
                String[] npistring = configurationData.NPIImportFolder.Split(';');
                szZipWatchFolder = (zipstring.Any()) ? zipstring[0].Trim() : "";
                szZipFilePattern = (zipstring.Length > 1) ? zipstring[1].Trim() : "";
                szLEIEWatchFolder = (leiestring.Any()) ? leiestring[0] : "";
                szLEIEFilePattern = (leiestring.Length > 1) ? leiestring[1] : "";
                szNPIWatchFolder = (npistring.Any()) ? npistring[0] : "";
                szNPIFilePattern = (npistring.Length > 1) ? npistring[1] : "";

                // if the patterns are missing, set some defaults
                if (szZipFilePattern.Length == 0)
                {
                    szZipFilePattern = "*.txt";
                }

                if (szLEIEFilePattern.Length == 0)
                {
                    szLEIEFilePattern = "*.txt";
                }

                if (szNPIFilePattern.Length == 0)
                {
                    // The NPI pattern ends up only in the startup log line, because the NPI
                    // watcher filters with "*".
                    szNPIFilePattern = "*.xlsx";
                }
                Logging.WriteLogFile("OnStart() - configurationData completed");
            }
            catch (Exception ex)
            {
                sMessage = String.Format("There was a problem in OnStart() configurationData - {0}.\n", ex.Message);
                Logging.WriteLogFile(sMessage + NL + ex.StackTrace);
                return;
            }

            // A folder is watched only if its path is longer than three characters and exists, so
            // a bare drive root such as "C:\" is never watched, and a folder missing at startup
            // stays unwatched until the service starts again.
            try
            {
                //File Watching Code
                if (szZipWatchFolder != null && szZipWatchFolder.Length > 3 && Directory.Exists(szZipWatchFolder))
                {
                    // Only Created and Renamed events are handled: a new file matching the filter
                    // is imported, while a rename is only logged.
                    ZipWatcher.Path = szZipWatchFolder;
                    ZipWatcher.NotifyFilter = NotifyFilters.LastAccess | NotifyFilters.LastWrite
                                    | NotifyFilters.FileName | NotifyFilters.DirectoryName;
                    ZipWatcher.Filter = szZipFilePattern;
                    ZipWatcher.Created += new FileSystemEventHandler(ZipOnChanged);
                    ZipWatcher.Renamed += new RenamedEventHandler(ZipOnRenamed);
                    ZipWatcher.EnableRaisingEvents = true;
                }
                // Same rules as the zip watcher, but with the folder and pattern used untrimmed.
                if (szLEIEWatchFolder != null && szLEIEWatchFolder.Length > 3 && Directory.Exists(szLEIEWatchFolder))
                {
                    LEIEWatcher.Path = szLEIEWatchFolder;
                    LEIEWatcher.NotifyFilter = NotifyFilters.LastAccess | NotifyFilters.LastWrite
                                    | NotifyFilters.FileName | NotifyFilters.DirectoryName;
                    LEIEWatcher.Filter = szLEIEFilePattern;
                    LEIEWatcher.Created += new FileSystemEventHandler(LEIEOnChanged);
                    LEIEWatcher.Renamed += new RenamedEventHandler(LEIEOnRenamed);
                    LEIEWatcher.EnableRaisingEvents = true;
                }
                if (szNPIWatchFolder != null && szNPIWatchFolder.Length > 3 && Directory.Exists(szNPIWatchFolder))
                {
                    NPIWatcher.Path = szNPIWatchFolder;
                    NPIWatcher.NotifyFilter = NotifyFilters.LastAccess | NotifyFilters.LastWrite
                                    | NotifyFilters.FileName | NotifyFilters.DirectoryName;
                    // Every file created in the NPI folder is passed to ImportNPIFile whatever its
                    // extension, and renames there are not watched.
                    NPIWatcher.Filter = "*";
                    NPIWatcher.Created += new FileSystemEventHandler(NPIOnChanged);
                    NPIWatcher.EnableRaisingEvents = true;
                    Logging.WriteLogFile("Watching NPIImportFolder=" + szNPIWatchFolder + NL);
                }


            }
            catch (SecurityException se)
            {
                // Lists the permission details of the SecurityException; after either catch,
                // startup carries on with whatever watchers were enabled before the failure.
                var sb = new StringBuilder();
                sb.Append("The denied permission is: " + (PermissionSet)se.DenySetInstance);
                sb.Append(NL);
                sb.Append("The demanded permission is: " + se.Demanded);
                sb.Append(NL);
                sb.Append("The security action is: " + se.Action);
                sb.Append(NL);
                sb.Append("The method is: " + se.Method);
                sb.Append(NL);
                sb.Append("The permission state at the time of the exception was: " + se.PermissionState);
                sb.Append(NL);
                sb.Append("The permission that failed was: " + se.FirstPermissionThatFailed);
                sb.Append(NL);
                sb.Append("The permission type is: " + se.PermissionType);
                sMessage = String.Format("There was SecurityException setting up Watch Folders: {0}. ", sb);
                Logging.WriteLogFile(sMessage + NL + se.StackTrace);
            }
            catch (Exception ex)
            {
                sMessage = String.Format("There was a problem setting up Watch Folders: {0}. ", ex.Message);
                Logging.WriteLogFile(sMessage + NL + ex.StackTrace);
            }

            // A failure here is only logged; startup goes on.
            if (!configurationData.LoadSTCData())
            {
                sMessage = "There was a problem loading the Service Type Code data.";
                Logging.WriteLogFile(sMessage);
            }

            // A name with no match in the store gives null, which makes the external listener drop
            // every connection.
            serverCertificate = GetCertificateFromStore(configurationData.SSLName);
            if (serverCertificate != null)
            {
                X500DistinguishedName dn = new X500DistinguishedName(((X509Certificate2)serverCertificate).SubjectName);
            }
            // Looked up with the same rules; a null result only means no certificate matched or
            // the lookup failed.
            mviPkiCertificate = GetCertificateFromStore(configurationData.MVIPKI);

            if (mviPkiCertificate != null)
            {
                X500DistinguishedName dn = new X500DistinguishedName(((X509Certificate2)mviPkiCertificate).SubjectName);
            }
            // This thread always starts; the CCC thread below starts only when the ports differ.
            listenForBlcClientsThread = new Thread(new ThreadStart(ListenForBlcClients));

            // start the client
            listenForBlcClientsThread.Start();

            // The CCC listener binds to CtlPort, so it is started only when LANMEROPort differs.
            // Otherwise both listeners would try to bind the same port.
            if (configurationData.LANMEROPort != configurationData.CtlPort)
            {
                // start the client
                listenForCccClientsThread = new Thread(new ThreadStart(ListenForCccClients));
                listenForCccClientsThread.Start();
            }

            // The summary lists ports, host, processor, URLs, the PKI and SSL settings and the
            // resolved folder and pattern pairs; slot {7} is a fixed literal rather than a
            // configuration value.
            sMessage = string.Format("LANMEROPort:{0}\r\nServer:{1}\r\nOS:{2}\r\nMVI:[{3}] [{4}]\r\nES:{5} [{6}] [{7}]\r\n[{8}] [{9}]\r\nZip Code Import Folder:{10} - {11}\r\nLEIE Import Folder:{12} - {13}\r\nNPI Import Folder:{14} - {15}  ",
                configurationData.LANMEROPort, configurationData.GetComputerName(), configurationData.GetProcessor(),
                configurationData.MVIURL, configurationData.MVIPKI, configurationData.ESURL, configurationData.ESUserName,
                "********", configurationData.PKICheck, configurationData.SSLCheck,
                szZipWatchFolder, szZipFilePattern, szLEIEWatchFolder, szLEIEFilePattern,
                szNPIWatchFolder, szNPIFilePattern);

            Logging.WriteLogFile(sMessage);
            // In the testing states each non-empty line of TEST_INPUT_PATH gets six zeros in front
            // and then its new length as six digits: "ABC" becomes "000000ABC", length 9, then
            // "000009000000ABC". Opening the StreamWriter creates or empties TEST_OUTPUT_PATH.
            if (TESTING == TestingState.Testing || TESTING == TestingState.DebuggingFiles || TESTING == TestingState.TestingInternalInterfaces)
            {
                StreamReader readFile = new StreamReader(TEST_INPUT_PATH);
                StreamWriter writeFile = new StreamWriter(TEST_OUTPUT_PATH);
                // Read a line from file til end of file
                while (!readFile.EndOfStream)
                {
                    String fileline = readFile.ReadLine();
                    if (fileline.Length > 0)
                    {
                        fileline = "000000" + fileline;
                        String slen = String.Format("{0:D6}", fileline.Length);
                        fileline = slen + fileline;
                    }
                }
                readFile.Close();
                writeFile.Close();
            }

            Logging.WriteLogFile("OnStart() completed");
        }

        /// <summary>
        /// Watchers are disabled before the listeners stop, so no new import starts during
        /// shutdown; an import already running is not waited for.
        /// </summary>
        protected override void OnStop()
        {

            ZipWatcher.EnableRaisingEvents = false;
            LEIEWatcher.EnableRaisingEvents = false;
            NPIWatcher.EnableRaisingEvents = false;
            this.CloseConnections();
        }

        /// <summary>
        /// Accept loop for external clients on LANMEROPort, on all interfaces. It runs until the
        /// listener is stopped or an accept fails; the exception is logged and the thread ends.
        /// </summary>
        private void ListenForBlcClients()
        {

            // If the host lookup or Start throws, the catch logs it and no external connections
            // are accepted until the service starts again.
            try
            {
                IPAddress localhost = Dns.GetHostEntry("localhost").AddressList[0];

                //Listen on any address
                IPEndPoint endPoint = new IPEndPoint(IPAddress.Any, configurationData.LANMEROPort);

                // Stored before Start so that CloseConnections can stop it even while
                // AcceptTcpClient is blocked.
                blcTcpListener = new TcpListener(endPoint);
                blcTcpListener.Start();

                // The loop has no exit condition; it ends only when AcceptTcpClient throws, as it
                // does once CloseConnections stops the listener.
                while (true)
                {
                    // blocking operation
                    TcpClient client = this.blcTcpListener.AcceptTcpClient();
                    ConnectedClient connectedClient;

                    // Without a server certificate the connection is closed at once; with one,
                    // ConnectedClient receives the TcpClient, the certificate and the shared
                    // configuration.
                    if (serverCertificate != null)
                    {
                        connectedClient = new ConnectedClient(client, serverCertificate, this.configurationData);
                        this.blcClientSocketObjectsCollection.Add(connectedClient);
                    }
                    else
                    {
                        client.Close();
                    }
                }

            }
            catch (Exception e)
            {
                Logging.WriteLogFile(e.ToString());
            }
        }

        /// <summary>
        /// Accept loop for connections from this machine on CtlPort; it stops and fails the same
        /// way as ListenForBlcClients, but it keeps connections even when serverCertificate is
        /// null.
        /// </summary>
        private void ListenForCccClients()
        {

            try
            {
                IPAddress localhost = Dns.GetHostEntry("localhost").AddressList[0];

                cccTcpListener = new TcpListener(IPAddress.Parse("127.0.0.1"), configurationData.CtlPort);
                cccTcpListener.Start();

                while (true)
                {
                    // blocking operation
                    TcpClient client = this.cccTcpListener.AcceptTcpClient();
                    ConnectedClient connectedClient = new ConnectedClient(client, this.serverCertificate, this.configurationData);
                    this.cccClientSocketObjectsCollection.Add(connectedClient);
                }

            }
            catch (Exception e)
            {
                Logging.WriteLogFile(e.ToString());
            }
        }

        /// <summary>
        /// Stopping a listener makes its blocked AcceptTcpClient throw, which ends that accept
        /// thread through its catch. The null checks cover a listener that was never created, such
        /// as the loopback one when the two ports match. Connections already accepted are left as
        /// they are.
        /// </summary>
        private void CloseConnections()
        {
            if (cccTcpListener != null)
            {
                cccTcpListener.Stop();
            }
            if (blcTcpListener != null)
            {
                blcTcpListener.Stop();
            }
        }


        /// <summary>
        /// Runs for each file created in the zip folder that matches its pattern. The connection
        /// string uses SQL Server login credentials from configurationData and the VAZip catalog,
        /// and ImportFile blocks this callback for at least a minute before reading.
        /// </summary>
        private void ZipOnChanged(object source, FileSystemEventArgs e)
        {
            String zipconnect = String.Format("Initial Catalog=VAZip;Data Source={0};User Id={1};Password={2};Persist Security Info=False", configurationData.ZipServer, configurationData.ZipUser, configurationData.ZipPassword);
            ImportFile(zipconnect, e.FullPath);
            // Nothing is saved until some zip import has succeeded.
            if (sZipUpdate.Length != 0)
            {
                configurationData.ZipImportTime = sZipUpdate;
                configurationData.SetServiceParameters();
            }
        }
        /// <summary>
        /// Renames are only logged; a file renamed into the folder is not imported.
        /// </summary>
        private static void ZipOnRenamed(object source, RenamedEventArgs e)
        {
            String s = string.Format("File: {0} renamed to {1}", e.OldFullPath, e.FullPath);
            Logging.WriteLogFile(s);
        }
        /// <summary>
        /// Same server and credentials as the zip import, with the VALEIE catalog; this handler has
        /// no catch of its own, and ImportLEIEFile catches its own import and rename errors.
        /// </summary>
        private void LEIEOnChanged(object source, FileSystemEventArgs e)
        {
            String leieconnect = String.Format("Initial Catalog=VALEIE;Data Source={0};User Id={1};Password={2};Persist Security Info=False", configurationData.ZipServer, configurationData.ZipUser, configurationData.ZipPassword);
            ImportLEIEFile(leieconnect, e.FullPath);
            if (sLEIEUpdate.Length != 0)
            {
                configurationData.LEIEImportTime = sLEIEUpdate;
                configurationData.SetServiceParameters();
            }
        }
        /// <summary>
        /// Unlike the zip and LEIE handlers, this one connects to CdwServer and CdwDatabase with
        /// the service account's Windows identity (SSPI). Everything is wrapped in a catch, so an
        /// exception from the builder or from SetServiceParameters is logged instead of escaping
        /// the watcher callback.
        /// </summary>
        private void NPIOnChanged(object source, FileSystemEventArgs e)
        {
            try
            {
                
                Logging.WriteLogFile("NPIOnChanged().  File found =" + e.FullPath + NL);
                SqlConnectionStringBuilder s = new SqlConnectionStringBuilder("Integrated Security=SSPI;");
                s.DataSource = configurationData.CdwServer;
                s.InitialCatalog = configurationData.CdwDatabase;
                // Set on the connection string that ImportNPIFile uses for its update, bulk copy
                // and delete.
                s.MultipleActiveResultSets = true;

                ImportNPIFile(s.ConnectionString, e.FullPath);
                if (sNPIUpdate.Length != 0)
                {
                    configurationData.NPIImportTime = sNPIUpdate;
                    configurationData.SetServiceParameters();
                }
            }
            catch (Exception ex)
            {
                string sMessage = String.Format("NPIOnChanged(): {0}. ", ex.Message);
                Logging.WriteLogFile(sMessage + NL + ex.StackTrace);
            }
        }
        private static void LEIEOnRenamed(object source, RenamedEventArgs e)
        {
            String s = string.Format("File: {0} renamed to {1}", e.OldFullPath, e.FullPath);
            Logging.WriteLogFile(s);
        }

        /// <summary>
        /// Replaces LEIELookup with the comma-separated file. Current rows are marked Retired = 'Y'
        /// and each line's NPI is inserted with Retired left NULL. On success the 'Y' rows are
        /// deleted. On a short line, a file without a data line or an exception, the new NULL rows
        /// are deleted and every row is set back to Retired = NULL, which restores the previous set.
        /// In every case the file is then moved to FileName + ".arc".
        /// </summary>
        public void ImportLEIEFile(string LEIEConnection, string FileName)
        {
            // Blocks the watcher callback for a minute before the table or the file is touched.
            Thread.Sleep(60000);
            SqlCommand LEIE = null;
            StreamReader readFile = null;
            try
            {
                LEIE = new SqlCommand()
                {
                    Connection = new SqlConnection(LEIEConnection),
                };
                // Opened before the file is read, so the retire step below runs even for a file
                // that then fails; the rollback paths undo it.
                LEIE.Connection.Open();
                LEIE.CommandType = CommandType.Text;
                // mark the current rows as retired
                LEIE.CommandText = "UPDATE LEIELookup SET Retired = 'Y'";
                LEIE.ExecuteNonQuery();

                // The single @NPI parameter is reused for every line by setting its Value.
                LEIE.CommandText = "INSERT INTO [VALEIE].[dbo].[LEIELookup]([NPI]) VALUES (@NPI)";
                LEIE.Parameters.Add("@NPI", SqlDbType.NVarChar);

                bool bOK = true;
                int iLine = 0;
                using (readFile = new StreamReader(FileName))
                {
                    // The first ReadLine discards the header and the second gets the first data
                    // line. An empty file, or one with only a header, leaves read_line null, so
                    // the loop never runs and iLine stays 0.
                    string read_line = readFile.ReadLine();
                    //Throw the header off
                    read_line = readFile.ReadLine();
                    char[] delimiter = { ',' };
                    string[] parms = null;
                    String sta = "";
                    
                    // The loop ends at end of file, at the first empty line (any lines after it
                    // are ignored), or once a line fails the field count.
                    while (!String.IsNullOrEmpty(read_line) & bOK)
                    {
                        iLine++;
                        parms = read_line.Split(delimiter);
                        // A data line needs at least 18 comma-separated fields, and only the
                        // ninth, parms[8], is stored. Splitting ignores quotes, so a quoted field
                        // that contains a comma adds a field and shifts parms[8]; quote marks are
                        // then stripped from the value.
                        if (parms.Length < 18)
                        {
                            // Rolls back on the first short line: rows added so far are deleted
                            // and the retired set is restored before logging.
                            LEIE.Parameters.Clear();
                            LEIE.CommandText = "DELETE FROM LEIELookup WHERE [Retired] IS NULL";
                            LEIE.ExecuteNonQuery();
                            LEIE.CommandText = "UPDATE LEIELookup SET [Retired] = NULL";
                            LEIE.ExecuteNonQuery();

                            String serr = string.Format("LEIE Import FAILED Field Count 18:{0} File :{1}", parms.Length, FileName);
                            Logging.WriteLogFile(serr);
                            // read_line is left unchanged because bOK now stops the loop.
                            bOK = false;
                        }
                        else
                        {
                            // iLine is 1 only for the first data line, so the validation message
                            // is logged once, after that line passes the field count.
                            if (iLine == 1)
                            {
                                string s = "LEIE Import File Validation Complete!";
                                Logging.WriteLogFile(s);
                            }
                            sta = LANMEROShared.Utilities.SafeSubString(parms[8].Trim(), 255);
                            sta = sta.Replace("\"", "");
                            // An empty ninth field inserts a row whose NPI is NULL.
                            LEIE.Parameters["@NPI"].Value = (!String.IsNullOrEmpty(sta)) ? sta : (object)DBNull.Value;

                            // One INSERT round trip per line, with no transaction; the retire and
                            // restore steps are what keep the table whole on failure.
                            LEIE.ExecuteNonQuery();
                            //Get the next line.
                            read_line = readFile.ReadLine();
                        }
                    }
                }
                // A file without a data line is rolled back as a failure, not taken as an empty list.
                if (iLine == 0)
                    throw new InvalidDataException(string.Format("LEIE Import FAILED no data line File :{0}", FileName));
                // Only on success are the retired rows removed, leaving exactly the rows inserted
                // from this file.
                if (bOK)
                {
                    LEIE.Parameters.Clear();
                    LEIE.CommandText = "DELETE FROM LEIELookup WHERE [Retired] = 'Y'";
                    LEIE.ExecuteNonQuery();
                }

                if (bOK)
                {
                    // iLine counts data lines read, including the one that failed, so three full
                    // lines followed by a short one log 4.
                    String serr = string.Format("LANMERO Imported {0} LEIE NPI's into the database.", iLine);
                    Logging.WriteLogFile(serr);
                    DateTime dt = DateTime.Now;
                    // ToShortDateString and ToShortTimeString follow the current culture of the
                    // service process, so the saved text's format depends on it.
                    sLEIEUpdate = String.Format("{0} {1} ({2}) Records", dt.ToShortDateString(), dt.ToShortTimeString(), iLine);
                }
                else
                {
                    string serr = string.Format("LANMERO Imported {0} LEIE NPI's into the database.", iLine);
                    Logging.WriteLogFile(serr);
                }

            }
            catch (Exception ex)
            {
                Logging.WriteLogFile(string.Format("LEIE Import FAILED File :{0}: {1}", FileName, ex.Message) + NL + ex.StackTrace);
                // The undo runs only if the connection is still open; if opening failed, nothing
                // in the table was changed.
                if (LEIE != null && LEIE.Connection != null && LEIE.Connection.State == System.Data.ConnectionState.Open)
                {
                    LEIE.Parameters.Clear();
                    LEIE.CommandText = "DELETE FROM LEIELookup WHERE [Retired] IS NULL";
                    LEIE.ExecuteNonQuery();
                    LEIE.CommandText = "UPDATE LEIELookup SET [Retired] = NULL";
                    LEIE.ExecuteNonQuery();
                }
            }
            finally
            {
                // Closes and disposes the command before the archive step, which runs on success
                // and failure alike.
                if (LEIE != null)
                {
                    if (LEIE.Connection != null)
                    {
                        if (LEIE.Connection.State == System.Data.ConnectionState.Open)
                            LEIE.Connection.Close();
                    }
                    LEIE.Dispose();
                }
                String sArchive = "";

                // Rename the file

                try
                {
                    // "D:\Drop\leie.csv" becomes "D:\Drop\leie.csv.arc". File.Move within the same
                    // folder is a rename, so it raises no new Created event for the import.
                    sArchive = FileName + ".arc";
                    // If exists delete it out
                    try
                    {
                        // File.Delete does not throw when the file is missing. The empty catch
                        // covers other failures; after one of them File.Move throws because the
                        // target still exists, and the error is logged below.
                        File.Delete(sArchive);
                    }
                    catch
                    {
                        /* Do nothing it does not exist  */
                    }
                    File.Move(FileName, sArchive);
                }
                catch (Exception ex)
                {
                    // On a rename failure the file stays under its original name in the watched
                    // folder.
                    String serr = string.Format("Unable to rename [{0}] to [{1}]: {2}", FileName, sArchive, ex.Message);
                    Logging.WriteLogFile(serr);
                }

            }
        }

        /// <summary>
        /// Loads the first worksheet and marks every existing row, bulk copies the new rows, then
        /// deletes the marked rows along with any row whose NPI or TIN is NULL or shorter than
        /// three characters. The steps run without a transaction, and unlike the other imports the
        /// file is neither moved nor renamed afterwards, on success or failure.
        /// </summary>
        public void ImportNPIFile(string NPIConnection, string FileName)
        {
            //Sleep to allow full write on network
            Thread.Sleep(60000);
            try
            {
                #region Read XLSX File into DataTable
                FileInfo existingFile = new FileInfo(FileName);
                // OfficeOpenXml opens the .xlsx; a file that is not a valid workbook throws here
                // or in ToDataTable and is logged by the catch below before the database is
                // touched.
                ExcelPackage package = new ExcelPackage(existingFile);

                DataTable tbl = ToDataTable(package);
                #endregion Read XLSX file into DataTable

                #region Open SQL Connection

                // The connection string comes from NPIOnChanged, with integrated security and
                // MARS.
                using (SqlConnection conn = new SqlConnection(NPIConnection))
                {
                    conn.Open();

                    #region Global Variable Declarations
                    String sTableName = "App.VA_NPI_TINCrossWalk";
                    #endregion Global Variable Declarations
                    #region Mark existing data for Delete if necessary
                    // If a later step throws, the catch only logs. Old rows keep MarkForDelete = 1
                    // and stay in the table, rows already bulk copied stay too, and the next
                    // successful run deletes the marked ones.
                    using (SqlCommand cmd = new SqlCommand("UPDATE App.VA_NPI_TINCrossWalk SET MarkForDelete = 1", conn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                    #endregion Mark existing data for Delete if necessary

                    #region write NPI file to DB
                    SqlBulkCopy bulkCopy;
                    bulkCopy = new SqlBulkCopy(conn);
                    bulkCopy.DestinationTableName = sTableName;

                    // Mappings are by column name, so the sheet's header row must contain "NPI"
                    // and "TIN" exactly. Other columns are ignored, and a missing one makes
                    // WriteToServer throw.
                    bulkCopy.ColumnMappings.Add("NPI", "NPI");
                    bulkCopy.ColumnMappings.Add("TIN", "TIN");

                    bulkCopy.WriteToServer(tbl);

                    #region Remove Bad or Marked Rows
                    // The copy sets only NPI and TIN, so its rows survive only if the table gives
                    // them a MarkForDelete other than 1. For the length rule, a TIN of "12" is
                    // deleted and "123" is kept.
                    using (SqlCommand cmd = new SqlCommand("DELETE FROM App.VA_NPI_TINCrossWalk WHERE (TIN is null OR LEN(TIN) < 3) OR (NPI is null OR LEN(NPI) < 3) OR MarkForDelete = 1", conn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                    #endregion Remove Bad or Marked Rows
                    #endregion write NPI file to DB
                }
                #endregion Open SQL Connection
                // As for the zip and LEIE imports, NPIOnChanged persists this as NPIImportTime.
                DateTime dt = DateTime.Now;
                // Counts every worksheet data row, including rows the DELETE just removed, so 500
                // rows with 20 short TINs still report 500.
                sNPIUpdate = String.Format("{0} {1} ({2}) Records", dt.ToShortDateString(), dt.ToShortTimeString(), tbl.Rows.Count);
            }
            catch (Exception ex)
            {
                // The file stays in the watched folder under its own name.
                string sMessage = String.Format("There was a problem importing file to table App.VA_NPI_TINCrossWalk: {0}. \r\n Path was {1}", ex.Message, FileName);
                Logging.WriteLogFile(sMessage + NL + ex.StackTrace);
            }
        }
        /// <summary>
        /// Convert XLSX file into DataTable for BulkCopy
        /// </summary>
        /// <param name="package">ExcelPackage input file</param>
        /// <returns>DataTable</returns>
        private DataTable ToDataTable(ExcelPackage package)
        {
            // Only the first worksheet is read; Dimension gives the used range, so the column and
            // row bounds follow the last used cell.
            ExcelWorksheet worksheet = package.Workbook.Worksheets.First();
            DataTable table = new DataTable();
            // Header cell text becomes the column names; DataTable gives an empty name a default
            // name and throws on a duplicate, which the caller logs.
            foreach (var firstRowCell in worksheet.Cells[1, 1, 1, worksheet.Dimension.End.Column])
            {
                table.Columns.Add(firstRowCell.Text);
            }


            // Data starts at row 2, under the header, and runs to the last used row; a blank row
            // inside that range becomes a row without NPI or TIN text, which the NPI delete then
            // removes.
            for (int rowNumber = 2; rowNumber <= worksheet.Dimension.End.Row; rowNumber++)
            {
                var row = worksheet.Cells[rowNumber, 1, rowNumber, worksheet.Dimension.End.Column];
                DataRow datarow = table.NewRow();
                foreach (var cell in row)
                {
                    // Start.Column is 1-based and DataTable indexes are 0-based, so column C (3)
                    // goes to index 2. Values are the cells' displayed Text, not their raw values,
                    // so a number formatted in the sheet arrives as that formatted string.
                    datarow[cell.Start.Column - 1] = cell.Text;
                }
                table.Rows.Add(datarow);
            }
            return table;
        }

        /// <summary>
        /// Zip import from a tab-separated file whose first line is a header. The header is
        /// validated before the connection is opened, so a rejected header leaves the table
        /// untouched. After that the import follows the same retire, insert, then delete-or-restore
        /// scheme as ImportLEIEFile.
        /// </summary>
        public void ImportFile(string ZipConnection, string FileName)
        {
            SqlCommand cmd = null;

            // Same one-minute wait as the other imports, before the file is opened.
            Thread.Sleep(60000);
            StreamReader readFile = null;
            try
            {
                bool bOK = true;
                int iLine = 0;
                using (readFile = new StreamReader(FileName))
                {
                    char[] delimiter = { '\t' };
                    string[] parms = null;
                    string s = "";
                    // Unlike the LEIE import, the first line is kept and checked as the header.
                    string read_line = readFile.ReadLine();
                    // Ends at end of file, at the first empty line, or once header validation
                    // fails; an empty file leaves iLine at 0.
                    while (bOK && !String.IsNullOrEmpty(read_line))
                    {
                        parms = read_line.Split(delimiter);
                        int iFieldCount = parms.Length;
                        iLine++;
                        if (iLine == 1)
                        {
                            s = String.Empty;
                            // The first field, trimmed and passed through SafeSubString with 15,
                            // must equal "Lookup Zip Code".
                            String header = LANMEROShared.Utilities.SafeSubString(parms[0].Trim(), 15);
                            if (header != "Lookup Zip Code")
                            {
                                s = String.Format("Zip Code Import File Error: Invaliad Header Record.");
                                Logging.WriteLogFile(s);
                                bOK = false;
                            }
                            else if (iFieldCount != 10)
                            {
                                // Only the header's field count is checked. A data line with fewer
                                // than ten fields throws IndexOutOfRangeException at parms[n] and
                                // reaches the catch, which restores the old rows; extra fields are
                                // ignored.
                                s = String.Format("Zip Code Import File Error: Invaliad Field Count. {0} and should be 10", iFieldCount);
                                Logging.WriteLogFile(s);
                                bOK = false;
                            }
                            else
                            {
                                s = "Zip Code Import File Validation Complete!";
                                Logging.WriteLogFile(s);
                                // The connection is first opened here, so cmd stays null for a
                                // rejected header or for a failure before this point.
                                cmd = new SqlCommand()
                                {
                                    Connection = new SqlConnection(ZipConnection),
                                };
                                cmd.Connection.Open();
                                cmd.CommandType = CommandType.Text;
                                cmd.CommandText = "UPDATE ZipLookup SET Retired = 'Y'";
                                cmd.ExecuteNonQuery();

                                // Ten NVarChar parameters, filled by position from the ten tab
                                // fields of each data line.
                                cmd.CommandText = "INSERT INTO [VAZip].[dbo].[ZipLookup]([LookupZip],[FacilityName],[AddressLine1],[AddressLine2],[City],[State],[FacilityZip],[ContactPhone],[ContactFax],[ContactEmail]) VALUES (@ZipLookup,@FacilityName,@AddressLine1,@AddressLine2,@City,@State,@FacilityZip,@ContactPhone,@ContactFax,@ContactEmail)";
                                cmd.Parameters.Add("@ZipLookup", SqlDbType.NVarChar);
                                cmd.Parameters.Add("@FacilityName", SqlDbType.NVarChar);
                                cmd.Parameters.Add("@AddressLine1", SqlDbType.NVarChar);
                                cmd.Parameters.Add("@AddressLine2", SqlDbType.NVarChar);
                                cmd.Parameters.Add("@City", SqlDbType.NVarChar);
                                cmd.Parameters.Add("@State", SqlDbType.NVarChar);
                                cmd.Parameters.Add("@FacilityZip", SqlDbType.NVarChar);
                                cmd.Parameters.Add("@ContactPhone", SqlDbType.NVarChar);
                                cmd.Parameters.Add("@ContactFax", SqlDbType.NVarChar);
                                cmd.Parameters.Add("@ContactEmail", SqlDbType.NVarChar);

                                //Get the next line.
                                read_line = readFile.ReadLine();

                            }

                        }
                        else
                        {
                            // LookupZip and FacilityName always receive a string, even an empty
                            // one; the other eight fields become NULL when their trimmed
                            // SafeSubString result is empty.
                            cmd.Parameters["@ZipLookup"].Value = LANMEROShared.Utilities.SafeSubString(parms[0].Trim(), 5);
                            cmd.Parameters["@FacilityName"].Value = LANMEROShared.Utilities.SafeSubString(parms[1].Trim(), 50);
                            s = LANMEROShared.Utilities.SafeSubString(parms[2].Trim(), 255);
                            cmd.Parameters["@AddressLine1"].Value = (!string.IsNullOrEmpty(s)) ? s : (object)DBNull.Value;

                            s = LANMEROShared.Utilities.SafeSubString(parms[3].Trim(), 255);
                            cmd.Parameters["@AddressLine2"].Value = (!string.IsNullOrEmpty(s)) ? s : (object)DBNull.Value;

                            s = LANMEROShared.Utilities.SafeSubString(parms[4].Trim(), 50);
                            cmd.Parameters["@City"].Value = (!string.IsNullOrEmpty(s)) ? s : (object)DBNull.Value;

                            s = LANMEROShared.Utilities.SafeSubString(parms[5].Trim(), 2);
                            cmd.Parameters["@State"].Value = (!string.IsNullOrEmpty(s)) ? s : (object)DBNull.Value;

                            s = LANMEROShared.Utilities.SafeSubString(parms[6].Trim(), 10);
                            cmd.Parameters["@FacilityZip"].Value = (!string.IsNullOrEmpty(s)) ? s : (object)DBNull.Value;

                            s = LANMEROShared.Utilities.SafeSubString(parms[7].Trim(), 20);
                            cmd.Parameters["@ContactPhone"].Value = (!string.IsNullOrEmpty(s)) ? s : (object)DBNull.Value;

                            s = LANMEROShared.Utilities.SafeSubString(parms[8].Trim(), 20);
                            cmd.Parameters["@ContactFax"].Value = (!string.IsNullOrEmpty(s)) ? s : (object)DBNull.Value;

                            s = LANMEROShared.Utilities.SafeSubString(parms[9].Trim(), 255);
                            cmd.Parameters["@ContactEmail"].Value = (!string.IsNullOrEmpty(s)) ? s : (object)DBNull.Value;
                            // One INSERT per line with no transaction, as in the LEIE import.
                            cmd.ExecuteNonQuery();
                            //Get the next line.
                            read_line = readFile.ReadLine();
                        }
                    }
                }
                // A file without a data row is rolled back as a failure, not taken as an empty list.
                if (bOK && iLine < 2)
                    throw new InvalidDataException(string.Format("Zip Code Import File Error: no data row. File :{0}", FileName));
                // Reached with bOK true only when the header passed and at least one data row was
                // inserted.
                if (bOK)
                {
                    cmd.Parameters.Clear();
                    cmd.CommandText = "DELETE FROM ZipLookup WHERE [Retired] = 'Y'";
                    cmd.ExecuteNonQuery();

                    // iLine includes the header, so a header plus 40 rows gives iLine 41 and logs
                    // 40.
                    String serr = string.Format("LANMERO OnLine after Importing {0} Zipcodes",iLine - 1);
                    Logging.WriteLogFile(serr);
                    DateTime dt = DateTime.Now;
                    sZipUpdate = String.Format("{0} {1} ({2}) Records", dt.ToShortDateString(), dt.ToShortTimeString(), iLine - 1);
                }
                else
                {
                    // This branch runs only after a rejected header, where iLine is 1, so it logs
                    // 0.
                    String serr = string.Format("LANMERO Imported {0} Zip Code's into the database.", iLine - 1);
                    Logging.WriteLogFile(serr);
                }
            }
            catch (Exception ex)
            {
                Logging.WriteLogFile(string.Format("Zip Code Import FAILED File :{0}: {1}", FileName, ex.Message) + NL + ex.StackTrace);
                // cmd is null when the failure came before the connection was opened, for example
                // a missing file, and nothing in the table changed then; otherwise the new NULL
                // rows are removed and the retired rows restored.
                if (cmd != null && cmd.Connection != null && cmd.Connection.State == System.Data.ConnectionState.Open)
                {
                    cmd.Parameters.Clear();
                    cmd.CommandText = "DELETE FROM ZipLookup WHERE [Retired] IS NULL";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "UPDATE ZipLookup SET [Retired] = NULL";
                    cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                if (cmd != null)
                {
                    if (cmd.Connection != null)
                    {
                        if (cmd.Connection.State == System.Data.ConnectionState.Open)
                            cmd.Connection.Close();
                    }
                    cmd.Dispose();
                }
                String sArchive = "";

                // Rename the file

                try
                {
                    // Same archive step as ImportLEIEFile, run after success, rejection or failure
                    // alike.
                    sArchive = FileName  + ".arc";

                    // If exists delete it out
                    try
                    {
                        File.Delete(sArchive);
                    }
                    catch
                    {
                        /* Do nothing it does not exist  */
                    }

                    File.Move(FileName, sArchive);
                }
                catch (Exception ex)
                {
                    string serr = string.Format("Unable to rename [{0}] to [{1}]: {2}", FileName, sArchive, ex.Message);
                    Logging.WriteLogFile(serr);
                }

            }
        }

        /// <summary>
        /// Writes start and end entries to the log and, once bok is set, runs both certificate
        /// scans; it changes no settings and returns nothing.
        /// </summary>
        private void PreChecks()
        {
            bool bok = false;
            // The executable name is stripped from the running assembly's path to get the install
            // directory. For example, "C:\\LANMERO\\FenvoMex.exe" becomes "C:\\LANMERO\\".
            string sloc = System.Reflection.Assembly.GetExecutingAssembly().Location;
            sloc = sloc.Replace("FenvoMex.exe", "");
            sloc = sloc.Replace("\"", "");
            string filename = string.Format("{0}LANMERO.txt", sloc);

            String s;
            Assembly a = Assembly.GetExecutingAssembly();
            FileVersionInfo fv = FileVersionInfo.GetVersionInfo(a.Location);
            String sAssemblyVersion = fv.FileVersion;

            // If this first log write throws, the method stops and the scans are skipped.
            try
            {
                s = "Starting Pre Checks.";
                Logging.WriteLogFile(s);
            }
            catch (Exception ex)
            {
                Logging.WriteLogFile("FenvoMex event log write exception :" + ex.Message + NL + ex.StackTrace);
                return;
            }

            DateTime theDate = DateTime.Now;
            String sdate = theDate.ToString("yyyyMMdd HHmmss");
            // bok is set before the log write, so the scans below still run even if that write
            // throws.
            try
            {
                s = string.Format("LANMERO has Acceptable Permissions To\r\n{0}", sloc);
                bok = true;
                Logging.WriteLogFile(s);
            }
            catch (Exception ex1)
            {
                s = string.Format("LANMERO Read/Write File Permissions FAILED! to \r\n[{0}]\r\n {1} ", sloc, ex1.Message);
                Logging.WriteLogFile(s);
            }
            if (bok)
            {
                ScanSSLCert();
                ScanVAAFICert();
            }
            s = "Completed Pre Check.";
            Logging.WriteLogFile(s);
        }
        /// <summary>
        /// Lists the X509 certificates available on this computer
        /// </summary>
        private void ScanVAAFICert()
        {
            // Builds one log entry for the MVIPKI setting: every certificate in the LocalMachine
            // Personal store with its dates, issuer and serial number, each followed by a "Found"
            // line for every configured value it matches. The matching rules are those of
            // GetCertificateFromStore, so with the same store contents the first "Found" line
            // belongs to the certificate that method returns.
            StringBuilder sb = new StringBuilder();
            string sMessage = "Starting ScanVAFFICert.";
            try
            {
                string sloc = System.Reflection.Assembly.GetExecutingAssembly().Location;
                sloc = sloc.Replace("FenvoMex.exe", "");
                sloc = sloc.Replace("\"", "");
                string filename = string.Format("{0}VAAFICerts.txt", sloc);

                sb.AppendLine("-----------------------------------------------------");
                sb.AppendLine("----  START->LANMERO (VAAFI x509 Certificate Search)  ---");
                sb.AppendLine("-----------------------------------------------------");
                sb.AppendLine(String.Format("MVIPKI Configuration Value: [{0}] - ", configurationData.MVIPKI));

                try
                {
                    // Setting forms: a single "value" matches on issuer. "mode;values" and
                    // "mode;values;extra" match on subject if the mode contains "sub" or on serial
                    // number if it contains "sn", ignoring case, and the third part is not used.
                    // All three branches open the same store and differ only in the label they
                    // log.
                    string[] pos = configurationData.MVIPKI.Split(';');

                    X509Store store = null;
                    String sSearchVAAFICert = configurationData.MVIPKI;

                    if (pos.Length == 2)
                    {
                        sb.AppendLine(String.Format("II\r\n       Store:[{0}]\r\n Certificate:[{1}]\r\n    Location:[{2}]", "Personal", pos[1], "LocalMachine"));
                        store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                        sSearchVAAFICert = pos[1];
                    }
                    else if (pos.Length == 3)
                    {
                        sb.AppendLine(String.Format("III\r\n       Store:[{0}]\r\n Certificate:[{1}]\r\n    Location:[{2}]", "Personal", pos[1], "LocalMachine"));
                        store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                        sSearchVAAFICert = pos[1];
                    }
                    else
                    {
                        sb.AppendLine(String.Format("I\r\n       Store:[{0}]\r\n Certificate:[{1}]\r\n    Location:[{2}]", "Personal", pos[0], "LocalMachine"));
                        store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                        sSearchVAAFICert = pos[0];
                    }

                    // Values are comma-separated and each one is tested, so "sub;CN=a,CN=b" tests
                    // "CN=a" and "CN=b"; a value that itself contains a comma cannot be matched
                    // whole.
                    string[] sTestVAAFISubject = sSearchVAAFICert.Split(',');
                    if (sTestVAAFISubject.Length > 1)
                        sSearchVAAFICert = sTestVAAFISubject[0];

                    sb.AppendLine("       Number of values to search for: " + sTestVAAFISubject.Length);

                    store.Open(OpenFlags.ReadOnly);

                    X509Certificate2Collection certs = store.Certificates;
                    foreach (X509Certificate2 cert in certs)
                    {
                        X500DistinguishedName dn = new X500DistinguishedName(cert.SubjectName);
                        string certificatehash = cert.GetCertHashString();
                        string effdate = cert.GetEffectiveDateString();
                        string expdate = cert.GetExpirationDateString();
                        string issuer = cert.Issuer;
                        string algorithm = cert.GetKeyAlgorithmParametersString();
                        string s = cert.Subject;
                        string publickey = cert.GetPublicKeyString();
                        string cert2 = cert.GetRawCertDataString();
                        string serialnumber = cert.GetSerialNumberString();
                        sb.AppendLine("-----------------------------------------------------");
                        sb.AppendLine("Subject name: " + dn.Name);
                        sb.AppendLine("Format: " + cert.GetFormat());
                        sb.AppendLine("Effective Date: " + effdate);
                        sb.AppendLine("Expiration Date: " + expdate);
                        sb.AppendLine("IssuerName: " + issuer);
                        sb.AppendLine("KeyAlgorithm Parameters: " + algorithm);
                        sb.AppendLine("Name: " + s);
                        sb.AppendLine("Serial Number: " + serialnumber);
                        sb.AppendLine("-----------------------------------------------------");
                        foreach (string certcheck in sTestVAAFISubject)
                        {
                            if (pos.Length >= 2)
                            {
                                // The subject match is a substring test on the full distinguished
                                // name, and the serial match is exact but ignores case. A mode
                                // containing both words tries the subject first, and a two-part
                                // mode containing neither never matches.
                                if (pos[0].IndexOf("sub", StringComparison.OrdinalIgnoreCase) > -1 && dn.Name.IndexOf(certcheck, StringComparison.OrdinalIgnoreCase) > -1)
                                {
                                    sb.AppendLine("\t----->Found Certificate: " + certcheck);
                                }
                                else if (pos[0].IndexOf("sn", StringComparison.OrdinalIgnoreCase) > -1 && cert.GetSerialNumberString().ToLower() == certcheck.ToLower())
                                {
                                    sb.AppendLine("\t----->Found Certificate: " + certcheck);
                                }
                            }
                            else
                            {
                                if (cert.Issuer.IndexOf(certcheck, StringComparison.OrdinalIgnoreCase) > -1)
                                {
                                    sb.AppendLine("\t----->Found Certificate: " + certcheck);
                                }
                            }
                        }
                        // Reset releases the certificate's resources once it has been logged.
                        cert.Reset();
                    }
                    store.Close();
                }
                catch (Exception ex)
                {
                    // An error while reading the store is added to the entry, so the entry is
                    // still logged.
                    sb.AppendLine(ex.Message);
                }
                sb.AppendLine("-----------------------------------------------------");
                sb.AppendLine("----    END->LANMERO (VAAFI x509 Certificate Search)  ---");
                sb.AppendLine("-----------------------------------------------------");
                Logging.WriteLogFile(sb.ToString());

            }
            catch (Exception ex)
            {
                sMessage = String.Format("LANMERO:VAAFI {0}", ex.Message);
            }

        }
        /// <summary>
        /// Lists the X509 certificates available on this computer
        /// </summary>
        private void ScanSSLCert()
        {
            // Same search as ScanVAAFICert but for SSLName, and it logs only separators and
            // "Found" lines, not certificate details; on any error only the message is logged and
            // the entry is not written.
            StringBuilder sb = new StringBuilder();
            string sMessage = "Starting ScanSSLCert.";
            string sloc = System.Reflection.Assembly.GetExecutingAssembly().Location;
            sloc = sloc.Replace("FenvoMex.exe", "");
            sloc = sloc.Replace("\"", "");
            string filename = string.Format("{0}SSLCerts.txt", sloc);

            try
            {
                sb.AppendLine("-----------------------------------------------------");
                sb.AppendLine("----  START->LANMERO (SSL x509 Certificate Search)    ---");
                sb.AppendLine("-----------------------------------------------------");
                sb.AppendLine(String.Format("SSLName Configuration Value: [{0}] - ", configurationData.SSLName));

                X509Store store = null;
                String sSearchSSLCert = configurationData.SSLName;
                string[] pos = configurationData.SSLName.Split(';');
                if (pos.Length == 2)
                {
                    sb.AppendLine(String.Format("II\r\n       Store:[{0}]\r\n Certificate:[{1}]\r\n    Location:[{2}]", "Personal", pos[1], "LocalMachine"));
                    store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                    sSearchSSLCert = pos[1];
                }
                else if (pos.Length == 3)
                {
                    sb.AppendLine(String.Format("III\r\n       Store:[{0}]\r\n Certificate:[{1}]\r\n    Location:[{2}]", "Personal", pos[1], "LocalMachine"));
                    store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                    sSearchSSLCert = pos[1];
                }
                else
                {
                    sb.AppendLine(String.Format("I\r\n       Store:[{0}]\r\n Certificate:[{1}]\r\n    Location:[{2}]", "Personal", pos[0], "LocalMachine"));
                    store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                    sSearchSSLCert = pos[0];
                }

                string[] sTestSSLSubject = sSearchSSLCert.Split(',');
                if (sTestSSLSubject.Length > 1)
                    sSearchSSLCert = sTestSSLSubject[0];

                sb.AppendLine("       Number of values to search for: " + sTestSSLSubject.Length);

                store.Open(OpenFlags.ReadOnly);

                X509Certificate2Collection certs = store.Certificates;
                foreach (X509Certificate2 cert in certs)
                {
                    X500DistinguishedName dn = new X500DistinguishedName(cert.SubjectName);
                    sb.AppendLine("-----------------------------------------------------");
                    foreach (string certcheck in sTestSSLSubject)
                    {
                        if (pos.Length >= 2)
                        {
                            if (pos[0].IndexOf("sub", StringComparison.OrdinalIgnoreCase) > -1 && dn.Name.IndexOf(certcheck, StringComparison.OrdinalIgnoreCase) > -1)
                            {
                                sb.AppendLine("\t----->Found Certificate: " + certcheck);
                            }
                            else if (pos[0].IndexOf("sn", StringComparison.OrdinalIgnoreCase) > -1 && cert.GetSerialNumberString().ToLower() == certcheck.ToLower())
                            {
                                sb.AppendLine("\t----->Found Certificate: " + certcheck);
                            }
                        }
                        else
                        {
                            if (cert.Issuer.IndexOf(certcheck, StringComparison.OrdinalIgnoreCase) > -1)
                            {
                                sb.AppendLine("\t----->Found Certificate: " + certcheck);
                            }
                        }
                    }
                    cert.Reset();
                }
                store.Close();
                sb.AppendLine("-----------------------------------------------------");
                sb.AppendLine("----    END->LANMERO (SSL x509 Certificate Search)    ---");
                sb.AppendLine("-----------------------------------------------------");
                Logging.WriteLogFile(sb.ToString());
            }
            catch (Exception ex)
            {
                sMessage = String.Format("LANMERO:SSL {0}", ex.Message);
                Logging.WriteLogFile(sMessage);
            }

        }

        /// <summary>
        /// Return an X509 certificate based on certificate name
        /// </summary>
        /// <param name="certName"></param>
        /// <returns></returns>
        static X509Certificate2 GetCertificateFromStore(string certName)
        {
            // Returns the first certificate in the LocalMachine Personal store, in store order,
            // that matches any of the comma-separated values, using the setting forms described in
            // ScanVAAFICert; with four or more ';' parts the second is still the one used. Subject
            // and issuer matching is by substring, so "sub;CN=server1" also matches a subject
            // containing "CN=server10". It returns null when nothing matches or anything throws,
            // including for a null name, and the finally closes the store even after a return.
            string s;
            // Get the certificate store for the local machine.
            X509Store store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
            try
            {
                string[] pos = certName.Split(';');

                String sSearchSSLCert = certName;
                if (pos.Length >= 2)
                    sSearchSSLCert = pos[1];
                else
                    sSearchSSLCert = pos[0];

                string[] sTestSSLSubject = sSearchSSLCert.Split(',');
                if (sTestSSLSubject.Length > 1)
                    sSearchSSLCert = sTestSSLSubject[0];

                store.Open(OpenFlags.ReadOnly);

                X509Certificate2Collection certs = store.Certificates;
                foreach (X509Certificate2 cert in certs)
                {
                    X500DistinguishedName dn = new X500DistinguishedName(cert.SubjectName);
                    foreach (string certcheck in sTestSSLSubject)
                    {
                        if (pos.Length >= 2)
                        {
                            if (pos[0].IndexOf("sub", StringComparison.OrdinalIgnoreCase) > -1 && dn.Name.IndexOf(certcheck, StringComparison.OrdinalIgnoreCase) > -1)
                            {
                                // Return the first match it finds
                                return cert;
                            }
                            else if (pos[0].IndexOf("sn", StringComparison.OrdinalIgnoreCase) > -1 && cert.GetSerialNumberString().ToLower() == certcheck.ToLower())
                            {
                                // Return the first match it finds
                                return cert;
                            }
                        }
                        else
                        {
                            if (cert.Issuer.IndexOf(certcheck, StringComparison.OrdinalIgnoreCase) > -1)
                            {
                                // Return the first match it finds
                                return cert;
                            }
                        }
                    }
                    // Certificates that did not match are reset; the returned one is left as it
                    // is.
                    cert.Reset();
                }
                return null;
            }
            catch (Exception ex)
            {
                s = String.Format("LANMERO:SSL {0}", ex.Message);
                Logging.WriteLogFile(s);
                return null;
            }
            finally
            {
                store.Close();
            }
        }

        /// <summary>
        /// Disposes the designer container before the base ServiceBase cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // FenvoMex
            // 
            this.ServiceName = "FenvoMex";

        }

        #endregion
    }




}
