/*
 * Runs a settings and monitoring panel for a Windows service. Two endless polling loops marshal
 * each pass onto the UI thread with Invoke: one refreshes the service controller and sets the
 * status label and the start, stop and restart buttons, and the other turns CPU and memory samples
 * into progress-bar values with centred text. The save and load handlers move the panel's values
 * to and from the service's registry Parameters key, passing most of them through Crypto.AES and
 * falling back to plain text when that throws. A worker thread loads one day of audit-log rows
 * into the grid, and SelectRow fetches one row's payloads and renders them as HTML through the
 * ANSI parser. BackButton reverses SelectRow's view switch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Threading;
using System.Data.SqlClient;
using System.Collections;
using System.Linq;
using Microsoft.ManagementConsole;
using Microsoft.Win32;
using System.IO;
using Microsoft.VisualBasic;


namespace FenvoMexSettings
{
    public partial class LANMEROControl : UserControl, IFormViewControl
    {
        /// <summary>
        /// Turns the cached sc.Status into a label and button states. For example, Running gives
        /// start off and stop on, every pending state turns both off, and Paused or an unknown
        /// status turns both on. The method does not refresh sc itself, so the caller must call
        /// sc.Refresh first, as updateControl does.
        /// </summary>
        private void updateControlStatus()
        {
            switch(sc.Status)
            {
                case ServiceControllerStatus.Running:
                    statusLabel.Text = "LANMERO Service is Running";                    
                    startButton.Enabled = false;
                    stopButton.Enabled = true;
                    break;
                case ServiceControllerStatus.Stopped:
                    statusLabel.Text = "LANMERO Service is Stopped";
                    startButton.Enabled = true;
                    stopButton.Enabled = false;
                    break;
                case ServiceControllerStatus.Paused:
                    statusLabel.Text = "LANMERO Service is Paused";
                    startButton.Enabled = true;
                    stopButton.Enabled = true;
                    break;
                case ServiceControllerStatus.StopPending:
                    statusLabel.Text = "LANMERO Service is pending stop";
                    startButton.Enabled = false;
                    stopButton.Enabled = false;
                    break;
                case ServiceControllerStatus.StartPending:
                    statusLabel.Text = "LANMERO Service is pending start";
                    startButton.Enabled = false;
                    stopButton.Enabled = false;
                    break;
                case ServiceControllerStatus.ContinuePending:
                    statusLabel.Text = "LANMERO Service is pending continue";
                    startButton.Enabled = false;
                    stopButton.Enabled = false;
                    break;
                default:
                    statusLabel.Text = "LANMERO Service status unknown";
                    startButton.Enabled = true;
                    stopButton.Enabled = true;
                    break;                
            }
            // Restart is disabled whatever the status, because no case above sets it.
            restartButton.Enabled = false;
            // This comes after the switch, so when buttonsEnabled is false it overrides whatever
            // the status case chose and all three buttons end up disabled.
            if (!buttonsEnabled)
            {
                startButton.Enabled = false;
                stopButton.Enabled = false;
                restartButton.Enabled = false;
            }
            // Repaints the group right away, so the new label and button states show without
            // waiting for the next paint message.
            controlGroup.Refresh();
        }

        /// <summary>
        /// Loops forever at about ten passes a second. Invoke blocks until updateControl has run on
        /// the UI thread. Any exception from that pass is swallowed, including Invoke's own
        /// InvalidOperationException when the control has no window handle, so the loop keeps
        /// going.
        /// </summary>
        private void updateControlLoop()
        {
            // Starts as null, so the first comparison in updateControl differs from any real
            // status and the controls are filled on the first pass.
            ServiceControllerStatus? prevStatus = null;
            while (true)
            {
                try
                {
                    Invoke(new SCCCallback(updateControl), prevStatus);
                }
                catch { }

                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Called through Invoke, so it runs on the UI thread and may touch the labels and buttons.
        /// It rebuilds them only when the refreshed status differs from the value passed in.
        /// </summary>
        private void updateControl(ServiceControllerStatus? prevStatus)
        {
            // ServiceController caches Status. Without Refresh the status would stay at whatever
            // it was when the controller was last refreshed.
            sc.Refresh();
            if (sc.Status != prevStatus)
            {
                // A failure while setting the controls is swallowed here, so the status is still
                // recorded below and the loop is not interrupted.
                try
                {
                    updateControlStatus();
                }
                catch { }
                prevStatus = sc.Status;
            }
        }

        /// <summary>
        /// Same pattern as updateControlLoop: every 100 ms, updatePerformance runs on the UI
        /// thread, and any exception, including an out-of-range progress-bar value, is dropped.
        /// </summary>
        private void updatePerformanceLoop()
        {
            while (true)
            {
                try
                {
                    Invoke(new VoidCallback(updatePerformance));
                }
                catch { }

                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Shows used amounts rather than free ones: each memory bar's value is its Maximum minus
        /// the available amount in MB. For example, a Maximum of 8192 with 3000 MB available gives
        /// a value of 5192 and the text "5192/8192 MB". If the result falls outside the bar's
        /// range, the ProgressBar setter throws and the rest of this pass is skipped.
        /// </summary>
        private void updatePerformance()
        {            
            // Dividing by 1024*1024 turns a byte count into whole MB, rounding down.
            physicalMemUsage.Value = physicalMemUsage.Maximum - (int)(ci.AvailablePhysicalMemory / (1024 * 1024));
            virtualMemUsage.Value = virtualMemUsage.Maximum - (int)(ci.AvailableVirtualMemory / (1024 * 1024));

            // Keeps a fixed-length rolling window by dropping the oldest sample and appending the
            // newest, so the list must already hold at least one entry or RemoveAt(0) throws. The
            // first NextValue of a PerformanceCounter returns 0, so the first sample is 0.
            cpuSamples.RemoveAt(0);
            cpuSamples.Add(cpuCounter.NextValue());
            // The bar shows the window's mean, truncated to an int by Average.
            cpuUsage.Value = Average(cpuSamples);

            // Uses the bar's own Maximum as the scale. For example, a value of 37 gives 37% with a
            // Maximum of 100, but 18% with a Maximum of 200 (37/200 = 0.185, truncated).
            int cpuPercent = (int)(((double)cpuUsage.Value / cpuUsage.Maximum) * 100);

            // A new font is built on each pass and disposed after the three texts are drawn.
            Font textFont = new Font("Arial", 10, FontStyle.Regular);
            String CPUUsage = cpuPercent + "%";
            String PhysicalMemUsage = String.Format("{0}/{1} MB", physicalMemUsage.Value, physicalMemUsage.Maximum);
            String VirtualMemUsage = String.Format("{0}/{1} MB", virtualMemUsage.Value, virtualMemUsage.Maximum);

            // The text is drawn only after all three values are set, because SetProgressBarText
            // repaints the bar first and drawing earlier would be wiped.
            SetProgressBarText(cpuUsage, Color.White, textFont, CPUUsage);
            SetProgressBarText(physicalMemUsage, Color.White, textFont, PhysicalMemUsage);
            SetProgressBarText(virtualMemUsage, Color.White, textFont, VirtualMemUsage);
            textFont.Dispose();
        }

        /// <summary>
        /// Target.Refresh repaints the bar synchronously so the new text is not drawn over the old
        /// one. The text is drawn through CreateGraphics and is not kept, so the next repaint
        /// erases it until the following pass redraws it. The position centres the measured text.
        /// For example, a 200-pixel-wide bar and 60-pixel-wide text give x = 100 - 30 = 70, and an
        /// odd width such as 201 still halves to 100 by integer division. Any drawing error is
        /// swallowed.
        /// </summary>
        private void SetProgressBarText(ProgressBar Target, Color TextColor, Font TextFont, string Text)
        {
            try
            {
                Target.Refresh();
                using (Graphics G = Target.CreateGraphics())
                using (SolidBrush TextBrush = new SolidBrush(TextColor))
                {
                    G.DrawString(Text,
                    TextFont,
                    TextBrush,
                    new PointF((Target.Width / 2) - (G.MeasureString(Text, TextFont).Width / 2.0F),
                    (Target.Height / 2) - (G.MeasureString(Text, TextFont).Height / 2.0F)));
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the mean of the samples truncated toward zero. For example, {10, 20, 35} sums to
        /// 65, and 65 / 3 = 21.67 becomes 21. An empty list returns 0 instead of dividing by zero.
        /// </summary>
        private int Average(List<float> cpuSamples)
        {
            float sum = 0;
            int n = 0;
            foreach (float sample in cpuSamples)
            {
                n++;
                sum += sample;
            }
            if (n == 0)
                return 0;
            else
                return (int)(sum / n);
        }

        /// <summary>
        /// Writes each value with its own SetValue call, so values are stored one at a time. If a
        /// later call throws, the values already written stay in the registry even though the outer
        /// message says the settings were not saved.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            try
            {

                // The path is HKLM\System\CurrentControlSet\Services\FenvoMex\Parameters. Only
                // FenvoMex and Parameters are opened writable, and writing under HKLM needs
                // administrative rights. If any key is missing, OpenSubKey returns null, the next
                // call throws, and the outer catch reports that settings were not saved.
                RegistryKey system = Registry.LocalMachine.OpenSubKey("System");
                RegistryKey currentControlSet = system.OpenSubKey("CurrentControlSet");
                RegistryKey services = currentControlSet.OpenSubKey("Services");
                RegistryKey key = services.OpenSubKey("FenvoMex", true);
                RegistryKey parameters = key.OpenSubKey("Parameters", true);

                try
                {
                    // Stores one of two fixed option strings. ReadRegistry sets the checkbox back
                    // only by looking for "TRACE=NO".
                    if (cbEnableDebug.Checked)
                        parameters.SetValue("SSLNameVC", "TRACE=YES;PAYLOAD=NO;WEBSERVICE=YES;PRECHECK=YES");
                    else
                        parameters.SetValue("SSLNameVC", "TRACE=NO;PAYLOAD=NO;WEBSERVICE=NO;PRECHECK=YES");
                }
                catch (Exception exc)
                {
                    // The relative file name resolves against the process's current directory. The
                    // error is appended there and saving continues with the ports.
                    using (StreamWriter sw = new StreamWriter("SnapIn.txt", true))
                    {
                        sw.WriteLine(exc.Message.ToString());
                    }
                }
                

                // If Encrypt throws, the plain text is stored instead. ReadRegistry mirrors this
                // by using the raw value whenever Decrypt throws, so either form loads back.
                try { parameters.SetValue("LANMEROPort", Crypto.AES.Encrypt(servicePort.Text)); }
                catch { parameters.SetValue("LANMEROPort", servicePort.Text); }

                try { parameters.SetValue("CtlPort", Crypto.AES.Encrypt(controlPort.Text)); }
                catch { parameters.SetValue("CtlPort", controlPort.Text); }
                
                // One server, user and password from the shared fields are written for the Zip,
                // LEIE, ANSI and Log databases; only the database names differ. The passwords are
                // written encrypted, as the Aat password below.
                parameters.SetValue("ZipServer", DBServerName.Text);
                parameters.SetValue("ZipDatabase", zipDb.Text);
                parameters.SetValue("ZipUser", DBUser.Text);
                parameters.SetValue("ZipPassword", Crypto.AES.Encrypt(DBPassword.Text));

                parameters.SetValue("LEIEServer", DBServerName.Text);
                parameters.SetValue("LEIEDatabase", leieDB.Text);
                parameters.SetValue("LEIEUser", DBUser.Text);
                parameters.SetValue("LEIEPassword", Crypto.AES.Encrypt(DBPassword.Text));

                parameters.SetValue("ANSIServer", DBServerName.Text);
                parameters.SetValue("ANSIDatabase", ansiDb.Text);
                parameters.SetValue("ANSIUser", DBUser.Text);
                parameters.SetValue("ANSIPassword", Crypto.AES.Encrypt(DBPassword.Text));

                parameters.SetValue("LogServer", DBServerName.Text);
                parameters.SetValue("LogDatabase", logDb.Text);
                parameters.SetValue("LogUser", DBUser.Text);
                parameters.SetValue("LogPassword", Crypto.AES.Encrypt(DBPassword.Text));

                // The STC values come from their own boxes, not from the shared server and user
                // fields, and only the password is encrypted.
                parameters.SetValue("STCServer", STCServer.Text);
                parameters.SetValue("STCDatabase", STCDatabase.Text);
                parameters.SetValue("STCUser", STCUser.Text);
                parameters.SetValue("STCPassword", Crypto.AES.Encrypt(STCPassword.Text));

                // The web service and certificate values follow the same pattern: encrypted when
                // possible, plain otherwise.
                try { parameters.SetValue("MVIURL", Crypto.AES.Encrypt(mviURL.Text)); }
                catch { parameters.SetValue("MVIURL", mviURL.Text); }
                try { parameters.SetValue("MVIPKI", Crypto.AES.Encrypt(pkiCert.Text)); }
                catch { parameters.SetValue("MVIPKI", pkiCert.Text); }
                try { parameters.SetValue("ESURL", Crypto.AES.Encrypt(esURL.Text)); }
                catch { parameters.SetValue("ESURL", esURL.Text); }
                try { parameters.SetValue("ESUN", Crypto.AES.Encrypt(esSA.Text)); }
                catch { parameters.SetValue("ESUN", esSA.Text); }
                try { parameters.SetValue("ESPW", Crypto.AES.Encrypt(esPW.Text)); }
                catch { parameters.SetValue("ESPW", esPW.Text); }
                try { parameters.SetValue("ESPW", Crypto.AES.Encrypt(esPW.Text)); }
                catch { parameters.SetValue("ESPW", esPW.Text); }

                try { parameters.SetValue("SSLName", Crypto.AES.Encrypt(sslCertName.Text)); }
                catch { parameters.SetValue("SSLName", sslCertName.Text); }
                try { parameters.SetValue("IPWL", Crypto.AES.Encrypt(whiteIP.Text)); }
                catch { parameters.SetValue("IPWL", whiteIP.Text); }

                // bool.ToString stores "True" or "False", which Boolean.TryParse in ReadRegistry
                // reads back.
                parameters.SetValue("EnableLogging", chkEnableLogging.Checked.ToString());
                parameters.SetValue("LogZeroLength", chkLogZeroLength.Checked.ToString());
                // The directory is stored as plain text and read back without Decrypt.
                parameters.SetValue("LoggingDirectory", txtLoggingDirectory.Text);
                
                // These six values are encrypted with no plain-text fallback. If Encrypt throws
                // here, the outer catch shows the failure, while everything above has already been
                // written.
                parameters.SetValue("AatServer", Crypto.AES.Encrypt(txtAatServer.Text));
                parameters.SetValue("AatDatabase", Crypto.AES.Encrypt(txtAatDatabase.Text));
                parameters.SetValue("AatDatabaseUsername", Crypto.AES.Encrypt(txtAatDatabaseUsername.Text));
                parameters.SetValue("AatDatabasePassword", Crypto.AES.Encrypt(txtAatDatabasePassword.Text));
                parameters.SetValue("CdwServer", Crypto.AES.Encrypt(txtCdwServer.Text));
                parameters.SetValue("CdwDatabase", Crypto.AES.Encrypt(txtCdwDatabase.Text));

                // sc.Status is whatever the polling loop last refreshed. Any state other than
                // Stopped, including pending states, adds the restart advice.
                if (sc.Status != ServiceControllerStatus.Stopped)
                    MessageBox.Show("Settings saved.  Please restart the LANMERO Service for new settings to take effect.");
                else
                    MessageBox.Show("Settings saved.");
            }
            catch (Exception exception)
            {
                // exception.ToString includes the type and stack trace, not just the message.
                MessageBox.Show("Settings could not be saved - " + exception.ToString());
            }
        }

        /// <summary>
        /// Opens the keys read-only and fills the panel. For each value it tries Decrypt first and
        /// uses the raw text if that throws. A missing key or value makes OpenSubKey or GetValue
        /// return null, so ToString throws even inside the fallback catch, and the exception leaves
        /// this method. It also reads the import-folder and ImportUpdate values, which
        /// saveButton_Click does not write.
        /// </summary>
        private void ReadRegistry()
        {
            RegistryKey system = Registry.LocalMachine.OpenSubKey("System");
            RegistryKey currentControlSet = system.OpenSubKey("CurrentControlSet");
            RegistryKey services = currentControlSet.OpenSubKey("Services");
            RegistryKey key = services.OpenSubKey("FenvoMex");
            RegistryKey parameters = key.OpenSubKey("Parameters");
            // The folder strings start empty, so a value that is empty after reading leaves the
            // watch-folder boxes as they were.
            string strZipWatchFolder = string.Empty;
            string strLEIEWatchFolder = string.Empty;
            string strNPIWatchFolder = string.Empty;
            string loglevel = string.Empty;

            try { controlPort.Text = Crypto.AES.Decrypt(parameters.GetValue("CtlPort").ToString()); }
            catch { controlPort.Text = parameters.GetValue("CtlPort").ToString(); }


            try { servicePort.Text = Crypto.AES.Decrypt(parameters.GetValue("LANMEROPort").ToString()); }
            catch { servicePort.Text = parameters.GetValue("LANMEROPort").ToString(); }

            // The shared server name is copied into the Zip and LEIE server boxes as well.
            try { DBServerName.Text = Crypto.AES.Decrypt(parameters.GetValue("ZipServer").ToString()); ZServer.Text = DBServerName.Text; LEIEServer.Text = DBServerName.Text; }
            catch { DBServerName.Text = parameters.GetValue("ZipServer").ToString(); ZServer.Text = DBServerName.Text; LEIEServer.Text = DBServerName.Text; }

            // The LEIE database boxes are set to the fixed text "VALEIE" whatever LEIEDatabase
            // holds in the registry.
            try { zipDb.Text = Crypto.AES.Decrypt(parameters.GetValue("ZipDatabase").ToString()); ZDatabase.Text = zipDb.Text; LEIEDatabase.Text = "VALEIE"; leieDB.Text = "VALEIE"; }
            catch { zipDb.Text = parameters.GetValue("ZipDatabase").ToString(); ZDatabase.Text = zipDb.Text; LEIEDatabase.Text = "VALEIE"; leieDB.Text = "VALEIE"; }

            // The shared user name is copied into the Zip and LEIE user boxes in the same way.
            try { DBUser.Text = Crypto.AES.Decrypt(parameters.GetValue("ZipUser").ToString()); ZUser.Text = DBUser.Text; LEIEUser.Text = DBUser.Text; }
            catch { DBUser.Text = parameters.GetValue("ZipUser").ToString(); ZUser.Text = DBUser.Text; LEIEUser.Text = DBUser.Text; }

            try { ansiDb.Text = Crypto.AES.Decrypt(parameters.GetValue("ANSIDatabase").ToString()); }
            catch { ansiDb.Text = parameters.GetValue("ANSIDatabase").ToString(); }

            try { logDb.Text = Crypto.AES.Decrypt(parameters.GetValue("LogDatabase").ToString()); }
            catch { logDb.Text = parameters.GetValue("LogDatabase").ToString(); }

            try { STCServer.Text = Crypto.AES.Decrypt(parameters.GetValue("STCServer").ToString()); }
            catch { STCServer.Text = parameters.GetValue("STCServer").ToString(); }
            try { STCDatabase.Text = Crypto.AES.Decrypt(parameters.GetValue("STCDatabase").ToString()); }
            catch { STCDatabase.Text = parameters.GetValue("STCDatabase").ToString(); }
            try { STCUser.Text = Crypto.AES.Decrypt(parameters.GetValue("STCUser").ToString()); }
            catch { STCUser.Text = parameters.GetValue("STCUser").ToString(); }
            try { STCPassword.Text = Crypto.AES.Decrypt(parameters.GetValue("STCPassword").ToString()); }
            catch { STCPassword.Text = parameters.GetValue("STCPassword").ToString(); }

            // ZipPassword also fills the Zip and LEIE password boxes.
            try { DBPassword.Text = Crypto.AES.Decrypt(parameters.GetValue("ZipPassword").ToString()); ZPw.Text = DBPassword.Text; LEIEPw.Text = DBPassword.Text; }
            catch { DBPassword.Text = parameters.GetValue("ZipPassword").ToString(); ZPw.Text = DBPassword.Text; LEIEPw.Text = DBPassword.Text; }

            // The value has the form "folder;extension". For example, "C:\in;*.zip" sets the
            // folder to "C:\in" and the extension to "*.zip". A value without ';' sets only the
            // folder. A value with three or more parts sets only the folder from the first part
            // and leaves the extension box untouched.
            try { strZipWatchFolder = Crypto.AES.Decrypt(parameters.GetValue("ZipImportFolder").ToString()); }
            catch { strZipWatchFolder = parameters.GetValue("ZipImportFolder").ToString(); }
            if (strZipWatchFolder.Length > 0)
            {
                string[] strSplit = strZipWatchFolder.Split(';');
                ZipCodeWatchFolder.Text = strSplit[0];
                if (strSplit.Count() == 2)
                    ZipCodeExt.Text = strSplit[1];
            }

            // The LEIE import folder uses the same "folder;extension" split as the Zip folder
            // above.
            try { strLEIEWatchFolder = Crypto.AES.Decrypt(parameters.GetValue("LEIEImportFolder").ToString()); }
            catch { strLEIEWatchFolder = parameters.GetValue("LEIEImportFolder").ToString(); }
            if (strLEIEWatchFolder.Length > 0)
            {
                string[] strSplit = strLEIEWatchFolder.Split(';');
                LEIEWatchFolder.Text = strSplit[0];
                if (strSplit.Count() == 2)
                    LEIEExt.Text = strSplit[1];
            }

            // The NPI import folder uses the same "folder;extension" split.
            try { strNPIWatchFolder = Crypto.AES.Decrypt(parameters.GetValue("NPIImportFolder").ToString()); }
            catch { strNPIWatchFolder = parameters.GetValue("NPIImportFolder").ToString(); }
            if (strNPIWatchFolder.Length > 0)
            {
                string[] strSplit = strNPIWatchFolder.Split(';');
                NPIWatchFolder.Text = strSplit[0];
                if (strSplit.Count() == 2)
                    NPIExt.Text = strSplit[1];
            }

            try { loglevel = Crypto.AES.Decrypt(parameters.GetValue("SSLNameVC").ToString()); }
            catch { loglevel = parameters.GetValue("SSLNameVC").ToString(); }

            // Only the text "TRACE=NO" clears the box. Both strings that saveButton_Click writes
            // round-trip correctly, and any other value, including an empty one, leaves debug
            // checked.
            cbEnableDebug.Checked = loglevel.Contains("TRACE=NO") ? false : true;
            
            try { mviURL.Text = Crypto.AES.Decrypt(parameters.GetValue("MVIURL").ToString()); }
            catch { mviURL.Text = parameters.GetValue("MVIURL").ToString(); }
            try { pkiCert.Text = Crypto.AES.Decrypt(parameters.GetValue("MVIPKI").ToString()); }
            catch { pkiCert.Text = parameters.GetValue("MVIPKI").ToString(); }
            try { esURL.Text = Crypto.AES.Decrypt(parameters.GetValue("ESURL").ToString()); }
            catch { esURL.Text = parameters.GetValue("ESURL").ToString(); }
            try { esSA.Text = Crypto.AES.Decrypt(parameters.GetValue("ESUN").ToString()); }
            catch { esSA.Text = parameters.GetValue("ESUN").ToString(); }
            try { esPW.Text = Crypto.AES.Decrypt(parameters.GetValue("ESPW").ToString()); }
            catch { esPW.Text = parameters.GetValue("ESPW").ToString(); }

            try { sslCertName.Text = Crypto.AES.Decrypt(parameters.GetValue("SSLName").ToString()); }
            catch { sslCertName.Text = parameters.GetValue("SSLName").ToString(); }
            try { whiteIP.Text = Crypto.AES.Decrypt(parameters.GetValue("IPWL").ToString()); }
            catch { whiteIP.Text = parameters.GetValue("IPWL").ToString(); }

            bool logging;            
            // Text that is not "True" or "False" (case-insensitive) leaves the box unchecked.
            if (Boolean.TryParse(parameters.GetValue("EnableLogging").ToString(), out logging))
                chkEnableLogging.Checked = logging;
            else
                chkEnableLogging.Checked = false;

            if (Boolean.TryParse(parameters.GetValue("LogZeroLength").ToString(), out logging))
                chkLogZeroLength.Checked = logging;
            else
                chkLogZeroLength.Checked = false;

            txtLoggingDirectory.Text = parameters.GetValue("LoggingDirectory").ToString();
            
            // The Aat and Cdw values are always written encrypted, but reading still falls back to
            // the raw text for values stored in plain form.
            try
            {
                txtAatServer.Text = Crypto.AES.Decrypt(parameters.GetValue("AatServer").ToString());
            }
            catch (Exception)
            {
                txtAatServer.Text = parameters.GetValue("AatServer").ToString();
            }

            try
            {
                txtAatDatabase.Text = Crypto.AES.Decrypt(parameters.GetValue("AatDatabase").ToString());
            }
            catch (Exception)
            {
                txtAatDatabase.Text = parameters.GetValue("AatDatabase").ToString();
            }

            try
            {
                txtAatDatabaseUsername.Text = Crypto.AES.Decrypt(parameters.GetValue("AatDatabaseUsername").ToString());
            }
            catch (Exception)
            {
                txtAatDatabaseUsername.Text = parameters.GetValue("AatDatabaseUsername").ToString();
            }

            try
            {
                txtAatDatabasePassword.Text = Crypto.AES.Decrypt(parameters.GetValue("AatDatabasePassword").ToString());
            }
            catch (Exception)
            {
                txtAatDatabasePassword.Text = parameters.GetValue("AatDatabasePassword").ToString();
            }

            try
            {
                txtCdwServer.Text = Crypto.AES.Decrypt(parameters.GetValue("CdwServer").ToString());
            }
            catch (Exception)
            {
                txtCdwServer.Text = parameters.GetValue("CdwServer").ToString();
            }

            try
            {
                txtCdwDatabase.Text = Crypto.AES.Decrypt(parameters.GetValue("CdwDatabase").ToString());
            }
            catch (Exception)
            {
                txtCdwDatabase.Text = parameters.GetValue("CdwDatabase").ToString();
            }

            // The expected form is "Zip=<value>;LEIE=<value>", which the service follows with
            // ";NPI=<value>". Fewer than two ';' parts leave both update boxes untouched, and each
            // part is used only if it has its prefix.
            string strImportUpdate = parameters.GetValue("ImportUpdate").ToString();

            string[] strSplitImportUpdate = strImportUpdate.Split(';');
            if (strSplitImportUpdate.Count() >= 2)
            {
                // Replace removes every "Zip=" in the part. For example, "Zip=Daily;LEIE=Weekly"
                // gives "Daily" and "Weekly".
                if (strSplitImportUpdate[0].Contains("Zip="))
                    txtZipUpdate.Text = strSplitImportUpdate[0].Replace("Zip=", "");
                if (strSplitImportUpdate[1].Contains("LEIE="))
                    txtLEIEUpdate.Text = strSplitImportUpdate[1].Replace("LEIE=", "");
            }
        }

        /// <summary>
        /// Each date change starts a new thread that is never joined. If the date changes again
        /// before a query finishes, the threads run side by side and the grid shows whichever one
        /// binds last. These are foreground threads, so a running query keeps the process alive
        /// until it ends.
        /// </summary>
        private void logDatePicker_ValueChanged(object sender, EventArgs e)
        {
            Thread dtThread = new Thread(new ThreadStart(DateChanged));
            dtThread.Start();
        }

        /// <summary>
        /// Connects with SQL Server authentication using the shared server, user and password boxes
        /// and the log database name. It reads every audit row for the picked day, copies columns
        /// by ordinal into LogRow objects, and binds the list to the grid on the UI thread. Any
        /// failure is appended to SnapIn.txt, and the finally block closes the connection on every
        /// path.
        /// </summary>
        private void DateChanged()
        {
            SqlConnection sqlCon = null;
            try
            {                
                SqlConnectionStringBuilder bldr = new SqlConnectionStringBuilder();
                // With PersistSecurityInfo off, the password is not returned by ConnectionString
                // once the connection is open. With IntegratedSecurity off, the user ID and
                // password below are what authenticate.
                bldr.PersistSecurityInfo = false;
                bldr.IntegratedSecurity = false;
                // A date change runs this on a worker thread: the boxes are read, and the grid is
                // set below, on the thread that owns them.
                Invoke(new VoidCallback(() =>
                {
                    bldr.DataSource = DBServerName.Text;
                    bldr.InitialCatalog = logDb.Text;
                    bldr.UserID = DBUser.Text;
                    bldr.Password = DBPassword.Text;
                }));
                
                sqlCon = new SqlConnection(bldr.ConnectionString);
                sqlCon.Open();
                SqlCommand sqlGet;
                // Both bounds are query parameters, so the date text is never spliced into the
                // SQL.
                sqlGet = new SqlCommand("SELECT * FROM BenefitAuditLog WHERE RequestTime >= @Min AND RequestTime <= @Max", sqlCon);
                sqlGet.CommandType = CommandType.Text;
                // The bounds are passed as strings, "yyyy-MM-dd 0:00" and "yyyy-MM-dd 23:59:59",
                // which AddWithValue sends as nvarchar for SQL Server to convert when comparing
                // with RequestTime. A time with a fraction after 23:59:59 is above @Max.
                sqlGet.Parameters.AddWithValue("@Min", logDatePicker.Value.ToString("yyyy-MM-dd") + " 0:00");
                sqlGet.Parameters.AddWithValue("@Max", logDatePicker.Value.ToString("yyyy-MM-dd") + " 23:59:59");
                SqlDataReader reader = sqlGet.ExecuteReader();
                ArrayList outList = new ArrayList();
                while (reader.Read())
                {
                    // Each column is read in its own try, so a NULL or a type mismatch, such as
                    // GetString on DBNull, leaves that property at its default and the row is
                    // still added. Columns are read by fixed ordinal: 13, 14 and 18 are skipped
                    // and IP comes from 15, so reordering the table's columns shifts every field
                    // after the change.
                    LogRow log = new LogRow();
                    try 
                    {
                        log.ID = reader.GetInt32(0).ToString();
                    }
                    catch (Exception) { }
                    
                    try
                    {
                        log.ClearingHouse = reader.GetString(1);
                    }
                    catch (Exception) { }

                    try
                    {
                        log.RequestTime = reader.GetDateTime(2).ToString();
                    }
                    catch (Exception) { }

                    try
                    {
                        log.RequestQualifier = reader.GetString(3);
                    }
                    catch (Exception) { }

                    try
                    {
                        log.ResponseTime = reader.GetDateTime(4).ToString();
                    }
                    catch (Exception) { }

                    try
                    {
                        log.ResponseQualifier = reader.GetString(5);
                    }
                    catch (Exception) { }

                    try
                    {
                        log.Status = reader.GetString(6);
                    }
                    catch (Exception) { }

                    try
                    {
                        // GetValue returns DBNull for a NULL, and its ToString is empty, so these
                        // fields become "" rather than failing.
                        log.EBReturn = reader.GetValue(7).ToString();
                    }
                    catch (Exception) { }

                    try
                    {
                        log.ErrorID = reader.GetInt32(8).ToString();
                    }
                    catch (Exception) { }
                    
                    try
                    {
                        log.ErrorMessage = reader.GetString(9);
                    }
                    catch (Exception) { }
               
                    try
                    {
                        log.EXETime = reader.GetValue(10).ToString();                      
                    }
                    catch (Exception) { }

                    try
                    {
                        log.ASC270Errors = reader.GetValue(11).ToString();
                    }
                    catch (Exception) { }

                    try
                    {
                        log.TRNID = reader.GetValue(12).ToString();
                    }
                    catch (Exception) { }

                    try
                    {
                        log.MVITime = reader.GetValue(16).ToString();
                    }
                    catch (Exception) { }

                    try
                    {
                        log.MVIStatus = reader.GetValue(17).ToString();
                    }
                    catch (Exception) { }

                    try
                    {
                        log.ESRTime = reader.GetValue(19).ToString();
                    }
                    catch (Exception) { }

                    try
                    {
                        log.ESRStatus = reader.GetValue(20).ToString();
                    }
                    catch (Exception) { }

                    try
                    {
                        log.IP = reader.GetString(15);
                    }
                    catch (Exception) { }

                    try
                    {
                        outList.Add(log);
                    }
                    catch
                    {

                    }
                }
                // The list is bound once, after all rows are read. Setting DataSource replaces
                // whatever the grid showed before, and an empty day shows an empty grid.
                Invoke(new VoidCallback(() => dataGridView1.DataSource = outList));

                // The reader and command are released before the connection. The finally block
                // calls Close again, which does nothing on an already closed connection.
                reader.Close();
                reader.Dispose();
                sqlGet.Dispose();
                sqlCon.Close();
                
            }
            catch (Exception a)
            {
                // Uses the same relative SnapIn.txt as saveButton_Click, appending only the
                // message.
                using (StreamWriter sw = new StreamWriter("SnapIn.txt", true))
                {
                    sw.WriteLine(a.Message.ToString());
                }
            }
            finally
            {
                if (sqlCon != null)
                    sqlCon.Close();
            }
        }

        /// <summary>
        /// Runs on the UI thread, through Invoke from the select button or a double-click, and does
        /// nothing without a selected row. It fills the detail labels from the bound LogRow, then
        /// reads that row's payloads from the log database. It parses both payloads with the ANSI
        /// database's parser and swaps the grid for the two browsers. Any exception is appended to
        /// SnapIn.txt with the prefix "DBERR:", and the view is left as it was.
        /// </summary>
        private void SelectRow()
        {
            try
            {
                if (dataGridView1.SelectedRows.Count > 0)
                {                    
                    String inbound = "";
                    String outbound = "";

                    LogRow log = null;
                    try
                    {
                        log = (LogRow)dataGridView1.SelectedRows[0].DataBoundItem;
                    }
                    catch { }


                    lblClearingHouse.Text = "Clearing House: " + log.ClearingHouse;
                    lblClearingHouse.Visible = true;
                    lblRequestTime.Text = "Request Time: ";
                    tbRequestTime.Text = log.RequestTime;
                    lblRequestTime.Visible = true;
                    tbRequestTime.Visible = true;
                    lblResponseTime.Text = "Response Time: ";
                    tbResponceTime.Text = log.ResponseTime;
                    lblResponseTime.Visible = true;
                    tbResponceTime.Visible = true;
                    // The two qualifier labels get fixed text; they are not filled from the row's
                    // qualifier fields.
                    lblRequestQual.Text = "Request Qualifier: 1";
                    lblRequestQual.Visible = true;
                    lblResponseQual.Text = "Response Qualifier: 2";
                    lblResponseQual.Visible = true;
                    lblStatus.Text = "Status: " + log.Status;
                    lblStatus.Visible = true;
                    lblErrorID.Text = "Error ID: " + log.ErrorID;
                    lblErrorID.Visible = true;
                    lblErrorMsg.Text = "Error Message: " + log.ErrorMessage;
                    lblErrorMsg.Visible = true;
                    lblIP.Text = "IP: " + log.IP;
                    lblIP.Visible = true;
                    lblElapsedTime.Text = "ElapsedTime: " + log.EXETime;
                    lblElapsedTime.Visible = true;
                    lblEBReturn.Text = "EB Return: " + log.EBReturn;
                    lblEBReturn.Visible = true;
                    lblMVIStatus.Text = "MVI Status: " + log.MVIStatus;
                    lblMVIStatus.Visible = true;
                    lblMVITime.Text = "MVI Time: " + log.MVITime;
                    lblMVITime.Visible = true;
                    lblESRStatus.Text = "ES Status: " + log.ESRStatus;
                    lblESRStatus.Visible = true;
                    lblESRTime.Text = "ES Time: " + log.ESRTime;
                    lblESRTime.Visible = true;
                    lblTRNID.Text = "TRN: " + log.TRNID; 
                    lblTRNID.Visible = true;

                    // Takes the row key from the grid's first cell, so column 0 must hold the ID.
                    // For example, "123" converts to 123, while empty or non-numeric text throws
                    // and the outer catch logs it.
                    int ID = Convert.ToInt32(dataGridView1.SelectedRows[0].Cells[0].Value);

                    SqlConnectionStringBuilder bldr = new SqlConnectionStringBuilder();
                    bldr.PersistSecurityInfo = false;
                    bldr.IntegratedSecurity = false;
                    bldr.DataSource = DBServerName.Text;
                    bldr.InitialCatalog = logDb.Text;
                    bldr.UserID = DBUser.Text;
                    bldr.Password = DBPassword.Text;

                    using (SqlConnection sqlCon = new SqlConnection(bldr.ConnectionString))
                    {
                        sqlCon.Open();
                        using (SqlCommand sqlGet = new SqlCommand("SELECT InboundPayload, OutboundPayload FROM BenefitAuditLog WHERE k_pk_id = @ID", sqlCon))
                        {
                            sqlGet.CommandType = CommandType.Text;
                            sqlGet.Parameters.AddWithValue("@ID", ID);
                            using (SqlDataReader reader = sqlGet.ExecuteReader())
                            {
                                if (reader.Read())
                                {
                                    try
                                    {
                                        // Drops the first six characters of the inbound payload.
                                        // If that payload is shorter than six characters, or
                                        // either column is NULL, the exception skips whatever
                                        // remains. For example, a failing Substring leaves both
                                        // inbound and outbound as "".
                                        inbound = reader.GetString(0).Substring(6);
                                        outbound = reader.GetString(1);
                                    }
                                    catch { }
                                }
                            }
                        }
                    }

                    // A fresh builder targets the ANSI database with the same shared credentials.
                    // The parser receives that connection string, not the log database's.
                    bldr = new SqlConnectionStringBuilder();
                    bldr.PersistSecurityInfo = false;
                    bldr.IntegratedSecurity = false;
                    bldr.DataSource = DBServerName.Text;
                    bldr.InitialCatalog = ansiDb.Text;
                    bldr.UserID = DBUser.Text;
                    bldr.Password = DBPassword.Text;

                    AnsiParser5010.ANSIReader parser = new AnsiParser5010.ANSIReader(bldr.ConnectionString);

                    String output270 = "";
                    try
                    {
                        // Each parse has its own catch, so a failure becomes a small HTML page
                        // carrying the message and the other payload still renders.
                        output270 = parser.ParseFile(inbound, true);
                    }
                    catch (Exception a)
                    {
                        output270 = "<html><head></head><body>Error parsing input: " + a.Message + "</body><//html>";
                    }

                    String output271 = "";
                    try
                    {
                        output271 = parser.ParseFile(outbound, true);
                    }
                    catch (Exception a)
                    {
                        output271 = "<html><head></head><body>Error parsing input: " + a.Message + "</body></html>";
                    }

                    // Hides the date picker, grid and select button and shows the browsers and the
                    // back button; BackButton reverses exactly these switches.
                    logDatePicker.Visible = false;
                    dataGridView1.Visible = false; 
                    btnSelect.Visible = false;

                    webBrowser270.Visible = true;
                    webBrowser271.Visible = true;
                    btnBack.Visible = true;

                    // DocumentText gives each browser its document, also where a browser has no
                    // document to write into after navigating to about:blank (Mono's has none).
                    webBrowser270.DocumentText = output270;
                    webBrowser271.DocumentText = output271;
                    // Refresh repaints each browser after its document is set.
                    webBrowser270.Refresh();
                    webBrowser271.Refresh();
                }
            }
            catch (Exception a)
            {
                var sw = new StreamWriter("SnapIn.txt", true);
                sw.WriteLine("DBERR:" + a.Message.ToString());
                sw.Close();
            }

            
        }

        /// <summary>
        /// Hides the detail labels, text boxes, browsers and back button that SelectRow showed, and
        /// shows the list view again. Label texts and browser documents stay until the next
        /// SelectRow replaces them.
        /// </summary>
        private void BackButton()
        {
            webBrowser270.Visible = false;
            webBrowser271.Visible = false;
            btnBack.Visible = false;

            lblClearingHouse.Visible = false;
            lblRequestTime.Visible = false;
            lblRequestQual.Visible = false;
            lblResponseTime.Visible = false;
            lblResponseQual.Visible = false;
            lblStatus.Visible = false;
            lblErrorID.Visible = false;
            lblErrorMsg.Visible = false;
            lblIP.Visible = false;

            tbRequestTime.Visible = false;
            tbResponceTime.Visible = false;

            lblElapsedTime.Visible = false;
            lblEBReturn.Visible = false;
            lblMVIStatus.Visible = false;
            lblESRStatus.Visible = false;
            lblTRNID.Visible = false;
            lblMVITime.Visible = false;
            lblESRTime.Visible = false;

            logDatePicker.Visible = true;
            dataGridView1.Visible = true;
            btnSelect.Visible = true;
        }

        /// <summary>
        /// The click already runs on the UI thread, so Invoke runs SelectRow synchronously.
        /// SelectRow catches its own exceptions, so this catch only sees failures of Invoke itself.
        /// Those are written without a newline to LANMEROLog.txt, a different file from SnapIn.txt.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                Invoke(new VoidCallback(SelectRow));
            }
            catch (Exception a)
            {
                using (StreamWriter sw = new StreamWriter("LANMEROLog.txt", true))
                {
                    sw.Write(a.Message.ToString());
                    sw.Close();
                }
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Invoke(new VoidCallback(BackButton));
        }
      
        private void textBox6_TextChanged(object sender, EventArgs e)
        {

        }

        private void LANMEROControl_TabIndexChanged(object sender, EventArgs e)
        {
            
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Double-clicking any cell opens the detail view just as the select button does, for
        /// whichever row is selected.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Invoke(new VoidCallback(SelectRow));
        }

        private void tabPage2_Click(object sender, EventArgs e)
        {

        }

        private void tabPage4_Click(object sender, EventArgs e)
        {

        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        private void VMACFileName_TextChanged(object sender, EventArgs e)
        {

        }

        private void label7_Click(object sender, EventArgs e)
        {

        }

        private void VMACerver_TextChanged(object sender, EventArgs e)
        {

        }

        private void label8_Click(object sender, EventArgs e)
        {

        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void textBox4_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Starts the file dialog in the Zip watch folder and puts the chosen path into the LEIE
        /// file name box; cancelling clears that box. Clearing FileName keeps an earlier choice
        /// from being preselected, and RestoreDirectory puts the process's current directory back
        /// after the dialog closes.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = ZipCodeWatchFolder.Text;
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.FileName = "";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                LEIEFileName.Text = openFileDialog1.FileName;
            }
            else
            {
                LEIEFileName.Text = "";
            }
        }

        
    }
}
