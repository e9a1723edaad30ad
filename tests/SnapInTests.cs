/*
 * Drives the settings control LANMEROControl without showing it. Fields are found by name and
 * buttons are clicked through Button.OnClick. Results are checked in the service's registry key,
 * in what a fresh gDataClass reads back, and in the VA_Audit and VALEIE databases through Db. The
 * static constructor prepares the test display before any control is built. Tests that change
 * ImportUpdate restore it in finally. Audit rows use per-test ClearingHouse prefixes (LV, RP) that
 * are deleted first, so reruns start from the same rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FenvoMexSettings;
using Microsoft.Win32;
using Xunit;

namespace LANMERO.Tests
{
    [Collection("Service")]
    public class SnapInTests
    {
        /// <summary>
        /// This is the key under HKLM that the control writes and gDataClass reads.
        /// </summary>
        public const string Parameters = @"System\CurrentControlSet\Services\FenvoMex\Parameters";

        static SnapInTests()
        {
            // Runs once, before the first LANMEROControl of this class is created.
            TestDisplay.Ensure();
        }

        static T Find<T>(Control control, string name) where T : Control
        {
            // Single throws unless exactly one control with that name exists anywhere below
            // control, so a renamed or duplicated field fails the test instead of matching the
            // wrong one.
            return (T)control.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Clicks the button, closing the message boxes it shows. The control is not shown, so its
        /// tab pages are hidden and PerformClick would do nothing: OnClick raises Click as a click does.
        /// </summary>
        static void Click(Control control, string button)
        {
            // This Windows Forms timer ticks on this thread, inside the message loop of any modal
            // box. Every 100 ms it closes each form in Application.OpenForms, which lets OnClick
            // return.
            using (Timer closer = new Timer { Interval = 100 })
            {
                closer.Tick += (sender, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().ToList()) box.Close(); };
                closer.Start();
                // OnClick is protected, so it is reached by reflection.
                typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Find<Button>(control, button), new object[] { EventArgs.Empty });
            }
        }

        static object Setting(string name)
        {
            // The key is opened read-only; GetValue returns null when the value does not exist.
            using (RegistryKey parameters = Registry.LocalMachine.OpenSubKey(Parameters))
                return parameters.GetValue(name);
        }

        static int AuditRow(string clearingHouse, string requestTime)
        {
            // Inserts one audit row with fixed values apart from the id and time, and returns its
            // new key. TRNID is "TRN-" plus the id, which the report test expects in its CSV
            // lines.
            return (int)Db.Scalar("VA_Audit", "INSERT INTO BenefitAuditLog (ClearingHouseCtlID, RequestTime, StatusIndicator, EBReturn, ErrorID, ErrorMessage, EXETime, TRNID, MVITime, MVIStatus, ESRTime, ESRStatus, ASC270Errors) " +
                "VALUES (@p0, @p1, 'OK', 1, 0, 'none', 2, @p2, 1, 'MVI OK', 1, 'ES OK', 0) RETURNING k_pk_id", clearingHouse, requestTime, "TRN-" + clearingHouse);
        }

        [Fact]
        public void SaveAllSettingsWritesWhatTheServiceReadsEncryptedWhereTheCodeEncryptsAndTheSnapInOpensWithIt()
        {
            LANMEROControl control = new LANMEROControl();
            // The new control loads its fields from the registry, so the port box already shows
            // the fixture's port before anything is saved.
            Assert.Equal(ServiceFixture.LANMEROPort.ToString(), Find<TextBox>(control, "servicePort").Text);
            Assert.Equal("VAZip", Find<TextBox>(control, "ZDatabase").Text);
            Find<TextBox>(control, "txtAatServer").Text = "aat.localhost";
            Find<TextBox>(control, "txtAatDatabaseUsername").Text = "aat";
            Find<CheckBox>(control, "chkEnableLogging").Checked = true;
            // saveButton writes every field back to the Parameters key.
            Click(control, "saveButton");

            // The port, every password and the AAT server are stored encrypted and must decrypt
            // with Crypto.AES to the plain values. LogDatabase is stored as plain text.
            Assert.Equal(ServiceFixture.LANMEROPort.ToString(), Crypto.AES.Decrypt((string)Setting("LANMEROPort")));
            foreach (string password in new[] { "ZipPassword", "LEIEPassword", "ANSIPassword", "LogPassword", "STCPassword" })
                Assert.Equal(Db.Password, Crypto.AES.Decrypt((string)Setting(password)));
            Assert.Equal("aat.localhost", Crypto.AES.Decrypt((string)Setting("AatServer")));
            Assert.Equal("VA_Audit", Setting("LogDatabase"));
            // A fresh gDataClass reads what was just saved. Every property must match, including
            // the AAT server typed above and the logging box that was checked.
            FenvoMex.gDataClass service = new FenvoMex.gDataClass();
            Assert.True(service.AllLoadedOK);
            Assert.Equal(ServiceFixture.LANMEROPort, service.LANMEROPort);
            Assert.Equal(ServiceFixture.CtlPort, service.CtlPort);
            Assert.Equal(new[] { "VAZip", "VALEIE", "ANSI5010", "VA_Audit", Db.User, Db.Password }, new[] { service.ZipDatabase, service.LEIEDatabase, service.AnsiDatabase, service.LogDatabase, service.LogUser, service.LogPassword });
            Assert.Equal("TRACE=NO;PAYLOAD=NO;WEBSERVICE=NO;PRECHECK=YES", service.SSLCheck);
            Assert.Equal("SUB;lanmero.localhost", service.SSLName);
            Assert.Equal(new[] { "aat.localhost", "aat", "CDW" }, new[] { service.AatServer, service.AatUser, service.CdwDatabase });
            Assert.True(service.EnableLogging);

            // A second control reading the same key must show the saved values, with the password
            // decrypted into DBPassword.
            LANMEROControl reopened = new LANMEROControl();
            Assert.Equal("aat.localhost", Find<TextBox>(reopened, "txtAatServer").Text);
            Assert.True(Find<CheckBox>(reopened, "chkEnableLogging").Checked);
            Assert.Equal(Db.Password, Find<TextBox>(reopened, "DBPassword").Text);
        }

        [Fact]
        public void TheLastImportBoxesShowTheZipAndLEIEPartsOfTheServicesThreePartImportUpdate()
        {
            // The current value is kept so it can be put back, since other tests read
            // ImportUpdate.
            object before = Setting("ImportUpdate");
            try
            {
                // The value has three parts separated by semicolons. The control shows only the
                // text after Zip= and after LEIE=, and ignores the NPI part.
                using (RegistryKey parameters = Registry.LocalMachine.OpenSubKey(Parameters, true))
                    parameters.SetValue("ImportUpdate", "Zip=1/2/2031 3:04 PM (7) Records;LEIE=1/3/2031 5:06 AM (8) Records;NPI=1/4/2031 7:08 AM (9) Records");
                LANMEROControl control = new LANMEROControl();
                Assert.Equal("1/2/2031 3:04 PM (7) Records", Find<TextBox>(control, "txtZipUpdate").Text);
                Assert.Equal("1/3/2031 5:06 AM (8) Records", Find<TextBox>(control, "txtLEIEUpdate").Text);
            }
            finally
            {
                using (RegistryKey parameters = Registry.LocalMachine.OpenSubKey(Parameters, true))
                    parameters.SetValue("ImportUpdate", before);
            }
        }

        [Fact]
        public void TheLogViewListsTheAuditRowsOfTheWholeChosenDayOnly()
        {
            // Rows left by an earlier run are removed by their LV prefix.
            Db.Execute("VA_Audit", "DELETE FROM BenefitAuditLog WHERE ClearingHouseCtlID LIKE 'LV%'");
            // Rows at the first and last second of the day must be listed. The rows one second
            // before and one second after must not be.
            int[] day = { AuditRow("LV0001", "2031-02-03 00:00:00"), AuditRow("LV0002", "2031-02-03 23:59:59") };
            AuditRow("LV0003", "2031-02-02 23:59:59");
            AuditRow("LV0004", "2031-02-04 00:00:00");
            LANMEROControl control = new LANMEROControl();
            // This gives the control a handle, so anything posted back to this thread can be
            // delivered.
            control.CreateControl();
            DataGridView grid = Find<DataGridView>(control, "dataGridView1");
            int boundOn = 0;
            // Records which thread sets DataSource, so the test can check the grid is bound on
            // this UI thread.
            grid.DataSourceChanged += (sender, e) => boundOn = System.Threading.Thread.CurrentThread.ManagedThreadId;

            // Picking noon on the day starts the load, and the time of day must not narrow the
            // range.
            Find<DateTimePicker>(control, "logDatePicker").Value = new DateTime(2031, 2, 3, 12, 0, 0);
            Stopwatch waited = Stopwatch.StartNew();
            // DoEvents pumps posted messages while the test waits up to 30 seconds for DataSource
            // to be set.
            while (grid.DataSource == null && waited.Elapsed.TotalSeconds < 30)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
            Assert.Equal(System.Threading.Thread.CurrentThread.ManagedThreadId, boundOn);

            // Each row is read through its ID, ClearingHouse and Status properties by reflection.
            // The rows are then sorted by clearing house, so the query's order does not matter.
            List<string[]> rows = ((ArrayList)grid.DataSource).Cast<object>().Select(row => new[] { "ID", "ClearingHouse", "Status" }
                .Select(column => (string)row.GetType().GetProperty(column).GetValue(row)).ToArray()).OrderBy(row => row[1]).ToList();
            Assert.Equal(new[] { new[] { day[0].ToString(), "LV0001", "OK" }, new[] { day[1].ToString(), "LV0002", "OK" } }, rows);
            control.Dispose();
        }

        [Fact]
        public void TheInstallerRegistersTheSnapInWhereItsAssemblyIsAlsoOnAWindowsWithoutWow6432Node()
        {
            // Each pass creates one of the two SnapIns keys, then installs and uninstalls. The
            // registration must appear under that key with ApplicationBase set to this assembly's
            // folder.
            foreach (string snapIns in new[] { @"Software\Microsoft\MMC\SnapIns", @"Software\Wow6432Node\Microsoft\MMC\SnapIns" })
            {
                Registry.LocalMachine.CreateSubKey(snapIns).Close();
                // An InstallContext with no log file and no arguments lets Install run when called
                // directly.
                InstallUtilSupport installer = new InstallUtilSupport { Context = new System.Configuration.Install.InstallContext(null, new string[0]) };
                // The same state dictionary passes from Install to Uninstall.
                Hashtable state = new Hashtable();
                installer.Install(state);
                using (RegistryKey registration = Registry.LocalMachine.OpenSubKey(snapIns + @"\FX:{b8ea823b-345c-4573-bf64-a38620568667}"))
                    Assert.Equal(Path.GetDirectoryName(typeof(InstallUtilSupport).Assembly.Location), registration.GetValue("ApplicationBase"));
                installer.Uninstall(state);
                Assert.Null(Registry.LocalMachine.OpenSubKey(snapIns + @"\FX:{b8ea823b-345c-4573-bf64-a38620568667}"));
            }
        }

        [Fact]
        public void TheLEIEImportReplacesTheListWithTheFileAndLeavesItAsItWasWhenARowIsShort()
        {
            // The NPIs already listed are read first, so the file can hold all of them plus one
            // new NPI, and the import must keep every one.
            List<string> kept = new List<string>();
            using (SqlConnection connection = new SqlConnection(Db.ConnectionString("VALEIE")))
            {
                connection.Open();
                using (SqlDataReader reader = new SqlCommand("SELECT NPI FROM LEIELookup", connection).ExecuteReader())
                    while (reader.Read())
                        kept.Add(reader.GetString(0));
            }
            string file = Path.Combine(ServiceFixture.Folder, "leie.csv");
            LANMEROControl control = new LANMEROControl();
            Find<TextBox>(control, "LEIEFileName").Text = file;
            try
            {
                // The file is a header plus one row per NPI. Each row has 18 fields, with the NPI
                // quoted in the ninth, matching the header.
                File.WriteAllLines(file, new[] { "LASTNAME,FIRSTNAME,MIDNAME,BUSNAME,GENERAL,SPECIALTY,UPIN,X,NPI,DOB,ADDRESS,CITY,STATE,ZIP,EXCLTYPE,EXCLDATE,REINDATE,WAIVERDATE" }
                    .Concat(kept.Concat(new[] { "1999999984" }).Select(npi => "DOE,JOHN,,,,,,,\"" + npi + "\",,,,,,,,,")));
                // button7 imports the file named in LEIEFileName.
                Click(control, "button7");
                // Active rows are those whose Retired is NULL, and there must be exactly as many
                // as the file has rows.
                Assert.Equal(kept.Count + 1L, Db.Scalar("VALEIE", "SELECT COUNT(*) FROM LEIELookup WHERE Retired IS NULL"));
                Assert.Equal(1L, Db.Scalar("VALEIE", "SELECT COUNT(*) FROM LEIELookup WHERE NPI = @p0", "1999999984"));
                Assert.EndsWith(" (" + (kept.Count + 1) + ") Records", Find<TextBox>(control, "txtLEIEUpdate").Text);
                // ImportUpdate is rewritten with only its Zip and LEIE parts, built from the two
                // boxes.
                Assert.Equal("Zip=" + Find<TextBox>(control, "txtZipUpdate").Text + ";LEIE=" + Find<TextBox>(control, "txtLEIEUpdate").Text, Setting("ImportUpdate"));

                // The last row has 9 fields instead of 18, so the whole import must be abandoned.
                // The active count stays the same, and 1999999992 is not added even though its
                // first row is complete.
                File.WriteAllLines(file, new[] { "header", "DOE,JOHN,,,,,,,1999999992,,,,,,,,,", "DOE,JOHN,,,,,,,1999999992" });
                Click(control, "button7");
                Assert.Equal(kept.Count + 1L, Db.Scalar("VALEIE", "SELECT COUNT(*) FROM LEIELookup WHERE Retired IS NULL"));
                Assert.Equal(0L, Db.Scalar("VALEIE", "SELECT COUNT(*) FROM LEIELookup WHERE NPI = @p0", "1999999992"));
            }
            finally
            {
                // Both test NPIs are removed whatever the outcome; the NPIs read at the start were
                // in the file and stay.
                Db.Execute("VALEIE", "DELETE FROM LEIELookup WHERE NPI IN (@p0, @p1)", "1999999984", "1999999992");
            }
        }

        [Fact]
        public void TheReportWritesTheAuditRowsOfTheWholeDateRangeAsCsvLines()
        {
            Db.Execute("VA_Audit", "DELETE FROM BenefitAuditLog WHERE ClearingHouseCtlID LIKE 'RP%'");
            // The start of the first day and the last second of the second day are in range.
            // RP0003, at the start of the third day, is not.
            int first = AuditRow("RP0001", "2031-03-01 00:00:00");
            int last = AuditRow("RP0002", "2031-03-02 23:59:59");
            AuditRow("RP0003", "2031-03-03 00:00:00");
            string file = Path.Combine(ServiceFixture.Folder, "report.csv");
            LANMEROControl control = new LANMEROControl();
            // Both pickers are set to noon, yet the range must cover both whole days.
            Find<DateTimePicker>(control, "dateTimePicker1").Value = new DateTime(2031, 3, 1, 12, 0, 0);
            Find<DateTimePicker>(control, "dateTimePicker2").Value = new DateTime(2031, 3, 2, 12, 0, 0);
            Find<TextBox>(control, "LANMEROReportName").Text = file;
            Click(control, "button9");

            // The expected text is an empty line, the header, one line per row and another empty
            // line, each ended by CRLF. Splitting it gives an empty first element and two empty
            // last ones.
            string[] lines = File.ReadAllText(file).Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.Equal(new[] { "", "LANMERO ID,Transaction Number,Request Time,Transaction Time,EB Return Value,MVI Time,MVI Status,ES Time,ES Status,ErrorID,ErrorMsg,270Errors" }, lines.Take(2));
            // The request time is built by the same DateTime-to-string conversion, in the current
            // culture. The rows are sorted as text because their order is not fixed.
            Assert.Equal(new[] {
                    first + ",TRN-RP0001," + new DateTime(2031, 3, 1) + ",2,1,1,MVI OK,1,ES OK,0,none,0",
                    last + ",TRN-RP0002," + new DateTime(2031, 3, 2, 23, 59, 59) + ",2,1,1,MVI OK,1,ES OK,0,none,0" },
                lines.Skip(2).Take(2).OrderBy(line => line));
            Assert.Equal(new[] { "", "" }, lines.Skip(4));
        }
    }
}
