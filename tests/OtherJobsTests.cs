/*
 * Exercises the FenvoMex service that the "Service" collection fixture starts once for these
 * tests. Commands are framed and sent over TLS to the LANMERO port, and files dropped in the watch
 * folders are checked through the databases, the registry's ImportUpdate value and the log. Other
 * tests check the certificate pre-checks in the log and run the installer in its own mono process
 * against a registry of its own. WaitFor polls the service's background work for up to about two
 * minutes, and ReadLog reads only what the log gained after the fixture's start mark.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Microsoft.Win32;
using OfficeOpenXml;
using Xunit;

namespace LANMERO.Tests
{
    /// <summary>The service's control frames, watch-folder imports, pre-checks, and its installer.</summary>
    [Collection("Service")]
    public class OtherJobsTests
    {
        static string Send(string id, string command)
        {
            // The length prefix also counts the line ends that ConnectedClient trims off the answer.
            string answer = ServiceFixture.Send(ServiceFixture.LANMEROPort, ServiceFixture.Frame(id, command));
            Assert.True(answer.Length - 6 <= int.Parse(answer.Substring(0, 6)));
            // Each answer starts with a six-digit length and then echoes the six-character id it
            // was sent with; only the body after those twelve characters is returned.
            Assert.Equal(id, answer.Substring(6, 6));
            return answer.Substring(12);
        }

        [Fact]
        public void QuitCleanAndRpt01FramesAreAnswered()
        {
            Assert.Equal("The LANMERO has responded to a close request by the client.", Send("000001", "QUIT"));

            string debugFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "620002_1305.xml");
            File.WriteAllText(debugFile, "<x/>");
            Assert.Equal("The LANMERO has responded to a clean request by the client.", Send("000002", "CLEAN"));
            Assert.False(File.Exists(debugFile));

            // The old row for this transaction number is deleted first, so Single below finds
            // exactly one row even when the test runs again.
            Db.Execute("VA_Audit", "DELETE FROM BenefitAuditLog WHERE TRNID = @p0", "TRN-RPT01");
            Db.Execute("VA_Audit", "INSERT INTO BenefitAuditLog (ClearingHouseCtlID, RequestTime, EBReturn, ErrorID, ErrorMessage, EXETime, ASC270Errors, TRNID, MVITime, MVIStatus, ESRTime, ESRStatus) " +
                "VALUES (@p0, now(), 1, 0, '', 3.25, 2, @p1, 1.5, 'ICN', 1.25, 'OK!')", "620003", "TRN-RPT01");
            string day = DateTime.Today.ToString("yyyy-MM-dd");
            // RPT01 takes a start and end time separated by "~", here the whole of today. The CSV
            // header is the report's second line.
            string[] report = Send("000003", "RPT01~" + day + " 0:00~" + day + " 23:59:59").Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.Equal("LANMERO ID,Transaction Number,Request Time,Transaction Time,EB Return Value,MVI Time,MVI Status,ES Time,ES Status,ErrorID,ErrorMsg,270Errors", report[1]);
            string[] row = report.Single(l => l.Contains(",TRN-RPT01,")).Split(',');
            // Only the LANMERO ID and Request Time columns are skipped, since those two depend on
            // the run. Transaction Time shows EXETime 3.25, EB Return 1 and 270Errors 2.
            Assert.Equal(new[] { "TRN-RPT01", "3.25", "1", "1.5", "ICN", "1.25", "OK!", "0", "", "2" }, row.Skip(1).Take(1).Concat(row.Skip(3)));
        }

        static void WaitFor(Func<bool> done, string what)
        {
            // Waits one second between checks, up to 120 times, then asserts on a last check so a
            // timeout fails with the given text.
            for (int seconds = 0; seconds < 120 && !done(); seconds++)
                System.Threading.Thread.Sleep(1000);
            Assert.True(done(), what);
        }

        static void WaitFor(params string[] files) => WaitFor(() => files.All(File.Exists), string.Join(", ", files));

        static string Rows(string catalog, string sql) =>
            string.Join(";", Db.Rows(catalog, sql));

        static string ImportUpdate()
        {
            // Reads the registry the fixture pointed MONO_REGISTRY_PATH at, where the service
            // records what it last imported.
            using (RegistryKey parameters = Registry.LocalMachine.OpenSubKey(@"System\CurrentControlSet\Services\FenvoMex\Parameters"))
                return parameters.GetValue("ImportUpdate").ToString();
        }

        [Fact]
        public void FilesDroppedInTheWatchFoldersAreImportedOnceAndTheZipAndLEIEFilesArchived()
        {
            string zipBefore = Rows("VAZip", "SELECT LookupZip FROM ZipLookup ORDER BY 1");
            string folder = ServiceFixture.Folder;
            string badZip = Path.Combine(folder, "zip", "bad.txt"), leie = Path.Combine(folder, "leie", "UPDATED.csv"), npi = Path.Combine(folder, "npi", "npi.xlsx");
            // This zip file has a different header and extra empty fields. The service still
            // archives it as .arc, but ZipLookup stays unchanged and ImportUpdate shows "Zip="
            // empty.
            File.WriteAllText(badZip, "Zip Code\tFacility\r\n99801\tJuneau VA Clinic\t\t\t\t\t\t\t\t\r\n");
            string leieLine = "LAST,FIRST,MID,BUS,GENERAL,SPECIALTY,UPIN,{0},{1},ADDRESS,CITY,ST,99999,1128a1,20200101,00000000,00000000,\r\n";
            File.WriteAllText(leie, string.Format(leieLine, "NPI", "DOB") + string.Format(leieLine, "0", "1497758544") + string.Format(leieLine, "0", "1122334455"));
            using (ExcelPackage package = new ExcelPackage())
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets.Add("Crosswalk");
                object[][] cells = { new object[] { "NPI", "TIN" }, new object[] { "1111111112", "123456789" }, new object[] { "3333333334", "12" } };
                for (int r = 0; r < cells.Length; r++)
                    for (int c = 0; c < 2; c++)
                        sheet.Cells[r + 1, c + 1].Value = cells[r][c];
                package.SaveAs(new FileInfo(npi));
            }
            // Zip and LEIE files count as handled once the service has renamed them with .arc
            // appended.
            WaitFor(badZip + ".arc", leie + ".arc");
            WaitFor(() => Rows("CDW", "SELECT NPI || ' ' || TIN || ' ' || MarkForDelete FROM App.VA_NPI_TINCrossWalk") == "1111111112 123456789 0" &&
                Regex.IsMatch(ImportUpdate(), @"^Zip=;LEIE=[^;]+ \(2\) Records;NPI=[^;]+ \(2\) Records$"), ImportUpdate());
            Stopwatch sinceNpiImport = Stopwatch.StartNew();
            Assert.Equal(zipBefore, Rows("VAZip", "SELECT LookupZip FROM ZipLookup ORDER BY 1"));
            Assert.Equal("1122334455;1497758544", Rows("VALEIE", "SELECT NPI FROM LEIELookup ORDER BY 1"));

            // A LEIE file of only its header leaves the list as it was.
            string zip = Path.Combine(folder, "zip", "zip.txt"), headerOnly = Path.Combine(folder, "leie", "header.csv");
            File.WriteAllText(zip, "Lookup Zip Code\tFacility\tAddress 1\tAddress 2\tCity\tState\tZip\tPhone\tFax\tEmail\r\n" +
                "99801\tJuneau VA Clinic\t709 W 9th St\t\tJuneau\tAK\t99801\t907-796-4300\t\t\r\n99501\tAnchorage VA Medical Center\t1201 N Muldoon Rd\t\tAnchorage\tAK\t99504\t\t\t\r\n");
            File.WriteAllText(headerOnly, string.Format(leieLine, "NPI", "DOB"));
            // A well-formed zip file replaces ZipLookup's rows. A header-only LEIE file still gets
            // archived, and both ImportUpdate's LEIE count and LEIELookup stay at two.
            WaitFor(zip + ".arc", headerOnly + ".arc");
            Assert.Equal("99501 Anchorage VA Medical Center;99801 Juneau VA Clinic", Rows("VAZip", "SELECT LookupZip || ' ' || FacilityName FROM ZipLookup ORDER BY 1"));
            Assert.Matches(@"^Zip=[^;]+ \(2\) Records;LEIE=[^;]+ \(2\) Records;", ImportUpdate());
            Assert.Equal("1122334455;1497758544", Rows("VALEIE", "SELECT NPI FROM LEIELookup ORDER BY 1"));

            // The NPI file stays as it was dropped, and it is imported only once.
            System.Threading.Thread.Sleep(Math.Max(0, 90000 - (int)sinceNpiImport.ElapsedMilliseconds));
            Assert.Equal(new[] { npi }, Directory.GetFiles(Path.Combine(folder, "npi")));
            Assert.Single(Regex.Matches(ReadLog(), Regex.Escape("NPIOnChanged().  File found =" + npi)).Cast<Match>());
        }

        /// <summary>The service's log since OnStart.</summary>
        static string ReadLog()
        {
            // FileShare.ReadWrite lets this read while the service keeps the log open for writing.
            using (FileStream file = new FileStream(LANMEROShared.Logging.LogPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader reader = new StreamReader(file))
            {
                file.Seek(ServiceFixture.LogStart, SeekOrigin.Begin);
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public void PreChecksWriteTheCertificateScansToTheLog()
        {
            string log = ReadLog();
            int scan = log.IndexOf("----  START->LANMERO (SSL x509 Certificate Search)    ---");
            // The SSL certificate scan must come after "Starting Pre Checks." and before the VAAFI
            // scan, and "Completed Pre Check." must come after it.
            Assert.True(log.IndexOf("Starting Pre Checks.") < scan && scan < log.IndexOf("START->LANMERO (VAAFI x509 Certificate Search)"), log);
            Assert.Contains("SSLName Configuration Value: [SUB;lanmero.localhost]", log);
            Assert.Contains("\t----->Found Certificate: lanmero.localhost", log);
            Assert.Contains("Subject name: O=LANMERO, CN=lanmero.localhost", log);
            Assert.True(log.IndexOf("Completed Pre Check.") > scan);
        }

        [Fact]
        public void TheInstallerWritesTheEditParametersAndTheDefaults()
        {
            string registry = Path.Combine(ServiceFixture.Folder, "installer-registry");
            ProcessStartInfo start = new ProcessStartInfo("mono", "InstallerHost.exe EDITA1=9270 EDITA2=9271 EDITA3=http://mvi EDITA4=SUB;mvi " +
                "EDITB1=http://es EDITB2=esuser EDITB3=espassword EDITC1=SUB;ssl EDITC2=10.0.0.1") { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory };
            // A separate registry folder keeps the installer's writes apart from the registry the
            // running service reads.
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            Process.Start(start).WaitForExit();

            // Mono keeps each registry key as a values.xml file under a folder path with the key
            // names in lower case.
            XElement values = XElement.Load(Path.Combine(registry, "LocalMachine", "system", "currentcontrolset", "services", "fenvomex", "parameters", "values.xml"));
            string Value(string name) => (string)values.Elements("value").SingleOrDefault(v => (string)v.Attribute("name") == name);
            // The EDIT arguments map in order: A1 to A4 give the two ports, MVI URL and PKI; B1 to
            // B3 give ES URL, user and password; C1 and C2 give SSLName and IPWL.
            Assert.Equal(new[] { "9270", "9271", "http://mvi", "SUB;mvi", "http://es", "esuser", "espassword", "SUB;ssl", "10.0.0.1" },
                new[] { "LANMEROPort", "CtlPort", "MVIURL", "MVIPKI", "ESURL", "ESUN", "ESPW", "SSLName", "IPWL" }.Select(Value));
            Assert.Equal(new[] { "", "", "", "" }, new[] { "ANSIDatabase", "ZipImportFolder", "NPIImportFolder", "STCUser" }.Select(Value));
            Assert.Equal(35, values.Elements("value").Count());
        }
    }
}
