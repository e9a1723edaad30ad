/*
 * Loads the service's settings from the Windows registry when the object is constructed, exposes
 * them through lock-guarded properties, and writes request, response and error records to an audit
 * database. The constructor first probes the processor with GetSystemInfo and the OS version, then
 * reads the computer name and the Parameters values; AllLoadedOK records whether both stages
 * succeeded. The four Log fields loaded here are read by the database methods, and each call
 * builds a fresh connection from their values at that moment. LoadSTCData fills the service-type
 * tables from the STC database, and GenerateEBSegments returns an empty list until code "30" has
 * been loaded there. SetServiceParameters writes the three import times back in the same
 * Zip/LEIE/NPI form that the loader parses.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32;
using System.Data.SqlClient;
using LANMEROShared;
using X12Engine;

namespace FenvoMex
{
    public class gDataClass
    {
        public static readonly object _lock = new object();
        /// <summary>
        /// Holds the result of Initialize, assigned once by the constructor. It is false when the
        /// processor architecture is not one of the three recognised codes, or when the Parameters
        /// read aborted on an unguarded value.
        /// </summary>
        private bool bAllLoadedOK;
        private bool bIs64Bit;
        private bool bTrace;
        private bool bLogPayload;
        private bool bLogWEBService;
        private bool bPreCheck;
        /// <summary>
        /// Both ports keep the constructor's 0 when neither the decrypted nor the raw registry text
        /// parses as an int. A 0 after construction therefore means the value was absent,
        /// unparsable, or actually zero.
        /// </summary>
        private int iCtlPort;
        private int iLANMEROPort;
        private string sComputerName;
        private string sProcessor;
        private string sOSPlatform;
        private string sOSServicePack;
        private string sOSVersionString;
        private string sOSVersion;
        private string sZipServer;
        private string sZipUser;
        private string sZipPassword;
        private string sLEIEServer;
        private string sLEIEUser;
        private string sLEIEPassword;
        private string sANSIServer;
        private string sANSIDatabase;
        private string sANSIUser;
        private string sANSIPassword;
        private string sLogServer;
        private string sLogDatabase;
        private string sLogUser;
        private string sLogPassword;
        private string sSTCServer;
        private string sSTCDatabase;
        private string sSTCUser;
        private string sSTCPassword;
        private string sSSLName;
        private string sPKICheck;
        private string sSSLCheck;
        private string sMVIURL;
        private string sMVIPKI;
        private string sESURL;
        private string sESUserName;
        private string sESPassword;
        private string sWhiteList;
        /// <summary>
        /// Unlike the other Zip and LEIE settings, the two database names start with fixed
        /// defaults. A registry read that fails throws before anything is assigned, so these
        /// defaults stay in place when ZipDatabase or LEIEDatabase is absent.
        /// </summary>
        private string sZipDatabase = "VAZip";
        private string sLEIEDatabase = "VALEIE";

        /// <summary>
        /// Holds one Service_Type_Code row after LoadSTCData has chosen between its explicit and
        /// generic columns. Auto layout is enough because the type is private and only stored in
        /// ServiceTypeCodes, never marshalled. Because it is a struct, ServiceTypeCodes[code] hands
        /// back a copy.
        /// </summary>
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        private struct ServiceTypeInfo
        {
            /// <summary>
            /// True only when the row's Send_Generic_Response text is exactly "Y". Any other text,
            /// including "y" or a NULL, gives false.
            /// </summary>
            public bool SendGenericResponse;
            /// <summary>
            /// Kept as text from the database. GenerateEBSegments runs Coinsurance through
            /// float.Parse, so non-numeric coinsurance throws there. Deductible and Copay are
            /// passed on unchanged.
            /// </summary>
            public string Deductible;
            public string Copay;
            public string Coinsurance;
        }
        /// <summary>
        /// Keyed by the Service_Type_Code text and filled only by LoadSTCData. Its Add throws on a
        /// code that is already present.
        /// </summary>
        private Dictionary<string, ServiceTypeInfo> ServiceTypeCodes = new Dictionary<string, ServiceTypeInfo>();
        /// <summary>
        /// Codes whose Send_Generic_Response is "Y". A request token found here turns on the
        /// generic segments instead of producing segments of its own.
        /// </summary>
        private List<string> GenericServiceTypes = new List<string>();
        /// <summary>
        /// Caret-joined codes flagged In_Generic_Response, for example "A^B". It stays empty until
        /// LoadSTCData reads at least one row. GenerateEBSegments uses the whole string as the
        /// service-type value of the generic segments.
        /// </summary>
        private string GenericServiceTypeList = "";

        /// <summary>
        /// Guards the settings fields. Getters take the reader lock and setters the writer lock,
        /// both with an infinite timeout. The audit database methods take the writer lock for
        /// their whole run.
        /// </summary>
        private ReaderWriterLock rwl = new ReaderWriterLock();

        /// <summary>
        /// Constructor
        /// </summary>
        public gDataClass()
        {
            // The defaults are set before Initialize runs, so a failed load leaves known values:
            // ports at 0 and the Zip connection strings empty.
            bAllLoadedOK = false;
            bIs64Bit = false;
            bTrace = false;
            iCtlPort = 0;
            iLANMEROPort = 0;
            sComputerName = "";
            sZipServer = "";
            sZipUser = "";
            sZipPassword = "";
            // A failed load does not make the constructor throw. The outcome is only recorded here
            // and exposed through AllLoadedOK.
            bAllLoadedOK = Initialize();
        }

        #region helpers
        /// <summary>
        /// Returns the value as a string, or an empty string if the key or value is missing or
        /// unreadable. Errors are swallowed, so callers cannot tell a missing value from an empty
        /// one.
        /// </summary>
        private string ReadRegistry(RegistryKey parentKey, string subKey, string valueName, object v)
        {
            Utils.LogEvent("ReadRegistry()");
            string val = "";
            try
            {
                // A missing subkey is turned into an exception, and a missing value yields null so
                // that ToString throws. The single catch therefore covers both cases, and val
                // keeps the "" it started with.
                RegistryKey key = parentKey.OpenSubKey(subKey, false);
                if (key == null)
                    throw new Exception("The registry key doesn't exist");

                v = key.GetValue(valueName);
                val = v.ToString();
                parentKey.Close();
                key.Close();
            }
            catch (Exception exx)
            {
                string str = exx.ToString();
                string message = exx.Message;
                string source = exx.Source;
            }
            return val;
        }
        /// <summary>
        /// Mirrors the leading pair of 16-bit words in the native SYSTEM_INFO, the architecture
        /// plus a reserved word. This keeps every later field of SYSTEM_INFO at the offset kernel32
        /// writes to, so the field order and sizes here must not change.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct InternalSYSTEM_INFO
        {
            public Architecture wProcessorArchitecture;
            public short wReserved;
        }
        /// <summary>
        /// The ushort backing matches the native WORD. The values are the Windows
        /// PROCESSOR_ARCHITECTURE codes that ProcessorAndOSInformation switches on.
        /// </summary>
        public enum Architecture : ushort
        {
            PROCESSOR_ARCHITECTURE_AMD64 = 9,
            PROCESSOR_ARCHITECTURE_IA64 = 6,
            PROCESSOR_ARCHITECTURE_INTEL = 0,
            PROCESSOR_ARCHITECTURE_UNKNOWN = 0xffff
        }
        /// <summary>
        /// Sequential layout, with IntPtr for the two address fields and the processor mask, keeps
        /// this struct the same size as the native one in both 32-bit and 64-bit processes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SYSTEM_INFO
        {
            public InternalSYSTEM_INFO ProcessorInformation;
            public Int32 dwPageSize;
            public IntPtr lpMinimumApplicationAddress;
            public IntPtr lpMaximumApplicationAddress;
            public IntPtr dwActiveProcessorMask;
            public Int32 dwNumberOfProcessors;
            public Int32 dwProcessorType;
            public Int32 dwAllocationGranularity;
            public Int32 dwProcessorLevel;
            public Int32 dwProcessorRevision;
        }
        /// <summary>
        /// Fills SYSTEM_INFO as the current process sees it. A 32-bit process on 64-bit Windows
        /// gets the emulated Intel architecture, so Is64Bit follows the process's view rather than
        /// the machine's.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        internal static extern void GetSystemInfo(out SYSTEM_INFO systemInfo);

        #endregion
        /// <summary>
        /// Runs the processor probe first and skips the registry entirely when the probe fails. On
        /// an unrecognised architecture sComputerName stays empty and no Parameters value is read.
        /// </summary>
        bool Initialize()
        {
            bool ret = false;
            Object v = null;

            if (ProcessorAndOSInformation())
            {
                // The computer name comes from the ComputerName registry key. When that key cannot
                // be read the name stays empty, and the return value is still decided by
                // GetServiceParameters alone.
                sComputerName = ReadRegistry(Registry.LocalMachine, @"SYSTEM\CurrentControlSet\Control\ComputerName\ComputerName", "ComputerName", v);
                ret = GetServiceParameters();
            }
            return ret;
        }

        /// <summary>
        /// Returns true only for the Intel, Itanium and x64 codes. Is64Bit is set through its
        /// property, so the writer lock is taken even during construction.
        /// </summary>
        private bool ProcessorAndOSInformation()
        {
            bool ret = false;
            SYSTEM_INFO info = new SYSTEM_INFO();
            GetSystemInfo(out info);

            switch (info.ProcessorInformation.wProcessorArchitecture)
            {
                case Architecture.PROCESSOR_ARCHITECTURE_INTEL:
                    sProcessor = "32-bit Processor";
                    Is64Bit = false;
                    ret = true;
                    break;
                case Architecture.PROCESSOR_ARCHITECTURE_IA64:
                    sProcessor = "64-bit Itanium Processor";
                    Is64Bit = true;
                    ret = true;
                    break;
                case Architecture.PROCESSOR_ARCHITECTURE_AMD64:
                    sProcessor = "64-bit extended Processor.";
                    Is64Bit = true;
                    ret = true;
                    break;
                // Both the explicit unknown code and any unlisted code fail the probe. For
                // example, an architecture value of 5 reaches default, and Initialize then returns
                // false without touching the registry.
                case Architecture.PROCESSOR_ARCHITECTURE_UNKNOWN:
                    sProcessor = "UNKNOWN Processor";
                    Is64Bit = false;
                    ret = false;
                    break;
                default:
                    sProcessor = "UNKNOWN Processor";
                    Is64Bit = false;
                    ret = false;
                    break;
            }
            // The OS details are read after the switch. Platform, service pack, version string and
            // version are therefore filled on the failing paths too, and GetProcessor can still
            // report them.
            OperatingSystem os = Environment.OSVersion;
            sOSPlatform = os.Platform.ToString();
            sOSServicePack = os.ServicePack;
            sOSVersionString = os.VersionString;
            sOSVersion = os.Version.ToString();

            return ret;
        }
        /// <summary>
        /// These auto-properties do not go through rwl, so reads and writes of them are not
        /// coordinated with the locked properties below.
        /// </summary>
        public bool EnableLogging { get; set; }
		public bool LogZeroLength { get; set; }
        /// <summary>
        /// Filled from the LoggingDirectory value. It stays null when that value is absent, because
        /// both read attempts throw before assigning.
        /// </summary>
        public string LoggingDirectory { get; set; }
        public string AatServer { get; set; }
        public string AatDatabase { get; set; }
        /// <summary>
        /// AatUser and AatPassword are read from the registry values AatDatabaseUsername and
        /// AatDatabasePassword. Their names do not match the property names.
        /// </summary>
        public string AatUser { get; set; }
        public string AatPassword { get; set; }
        /// <summary>
        /// Only a server and a database are loaded for Cdw; no user or password value is read for
        /// it.
        /// </summary>
        public string CdwServer { get; set; }
        public string CdwDatabase { get; set; }

        /// <summary>
        /// Persists the import times to the FenvoMex Parameters key. This needs write access to
        /// HKLM, so it returns false, after logging, when the service account lacks it.
        /// </summary>
        public bool SetServiceParameters()
        {
            bool ret = false;
            try
            {
                RegistryKey system, currentControlSet, services, FenvoMex, parameters;
                string user = Environment.UserDomainName + "\\" + Environment.UserName;
                // Each level is opened separately. If the FenvoMex or Parameters key is absent,
                // OpenSubKey returns null and the next call throws into the catch, which logs it
                // and leaves the result false.
                system = Registry.LocalMachine.OpenSubKey("System");
                currentControlSet = system.OpenSubKey("CurrentControlSet");
                services = currentControlSet.OpenSubKey("Services");
                // Only the last two levels are opened writable, which is what SetValue on
                // Parameters needs.
                FenvoMex = services.OpenSubKey("FenvoMex", true);
                parameters = FenvoMex.OpenSubKey("Parameters", true);

                // The fields are read directly, without rwl. The output is the positional form the
                // loader parses: times A, B and C give "Zip=A;LEIE=B;NPI=C". Null times format as
                // empty, giving "Zip=;LEIE=;NPI=", which loads back as three empty strings.
                string iu = String.Format("Zip={0};LEIE={1};NPI={2}", sZipImportTime, sLEIEImportTime, sNPIImportTime);
                parameters.SetValue("ImportUpdate", iu);
                ret = true;

                parameters.Close();
                FenvoMex.Close();
                services.Close();
                currentControlSet.Close();
                system.Close();
            }
            catch (Exception exx)
            {
                Logging.WriteLogFile(exx.Message + "\r\n" + exx.StackTrace);
            }
            return ret;
        }
        /// <summary>
        /// Set from ImportUpdate at load time and written back only by SetServiceParameters.
        /// Changing them through the properties alone persists nothing.
        /// </summary>
        private string sZipImportTime;
        private string sLEIEImportTime;
        private string sNPIImportTime;

        /// <summary>
        /// Reads every service setting from
        /// HKLM\System\CurrentControlSet\Services\FenvoMex\Parameters. It returns false only if
        /// the key path cannot be opened or one of the unguarded reads fails. Most individual
        /// missing values are tolerated and leave defaults in place.
        /// </summary>
        private bool GetServiceParameters()
        {
            Utils.LogEvent("GetServiceParameters()");
            bool bRet = false;
            // A progress marker that appears in the final error log. The numbers repeat (4 covers
            // four reads, and 15 and 16 several more), so a logged step points to a group of
            // reads. Each unguarded read after the Cdw block reports 16, the last value set before
            // them.
            int step = 0;
            try
            {
                step = 1;
                // If System, CurrentControlSet, Services or FenvoMex is absent, the next
                // dereference throws here and is logged as step 1. If only Parameters is absent,
                // FenvoMexParameters is null and every guarded read below fails quietly. The first
                // unguarded read, SSLNameVC, then throws and is logged as step 16.
                RegistryKey system = Registry.LocalMachine.OpenSubKey("System");
                RegistryKey currentControlSet = system.OpenSubKey("CurrentControlSet");
                RegistryKey services = currentControlSet.OpenSubKey("Services");
                RegistryKey FenvoMex = services.OpenSubKey("FenvoMex", false);
                RegistryKey FenvoMexParameters = FenvoMex.OpenSubKey("Parameters");
                try
                {
                    // A missing ImportUpdate reads as empty, so LANMEROPort in this same block is
                    // still read.
                    string iu = Convert.ToString(FenvoMexParameters.GetValue("ImportUpdate"));
                    try
                    {
                        // The times are cleared before parsing, so a missing or malformed
                        // ImportUpdate leaves them empty rather than null, provided the Parameters
                        // key opened.
                        sZipImportTime = string.Empty;
                        sLEIEImportTime = string.Empty;
                        sNPIImportTime = string.Empty;
                        // iu = Zip=12/31/2012;LEIE=09/01/2013;NPI=12/12/2012
                        if (!string.IsNullOrWhiteSpace(iu))
                        {
                            // Parsing is by position. "Zip=A;NPI=C" sets Zip to A but leaves LEIE
                            // and NPI empty, because the second part holds no "LEIE=" and there is
                            // no third part. Replace strips the prefix wherever it occurs within
                            // its part.
                            string[] iur = iu.Split(';');
                            if (iur.Length >= 1 && iur[0].Contains("Zip="))
                                sZipImportTime = iur[0].Replace("Zip=", "");
                            if (iur.Length >= 2 && iur[1].Contains("LEIE="))
                                sLEIEImportTime = iur[1].Replace("LEIE=", "");
                            if (iur.Length >= 3 && iur[2].Contains("NPI="))
                                sNPIImportTime = iur[2].Replace("NPI=", "");
                        }
                    }
                    catch (Exception e)
                    {
                        Logging.WriteLogFile(e.Message + "\r\n" + e.StackTrace);
                    }
                    // Each value is tried decrypted first, then raw. If decryption throws, or its
                    // output is not an int, the raw text is parsed; if that also throws, the
                    // block's catch leaves the port at 0. The import times above are already set
                    // by then and are not undone.
                    try { iLANMEROPort = int.Parse(Crypto.AES.Decrypt(FenvoMexParameters.GetValue("LANMEROPort").ToString())); }
                    catch { iLANMEROPort = int.Parse(FenvoMexParameters.GetValue("LANMEROPort").ToString()); }

                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:CtlPort Failed {0}", ex.Message);
                }
                try
                {
                    step = 3;
                    // Uses the same two-stage parse as LANMEROPort but in its own try, so a bad
                    // LANMEROPort does not keep CtlPort from loading.
                    try { iCtlPort = int.Parse(Crypto.AES.Decrypt(FenvoMexParameters.GetValue("CtlPort").ToString())); }
                    catch { iCtlPort = int.Parse(FenvoMexParameters.GetValue("CtlPort").ToString()); }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:LANMEROPort Failed {0}", ex.Message);
                }
                try
                {
                    step = 4;
                    // From here each string setting follows one pattern: the decrypted value, else
                    // the raw value, else the field is left as it was. That is null for most
                    // fields and the fixed default for the two database names. An absent value
                    // makes GetValue return null, so ToString throws in both attempts.
                    try { sZipServer = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("ZipServer").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of zip server failed: " + ex.Message;
                        sZipServer = FenvoMexParameters.GetValue("ZipServer").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:ZipServer Failed {0}", ex.Message);
                }
                try
                {
                    step = 4;
                    try { sZipDatabase = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("ZipDatabase").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of zip database failed: " + ex.Message;
                        sZipDatabase = FenvoMexParameters.GetValue("ZipDatabase").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:ZipDatabase Failed {0}", ex.Message);
                }
                try
                {
                    step = 5;
                    try { sZipUser = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("ZipUser").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of zip user failed: " + ex.Message;
                        sZipUser = FenvoMexParameters.GetValue("ZipUser").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:ZipUser Failed {0}", ex.Message);
                }
                try
                {
                    step = 6;
                    try { sZipPassword = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("ZipPassword").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of zip password failed: " + ex.Message;
                        sZipPassword = FenvoMexParameters.GetValue("ZipPassword").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:ZipPassword Failed {0}", ex.Message);
                }
                try
                {
                    step = 4;
                    // The LEIE settings load exactly like the Zip ones and fall back in the same
                    // way, including the kept default for LEIEDatabase.
                    try { sLEIEServer = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("LEIEServer").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of zip server failed: " + ex.Message;
                        sLEIEServer = FenvoMexParameters.GetValue("LEIEServer").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:LEIEServer Failed {0}", ex.Message);
                }
                try
                {
                    step = 4;
                    try { sLEIEDatabase = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("LEIEDatabase").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of zip database failed: " + ex.Message;
                        sLEIEDatabase = FenvoMexParameters.GetValue("LEIEDatabase").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:LEIEDatabase Failed {0}", ex.Message);
                }
                try
                {
                    step = 5;
                    try { sLEIEUser = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("LEIEUser").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of zip user failed: " + ex.Message;
                        sLEIEUser = FenvoMexParameters.GetValue("LEIEUser").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:LEIEUser Failed {0}", ex.Message);
                }
                try
                {
                    step = 6;
                    try { sLEIEPassword = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("LEIEPassword").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of zip password failed: " + ex.Message;
                        sLEIEPassword = FenvoMexParameters.GetValue("LEIEPassword").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:LEIEPassword Failed {0}", ex.Message);
                }
                try
                {
                    step = 7;
                    // The ANSI settings are only exposed through the Ansi properties. No method in
                    // this class builds a connection from them.
                    try { sANSIServer = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("ANSIServer").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of ANSI server failed: " + ex.Message;
                        sANSIServer = FenvoMexParameters.GetValue("ANSIServer").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:ANSIServer Failed {0}", ex.Message);
                }
                try
                {
                    step = 8;
                    try { sANSIDatabase = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("ANSIDatabase").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of zip server failed: " + ex.Message;
                        sANSIDatabase = FenvoMexParameters.GetValue("ANSIDatabase").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:ANSIDatabase Failed {0}", ex.Message);
                }
                try
                {
                    step = 9;
                    try { sANSIUser = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("ANSIUser").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of zip server failed: " + ex.Message;
                        sANSIUser = FenvoMexParameters.GetValue("ANSIUser").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:ANSIUser Failed {0}", ex.Message);
                }
                try
                {
                    step = 10;
                    try { sANSIPassword = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("ANSIPassword").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of ANSI password failed: " + ex.Message;
                        sANSIPassword = FenvoMexParameters.GetValue("ANSIPassword").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:ANSIPassword Failed {0}", ex.Message);
                }
                try
                {
                    step = 11;
                    // These four Log values are what LogRequest, GetEDIData, LogError, LogMVI,
                    // LogESR and LogResponse read at call time. An absent value leaves its field
                    // null for all of those calls.
                    try { sLogServer = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("LogServer").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of Log server failed: " + ex.Message;
                        sLogServer = FenvoMexParameters.GetValue("LogServer").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:LogServer Failed {0}", ex.Message);
                }
                try
                {
                    step = 12;
                    try { sLogDatabase = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("LogDatabase").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of LogDatabase failed: " + ex.Message;
                        sLogDatabase = FenvoMexParameters.GetValue("LogDatabase").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:LogDatabase Failed {0}", ex.Message);
                }
                try
                {
                    step = 13;
                    try { sLogUser = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("LogUser").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of LogUser failed: " + ex.Message;
                        sLogUser = FenvoMexParameters.GetValue("LogUser").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:LogUser Failed {0}", ex.Message);
                }
                try
                {
                    step = 14;
                    try { sLogPassword = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("LogPassword").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of LogPassword failed: " + ex.Message;
                        sLogPassword = FenvoMexParameters.GetValue("LogPassword").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:LogPassword Failed {0}", ex.Message);
                }
                try
                {
                    step = 15;
                    // The four STC values are read only by LoadSTCData when it builds its
                    // connection.
                    try { sSTCServer = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("STCServer").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of STC server failed: " + ex.Message;
                        sSTCServer = FenvoMexParameters.GetValue("STCServer").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:STCServer Failed {0}", ex.Message);
                }
                try
                {
                    step = 16;
                    try { sSTCDatabase = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("STCDatabase").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of STCDatabase failed: " + ex.Message;
                        sSTCDatabase = FenvoMexParameters.GetValue("STCDatabase").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:STCDatabase Failed {0}", ex.Message);
                }
                try
                {

                    step = 17;
                    try { sSTCUser = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("STCUser").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of STCUser failed: " + ex.Message;
                        sSTCUser = FenvoMexParameters.GetValue("STCUser").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:STCUser Failed {0}", ex.Message);
                }
                try
                {
                    step = 18;
                    try { sSTCPassword = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("STCPassword").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of STCPassword failed: " + ex.Message;
                        sSTCPassword = FenvoMexParameters.GetValue("STCPassword").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:STCPassword Failed {0}", ex.Message);
                }

                #region logging parameters
                try
                {
                    step = 15;
                    // bool.TryParse accepts "True" or "False" in any letter case; other text, such
                    // as "1", yields false. val is reused, but each TryParse overwrites it, so
                    // LogZeroLength does not inherit EnableLogging's result. An absent value
                    // throws at ToString and the catch sets false.
                    bool val = false;
                    try
                    {
                        bool.TryParse(FenvoMexParameters.GetValue("EnableLogging").ToString(), out val);
                        EnableLogging = val;
                    }
                    catch (Exception ex)
                    {
                        string str = "Parsing of EnableLogging failed: " + ex.Message;
                        this.EnableLogging = false;
                    }
                    try
                    {
                        bool.TryParse(FenvoMexParameters.GetValue("LogZeroLength").ToString(), out val);
                        LogZeroLength = val;
                    }
                    catch (Exception ex)
                    {
						string str = "Parsing of LogZeroLength failed: " + ex.Message;
						LogZeroLength = false;
                    }

                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:Parsing EnableLogging Failed {0}", ex.Message);
                }

				try
                {
                    step = 15;
                    // The LoggingDirectory text, like the others, is used decrypted when that
                    // works and raw otherwise.
                    try { LoggingDirectory = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("LoggingDirectory").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of LoggingDirectory failed: " + ex.Message;
                        LoggingDirectory = FenvoMexParameters.GetValue("LoggingDirectory").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:AatServer Failed {0}", ex.Message);
                }
                #endregion

                #region AAT connection parameters
                try
                {
                    step = 15;
                    // The AAT connection values follow the same decrypted-then-raw pattern, each
                    // in its own try, so one absent value does not stop the rest.
                    try { AatServer = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("AatServer").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of AAT server failed: " + ex.Message;
                        AatServer = FenvoMexParameters.GetValue("AatServer").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:AatServer Failed {0}", ex.Message);
                }
                try
                {
                    step = 16;
                    try { AatDatabase = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("AatDatabase").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of AatDatabase failed: " + ex.Message;
                        AatDatabase = FenvoMexParameters.GetValue("AatDatabase").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:AatDatabase Failed {0}", ex.Message);
                }
                try
                {
                    step = 17;
                    try { AatUser = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("AatDatabaseUsername").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of AatDatabaseUsername failed: " + ex.Message;
                        AatUser = FenvoMexParameters.GetValue("AatDatabaseUsername").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:AatDatabaseUsername Failed {0}", ex.Message);
                }
                try
                {
                    step = 18;
                    try { AatPassword = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("AatDatabasePassword").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of AatDatabasePassword failed: " + ex.Message;
                        AatPassword = FenvoMexParameters.GetValue("AatDatabasePassword").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:AatDatabasePassword Failed {0}", ex.Message);
                }
				#endregion
				#region CDW connection parameters
				try
                {
                    step = 15;
                    // The Cdw values are loaded the same way. Failures leave the auto-properties
                    // null, since these fields have no initializers.
                    try { CdwServer = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("CdwServer").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of Cdw server failed: " + ex.Message;
                        CdwServer = FenvoMexParameters.GetValue("CdwServer").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:CdwServer Failed {0}", ex.Message);
                }
                try
                {
                    step = 16;
                    try { CdwDatabase = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("CdwDatabase").ToString()); }
                    catch (Exception ex)
                    {
                        string str = "Decrytpion of CdwDatabase failed: " + ex.Message;
                        CdwDatabase = FenvoMexParameters.GetValue("CdwDatabase").ToString();
                    }
                }
                catch (Exception ex)
                {
                    string str = string.Format("REG:CdwDatabase Failed {0}", ex.Message);
                }
                #endregion

                // From here to the end of the try, reads have no catch of their own. If SSLNameVC,
                // MVIURL, MVIPKI, MVIPKIVC, ESURL, ESUN, ESPW, SSLName, IPWL, ZipImportFolder or
                // LEIEImportFolder is absent, both attempts throw, the method returns false, and
                // the values after it stay unread.
                try { sSSLCheck = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("SSLNameVC").ToString()); }
                catch { sSSLCheck = FenvoMexParameters.GetValue("SSLNameVC").ToString(); }

                try { sMVIURL = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("MVIURL").ToString()); }
                catch { sMVIURL = FenvoMexParameters.GetValue("MVIURL").ToString(); }

                try { sMVIPKI = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("MVIPKI").ToString()); }
                catch { sMVIPKI = FenvoMexParameters.GetValue("MVIPKI").ToString(); }

                try { sMVIPKI = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("MVIPKI").ToString()); }
                catch { sMVIPKI = FenvoMexParameters.GetValue("MVIPKI").ToString(); }

                // The registry names differ from the property names here: MVIPKIVC fills PKICheck,
                // SSLNameVC fills SSLCheck, ESUN and ESPW fill ESUserName and ESPassword, and IPWL
                // fills WhiteList.
                try { sPKICheck = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("MVIPKIVC").ToString()); }
                catch { sPKICheck = FenvoMexParameters.GetValue("MVIPKIVC").ToString(); }

                try { sESURL = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("ESURL").ToString()); }
                catch { sESURL = FenvoMexParameters.GetValue("ESURL").ToString(); }

                try { sESUserName = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("ESUN").ToString()); }
                catch { sESUserName = FenvoMexParameters.GetValue("ESUN").ToString(); }

                try { sESPassword = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("ESPW").ToString()); }
                catch { sESPassword = FenvoMexParameters.GetValue("ESPW").ToString(); }

                try { sSSLName = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("SSLName").ToString()); }
                catch { sSSLName = FenvoMexParameters.GetValue("SSLName").ToString(); }

                try { sWhiteList = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("IPWL").ToString()); }
                catch { sWhiteList = FenvoMexParameters.GetValue("IPWL").ToString(); }

                try { sZipImportFolder = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("ZipImportFolder").ToString()); }
                catch { sZipImportFolder = FenvoMexParameters.GetValue("ZipImportFolder").ToString(); }

                try { sLEIEImportFolder = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("LEIEImportFolder").ToString()); }
                catch { sLEIEImportFolder = FenvoMexParameters.GetValue("LEIEImportFolder").ToString(); }

                // NPIImportFolder is the one optional value in this stretch. On any failure,
                // including a raw value that simply is not encrypted, it becomes "" with no raw
                // fallback and no effect on bRet.
                try { sNPIImportFolder = Crypto.AES.Decrypt(FenvoMexParameters.GetValue("NPIImportFolder").ToString()); }
                catch { sNPIImportFolder = ""; }
                step = 19;
                FenvoMexParameters.Close();
                FenvoMex.Close();
                services.Close();
                currentControlSet.Close();
                system.Close();
                bRet = true;
            }
            catch (Exception e)
            {
                // The log line carries the step reached and the full exception text, followed by
                // the stack trace.
                string str = string.Format("Registry Extraction Error: {0} {1}",
                    step, e);
                Logging.WriteLogFile(str + "\r\n" + e.StackTrace);
            }
            return bRet;
        }
        public void AuditLog(int LogID, string AuditData, EventLogEntryType Mode, int evnt, short cag)
        {
            rwl.AcquireReaderLock(Timeout.Infinite);
            try
            {
                string str = string.Format("[{0}]-{1}", LogID, AuditData);
            }
            finally
            {
                rwl.ReleaseReaderLock();
            }
        }
        public void AuditLog(int LogID, string AuditData, EventLogEntryType Mode)
        {
            rwl.AcquireReaderLock(Timeout.Infinite);
            try
            {
                string str = string.Format("[{0}]-{1}", LogID, AuditData);
            }
            finally
            {
                rwl.ReleaseReaderLock();
            }
        }
        public void AuditLog(string AuditData, EventLogEntryType Mode)
        {
            rwl.AcquireReaderLock(Timeout.Infinite);
            try
            {
            }
            finally
            {
                rwl.ReleaseReaderLock();
            }
        }
        /// <summary>
        /// Joins the OS version string and the processor description captured at construction with
        /// a CRLF, giving for example "OSVersionString:...\r\nProcessor:64-bit extended
        /// Processor.".
        /// </summary>
        public string GetProcessor()
        {
            string str = "";
            rwl.AcquireReaderLock(Timeout.Infinite);
            try
            {
                str = string.Format("OSVersionString:{0}\r\nProcessor:{1}",
                    sOSVersionString,
                    sProcessor);
            }
            finally
            {
                rwl.ReleaseReaderLock();
            }
            return str;
        }
        /// <summary>
        /// Set during construction by ProcessorAndOSInformation: true for the Itanium and x64
        /// codes, false for every other code.
        /// </summary>
        public bool Is64Bit
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return bIs64Bit;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    bIs64Bit = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        /// <summary>
        /// Starts false and is not loaded from the registry; only a caller's set changes it.
        /// </summary>
        public bool TraceEnabled
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return bTrace;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    bTrace = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        /// <summary>
        /// Like TraceEnabled, LogPayload, LogWEBService and PreCheck are never loaded by this class
        /// and start as false.
        /// </summary>
        public bool LogPayload
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return bLogPayload;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    bLogPayload = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        public bool LogWEBService
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return bLogWEBService;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    bLogWEBService = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        public bool PreCheck
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return bPreCheck;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    bPreCheck = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        public int CtlPort
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return iCtlPort;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    iCtlPort = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        public int LANMEROPort
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return iLANMEROPort;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    iLANMEROPort = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }

        /// <summary>
        /// Holds plain text after the load, whether the registry stored it encrypted or raw.
        /// Setting it stores the given text as is, with no encryption.
        /// </summary>
        public string ZipServer
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sZipServer;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sZipServer = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        /// <summary>
        /// Returns the fixed default set by its initializer when the ZipDatabase registry value was
        /// absent.
        /// </summary>
        public string ZipDatabase
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sZipDatabase;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sZipDatabase = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        public string ZipUser
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sZipUser;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sZipUser = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        public string ZipPassword
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sZipPassword;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sZipPassword = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        public string LEIEServer
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sLEIEServer;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sLEIEServer = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        public string LEIEDatabase
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sLEIEDatabase;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sLEIEDatabase = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        public string LEIEUser
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sLEIEUser;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sLEIEUser = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        public string LEIEPassword
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sLEIEPassword;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sLEIEPassword = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        /// <summary>
        /// The four Ansi properties wrap the ANSI fields one to one, despite the different casing.
        /// </summary>
        public string AnsiServer
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sANSIServer;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sANSIServer = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        public string AnsiDatabase
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sANSIDatabase;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sANSIDatabase = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        public string AnsiUser
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sANSIUser;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sANSIUser = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        public string AnsiPassword
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sANSIPassword;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sANSIPassword = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }

        /// <summary>
        /// Setting any of the four Log properties changes where the next audit call connects,
        /// because each call builds its connection string from these fields at that moment.
        /// </summary>
        public string LogServer
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sLogServer;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sLogServer = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        public string LogDatabase
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sLogDatabase;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sLogDatabase = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        public string LogUser
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sLogUser;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sLogUser = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        public string LogPassword
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sLogPassword;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sLogPassword = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        #region used during install process
        /// <summary>
        /// Empty when the processor probe failed or the ComputerName key could not be read.
        /// </summary>
        public string GetComputerName()
        {
            rwl.AcquireReaderLock(Timeout.Infinite);
            try
            {
            }
            finally
            {
                rwl.ReleaseReaderLock();
            }
            return sComputerName;
        }
        /// <summary>
        /// Writable, but nothing in this class reads it back after the constructor sets it.
        /// </summary>
        public bool AllLoadedOK
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return bAllLoadedOK;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    bAllLoadedOK = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        /// <summary>
        /// Loaded from the SSLNameVC value, while SSLName comes from the separate SSLName value.
        /// </summary>
        public string SSLCheck
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sSSLCheck;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sSSLCheck = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        public string PKICheck
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sPKICheck;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sPKICheck = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }

        public string SSLName
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sSSLName;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sSSLName = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        /// <summary>
        /// Loaded from the MVIPKI value. PKICheck comes from MVIPKIVC instead.
        /// </summary>
        public string MVIPKI
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sMVIPKI;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sMVIPKI = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        /// <summary>
        /// The IPWL text after optional decryption. No splitting or parsing of its contents happens
        /// in this class.
        /// </summary>
        public string WhiteList
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sWhiteList;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sWhiteList = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        /// <summary>
        /// Parsed from the Zip= part of ImportUpdate. An assignment here persists only when
        /// SetServiceParameters runs afterwards.
        /// </summary>
        public string ZipImportTime
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sZipImportTime;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sZipImportTime = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        /// <summary>
        /// Starts as "" from its initializer. A successful load overwrites it, and an absent value
        /// aborts the whole load, leaving it "".
        /// </summary>
        public string ZipImportFolder
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sZipImportFolder;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sZipImportFolder = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        public string LEIEImportTime
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sLEIEImportTime;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sLEIEImportTime = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        public string LEIEImportFolder
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sLEIEImportFolder;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sLEIEImportFolder = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        public string NPIImportTime
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sNPIImportTime;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sNPIImportTime = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        /// <summary>
        /// Unlike the Zip and LEIE folders, this is "" whenever decryption fails, even if a raw
        /// value is present.
        /// </summary>
        public string NPIImportFolder
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sNPIImportFolder;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sNPIImportFolder = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        /// <summary>
        /// Loaded from MVIURL, decrypted when possible and raw otherwise.
        /// </summary>
        public string MVIURL
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sMVIURL;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sMVIURL = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        public string ESURL
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sESURL;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sESURL = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        /// <summary>
        /// Loaded from the ESUN registry value; ESPassword comes from ESPW.
        /// </summary>
        public string ESUserName
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sESUserName;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sESUserName = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        public string ESPassword
        {
            get
            {
                rwl.AcquireReaderLock(Timeout.Infinite);
                try
                {
                }
                finally
                {
                    rwl.ReleaseReaderLock();
                }
                return sESPassword;
            }
            set
            {
                rwl.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    sESPassword = value;
                }
                finally
                {
                    rwl.ReleaseWriterLock();
                }
            }
        }
        #endregion

        /// <summary>
        /// Inserts the inbound side of an audit record through usp_LogRequest and returns the
        /// procedure's scalar result as an int, or -1 on failure. A result of 1234 comes back
        /// boxed, prints as "1234" and parses to 1234. A procedure that returns no row gives null,
        /// ToString throws, and -1 is returned.
        /// </summary>
        public int LogRequest(string ClearingHouseCtlID, string payload,
            string IPAddress)
        {
            int ret = -1;
            String spLogRequest = "usp_LogRequest";
            // The connection string is built from the four Log fields directly, not through the
            // properties, and before the lock is taken.
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
            csb.PersistSecurityInfo = false;
            csb.IntegratedSecurity = false;
            csb.DataSource = sLogServer;
            csb.InitialCatalog = sLogDatabase;
            csb.UserID = sLogUser;
            csb.Password = sLogPassword;
            SqlCommand cmd = new SqlCommand(spLogRequest, new SqlConnection(csb.ConnectionString));
            // The writer lock serialises all audit database calls, and excludes every property
            // getter while the call runs. A slow database therefore stalls readers of the settings
            // too. It is taken only here, where the finally below releases it.
            rwl.AcquireWriterLock(Timeout.Infinite);
            try
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@ClearingHouseCtlID", SqlDbType.NChar);
                cmd.Parameters["@ClearingHouseCtlID"].Value = ClearingHouseCtlID;
                // RequestTime is the local clock of this process, not the database server's time.
                cmd.Parameters.AddWithValue("@RequestTime", DateTime.Now);
                cmd.Parameters.Add("@InboundPayload", SqlDbType.NVarChar);
                cmd.Parameters["@InboundPayload"].Value = payload;
                cmd.Parameters.Add("@ResponseIPAddress", SqlDbType.NChar);
                cmd.Parameters["@ResponseIPAddress"].Value = IPAddress;
                // The connection is opened inside the try, so a refused connection is logged and
                // turned into -1 like any other failure.
                cmd.Connection.Open();
                Object o = cmd.ExecuteScalar();
                ret = int.Parse(o.ToString());
            }
            catch (Exception ex)
            {
                string s = string.Format("Log Request failed: {0}\r\nServer: {1}, Database: {2}, UserID: {3}", ex.Message, sLogServer, sLogDatabase, sLogUser);
                // AuditLog asks for the reader lock while this thread already holds the writer
                // lock. ReaderWriterLock grants that as a nested writer acquisition, so the call
                // does not block here.
                AuditLog(s, EventLogEntryType.Error);
            }
            finally
            {
                // The finally closes the connection and releases the writer lock on every path
                // through the try, failures included.
                if (cmd.Connection != null && cmd.Connection.State != ConnectionState.Closed)
                {
                    cmd.Connection.Close();
                }
                cmd.Dispose();
                cmd = null;
                rwl.ReleaseWriterLock();
            }
            return ret;
        }
 
        private string sZipImportFolder = "";
        private string sLEIEImportFolder = "";
        private string sNPIImportFolder = "";

        /// <summary>
        /// Reads one audit row by key and formats its two payloads as text. Errors come back as a
        /// string starting "ERROR: " rather than as an exception.
        /// </summary>
        public string GetEDIData(int key)
        {
            string ret = string.Empty;
            rwl.AcquireWriterLock(Timeout.Infinite);
            // The query names its database explicitly, so it reads that BenefitAuditLog even when
            // LogDatabase sets a different initial catalog.
            string sSql = @"SELECT [ClearingHouseCtlID] ,[RequestTime] ,[RequestQualifier] ,[ResponseTime] ,[ResponseQualifier] ,[StatusIndicator] ,[ErrorID] ,[ErrorMessage] ,[InboundPayload] ,[OutboundPayload] ,[ResponseIPAddress] FROM [VA_Audit].[dbo].[BenefitAuditLog] where [k_pk_id] ";
            SqlCommand cmd = null;
            SqlConnection conn = null;
            try
            {
                // key is an int and is formatted directly into the SQL; for key 42 the clause ends
                // "where [k_pk_id] =42".
                string sQ = string.Format("{0}={1}", sSql, key);
                // "Timeout=30" sets the connection timeout in seconds. The command keeps its own
                // default timeout.
                string connectionString = string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3};Timeout=30;",
                    sLogServer, sLogDatabase, sLogUser, sLogPassword);
                conn = new SqlConnection(connectionString);
                conn.Open();
                cmd = new SqlCommand(sQ, conn);
                SqlDataReader rdr = cmd.ExecuteReader();
                if (rdr.HasRows) {
                    rdr.Read();
                    // Ordinals 8 and 9 are InboundPayload and OutboundPayload in the SELECT list,
                    // so reordering those columns changes what is returned. Only the first row is
                    // read, and a NULL payload is a DBNull that prints as empty.
                    ret = string.Format("\r\nKey={0}\r\n{1}-------------------\r\n{2}\r\n", key, rdr.GetValue(8), rdr.GetValue(9));
                } else {
                    // A key with no matching row returns this message, not an empty string, so
                    // callers cannot tell it apart from data by emptiness alone.
                    ret = string.Format("No EDI data returned for key: {0}", key);
                }
				    rdr.Close();
                	rdr.Dispose();
            }
            catch (Exception ex)
            {
                AuditLog(string.Format("GetEDIData: {0}", ex.Message), EventLogEntryType.Error);
                ret = "ERROR: " + ex.Message;
            }
            finally
            {
				// cmd is null when the failure happened before the command was created, for
				// example when the connection did not open, hence the null checks before each
				// close.
				if (cmd != null && cmd.Connection != null && cmd.Connection.State != ConnectionState.Closed)
                {
                    cmd.Connection.Close();
                }
                if (cmd != null)
                    cmd.Dispose();
                cmd = null;
                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }
                conn = null;
                rwl.ReleaseWriterLock();
            }
            return ret;
        }
        /// <summary>
        /// Sets ErrorId and ErrorMessage on the row whose k_pk_id is LogID. There is no catch, so a
        /// database failure reaches the caller once the finally has closed the connection and
        /// released the lock.
        /// </summary>
        public int LogError(int LogID, int ErrorID, string ErrorMsg)
        {
            int ret = -1;
            string connectionString = string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3};Timeout=30;",
                sLogServer, sLogDatabase, sLogUser, sLogPassword);
            SqlConnection conn = new SqlConnection(connectionString);
            rwl.AcquireWriterLock(Timeout.Infinite);
            try
            {
                conn.Open();
                string sSql = "UPDATE BenefitAuditLog SET ErrorId=@ErrorID, ErrorMessage=@ErrorMessage WHERE k_pk_id = @LogID";
                SqlCommand cmd = new SqlCommand(sSql, conn);
                cmd.Parameters.AddWithValue("@ErrorID", ErrorID);
                // A null message becomes "", so the @ErrorMessage parameter is still sent with a
                // value.
                cmd.Parameters.AddWithValue("@ErrorMessage", ErrorMsg ?? "");
                cmd.Parameters.AddWithValue("@LogID", LogID);
                // ExecuteReader runs the UPDATE. The reader is closed straight away because the
                // statement returns no rows.
                SqlDataReader rdr = cmd.ExecuteReader();

                rdr.Close();
                cmd.Dispose();
            }
            finally
            {
                conn.Close();
                rwl.ReleaseWriterLock();
            }
            return ret;
        }
        /// <summary>
        /// Records runtime, status and payload against row LogID through usp_LogMVI. Failures go to
        /// AuditLog and are not thrown.
        /// </summary>
        public int LogMVI(int LogID, float runtime, string status, string payload)
        {
            int ret = -1;
            String spLogMVI = "usp_LogMVI";
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
            csb.PersistSecurityInfo = false;
            csb.IntegratedSecurity = false;
            csb.DataSource = sLogServer;
            csb.InitialCatalog = sLogDatabase;
            csb.UserID = sLogUser;
            csb.Password = sLogPassword;
            // The command is built before the lock is taken, so only the parameter setup and the
            // database round trip are serialised.
            SqlCommand cmd = new SqlCommand(spLogMVI, new SqlConnection(csb.ConnectionString));
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            rwl.AcquireWriterLock(Timeout.Infinite);
            try
            {
                cmd.Parameters.AddWithValue("@k_pk_id", LogID);
                // runtime is a float, so AddWithValue sends it as a SQL real.
                cmd.Parameters.AddWithValue("@MVITime", runtime);
                cmd.Parameters.AddWithValue("@MVIStatus", status);
                cmd.Parameters.AddWithValue("@MVIPayloadData", payload);
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                AuditLog("Log MVI Request failed: " + ex.Message, EventLogEntryType.Error);
            }
            finally
            {
                if (cmd.Connection != null && cmd.Connection.State != ConnectionState.Closed)
                {
                    cmd.Connection.Close();
                }
                cmd.Dispose();
                cmd = null;
                rwl.ReleaseWriterLock();
            }
            return ret;
        }
        /// <summary>
        /// Same shape as LogMVI, but it calls usp_LogESR with the ESR-prefixed parameters.
        /// </summary>
        public int LogESR(int LogID, float runtime, string status, string payload)
        {
            int ret = -1;
            String spLogESR = "usp_LogESR";
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
            csb.PersistSecurityInfo = false;
            csb.IntegratedSecurity = false;
            csb.DataSource = sLogServer;
            csb.InitialCatalog = sLogDatabase;
            csb.UserID = sLogUser;
            csb.Password = sLogPassword;
            SqlCommand cmd = new SqlCommand(spLogESR, new SqlConnection(csb.ConnectionString));
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            rwl.AcquireWriterLock(Timeout.Infinite);
            try
            {
                cmd.Parameters.AddWithValue("@k_pk_id", LogID);
                cmd.Parameters.AddWithValue("@ESRTime", runtime);
                cmd.Parameters.AddWithValue("@ESRStatus", status);
                cmd.Parameters.AddWithValue("@ESRPayloadData", payload);
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                AuditLog("Log ESR Request failed: " + ex.Message, EventLogEntryType.Error);
            }
            finally
            {
                if (cmd.Connection != null && cmd.Connection.State != ConnectionState.Closed)
                {
                    cmd.Connection.Close();
                }
                cmd.Dispose();
                cmd = null;
                rwl.ReleaseWriterLock();
            }
            return ret;
        }
        public void LogResponse(int LogID, string RequestQualifier, string ResponseQualifier, string StatusIndicator,
            int ErrorID, string ErrorMessage, String ResponsePayload)
        {
            String spLogResponse = "usp_LogResponse";
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
            csb.PersistSecurityInfo = false;
            csb.IntegratedSecurity = false;
            csb.DataSource = sLogServer;
            csb.InitialCatalog = sLogDatabase;
            csb.UserID = sLogUser;
            csb.Password = sLogPassword;
            SqlCommand cmd = new SqlCommand(spLogResponse, new SqlConnection(csb.ConnectionString));
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            rwl.AcquireWriterLock(Timeout.Infinite);
            try
            {
                cmd.Parameters.AddWithValue("@k_pk_id", LogID);
                cmd.Parameters.AddWithValue("@RequestQualifier", RequestQualifier); 
                cmd.Parameters.AddWithValue("@ResponseTime", DateTime.Now);
                cmd.Parameters.AddWithValue("@ResponseQualifier", ResponseQualifier);
                cmd.Parameters.AddWithValue("@StatusIndicator", StatusIndicator);
                cmd.Parameters.AddWithValue("@ErrorID", ErrorID);
                cmd.Parameters.AddWithValue("@ErrorMessage", ErrorMessage);
                cmd.Parameters.AddWithValue("@OutboundPayload", ResponsePayload);
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                AuditLog("Log Response for " + LogID + " failed: " + ex.Message, EventLogEntryType.Error);
            }
            finally
            {
                if (cmd.Connection != null && cmd.Connection.State != ConnectionState.Closed)
                {
                    cmd.Connection.Close();
                }
                cmd.Dispose();
                cmd = null;
                rwl.ReleaseWriterLock();
            }
        }
        /// <summary>
        /// Reads the whole Service_Type_Code table and fills ServiceTypeCodes, GenericServiceTypes
        /// and GenericServiceTypeList, returning true only when rows were read and none failed. It
        /// adds to the collections without clearing them, so a second call throws on the first
        /// repeated code and returns false.
        /// </summary>
        public bool LoadSTCData()
        {
            bool bRet = false;
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
            System.Text.StringBuilder sbList= new System.Text.StringBuilder();

            csb.PersistSecurityInfo = false;
            csb.IntegratedSecurity = false;
            csb.DataSource = sSTCServer;
            csb.InitialCatalog = sSTCDatabase;
            csb.UserID = sSTCUser;
            csb.Password = sSTCPassword;
            try
            {
                using (SqlConnection conn = new SqlConnection(csb.ConnectionString))
                {
                    // Ordering by code makes GenericServiceTypeList come out sorted by code, in
                    // the database's collation.
                    using (SqlCommand cmd = new SqlCommand("SELECT * FROM Service_Type_Code ORDER BY Service_Type_Code,Service_Description", conn))
                    {
                        cmd.CommandType = System.Data.CommandType.Text;
                        conn.Open();
                        using (SqlDataReader rdr = cmd.ExecuteReader())
                        {
                            if (rdr.HasRows)
                            {
                                while (rdr.Read())
                                {
                                    string sSTC = "";
                                    ServiceTypeInfo ServiceTypeInfoRecord = new ServiceTypeInfo();
                                    Boolean sendGeneric = false;
                                    // Explicit values win. An empty explicit value, including a
                                    // NULL (DBNull prints as ""), falls back to the matching
                                    // _Generic column: Copay_Explicit NULL with Copay_Generic "10"
                                    // gives Copay "10".
                                    String ded = rdr["Deductible_Explicit"].ToString();
                                    String cop = rdr["Copay_Explicit"].ToString();
                                    String ins = rdr["Coinsurance_Explicit"].ToString();
                                    sendGeneric = (rdr["Send_Generic_Response"].ToString() == "Y");

                                    if (ded == "")
                                    {
                                        ded = rdr["Deductible_Generic"].ToString();
                                    }
                                    if (cop == "")
                                    {
                                        cop = rdr["Copay_Generic"].ToString();
                                    }
                                    if (ins == "")
                                    {
                                        ins = rdr["Coinsurance_Generic"].ToString();
                                    }
                                    ServiceTypeInfoRecord.Deductible = ded;
                                    ServiceTypeInfoRecord.Copay = cop;
                                    ServiceTypeInfoRecord.Coinsurance = ins;
                                    ServiceTypeInfoRecord.SendGenericResponse = sendGeneric;

                                    sSTC = rdr["Service_Type_Code"].ToString();
                                    // Add throws on a repeated code. The general catch below logs
                                    // it and returns false, and the rows added before it stay in
                                    // the collections.
                                    ServiceTypeCodes.Add(sSTC, ServiceTypeInfoRecord);

                                    if (rdr["Send_Generic_Response"].ToString() == "Y")
                                    {
                                        GenericServiceTypes.Add(sSTC);
                                    }
                                    // The two flags act independently. Send_Generic_Response
                                    // decides whether a request for this code triggers the generic
                                    // answer; In_Generic_Response decides whether the code is
                                    // listed inside that answer.
                                    if (rdr["In_Generic_Response"].ToString() == "Y")
                                    {
                                        // The first code is appended bare and later ones with a
                                        // leading "^", so codes A then B give "A^B".
                                        if (sbList.Length == 0)
                                        {
                                            sbList.Append(sSTC);
                                        }
                                        else
                                        {
                                            sbList.Append("^");
                                            sbList.Append(sSTC);
                                        } 
                                    }
                                }
                                // Reached only when the reader had rows. An empty table leaves the
                                // list as it was and the result false.
                                GenericServiceTypeList = sbList.ToString();
                                bRet = true;
                            }
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // SQL errors and all other errors, such as a duplicate code, are logged the same
                // way, and both leave the result false.
                AuditLog("Load of STC data failed, SQL Exception: " + ex.Message, EventLogEntryType.Error);
            }
            catch (Exception ex)
            {
                AuditLog("Load of STC data failed, Exception: " + ex.Message, EventLogEntryType.Error);
            }
            return bRet;
        }

        /// <summary>
        /// Builds the EBSegment list for a caret-separated request of service-type codes, using the
        /// tables from LoadSTCData. Each known non-generic code gets its own segments; generic or
        /// unmatched requests get one set for the whole generic list. When the information code is
        /// "1", coinsurance, copay and two deductible segments are added. float.Parse and the "30"
        /// lookups can throw, and nothing here catches them.
        /// </summary>
        public List<EBSegment> GenerateEBSegments(String ServiceTypes, String EligibilityOrBenefitInformationCode)
        {
            List<EBSegment> Return = new List<EBSegment>();
            // Code 30 supplies the fallback coinsurance, copay and deductibles used below, so
            // without it no segments are built at all.
            if (!ServiceTypeCodes.ContainsKey("30")) 
			{                    
                return Return;
            }
            bool Generic = false;
            // Split keeps empty parts. An empty ServiceTypes gives one empty token, which normally
            // matches nothing and so leads to the generic branch.
            string[] Tokens = ServiceTypes.Split('^');
            foreach (string ST in Tokens) 
			{
                // Generic codes are checked first, so a code present in both collections never
                // gets its own segments. Any number of such codes turn the generic set on only
                // once.
                if (GenericServiceTypes.Contains(ST)) 
				{
                    Generic = true;
                    continue;
                }
                if (ServiceTypeCodes.ContainsKey(ST))
                {
                    // Tokens not in ServiceTypeCodes are dropped without any segment or error.
                    Return.Add(new EBSegment(EligibilityOrBenefitInformationCode, "", ST, "VA FEE BASIS PROGRAM", "", "", "", "Y"));
                    if (EligibilityOrBenefitInformationCode == "1")
                    {
                        // Coinsurance is stored as a percentage and sent as a fraction: "20"
                        // parses to 20, dividing by 100 gives 0.2, and it is sent as "0.2".
                        // float.Parse uses the current culture, so the stored text must use that
                        // culture's decimal separator.
                        Return.Add(new EBSegment("A", "IND", ST, "VA FEE BASIS PROGRAM", "29", "", ((float.Parse(ServiceTypeCodes[ST].Coinsurance)/100)).ToString(), "Y"));
                        Return.Add(new EBSegment("B", "IND", ST, "VA FEE BASIS PROGRAM", "", ServiceTypeCodes[ST].Copay, "", "Y"));
                    }
                }
			}
            //Return a Generic STC if not found in Req
            if (Return.Count == 0) Generic = true;
            
            // For ServiceTypes "G^K" with code "1", where G is generic and K is known, K adds
            // three segments, this branch three more, and the two C segments follow, eight in all.
            // With any other code the same request yields two segments.
            if (Generic) 
			{
                Return.Add(new EBSegment(EligibilityOrBenefitInformationCode, "", GenericServiceTypeList, "VA FEE BASIS PROGRAM", "", "", "", "Y"));
                if (EligibilityOrBenefitInformationCode == "1")
                {
                    // In the generic A segment, the coinsurance of code 30 is sent as a fraction,
                    // as in the per-code A segment. The service-type element holds the whole
                    // caret-joined generic list, not a single code.
                    Return.Add(new EBSegment("A", "IND", GenericServiceTypeList, "VA FEE BASIS PROGRAM", "29", "", ((float.Parse(ServiceTypeCodes["30"].Coinsurance)/100)).ToString(), "Y"));
                    Return.Add(new EBSegment("B", "IND", GenericServiceTypeList, "VA FEE BASIS PROGRAM", "", ServiceTypeCodes["30"].Copay, "", "Y"));
                }
            }
            // The two deductible segments always use code 30 and differ only in the qualifier
            // passed, "32" then "29". They are added whether or not any specific code matched.
            if (EligibilityOrBenefitInformationCode == "1")
            {
                Return.Add(new EBSegment("C", "IND", "30", "VA FEE BASIS PROGRAM", "32", ServiceTypeCodes["30"].Deductible, "", "Y"));
                Return.Add(new EBSegment("C", "IND", "30", "VA FEE BASIS PROGRAM", "29", ServiceTypeCodes["30"].Deductible, "", "Y"));                
            }
            return Return;
        }
    }
}
