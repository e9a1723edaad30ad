/*
 * Handlers of the settings control that import two lookup files into SQL Server, write an audit
 * CSV report, and save watch-folder settings under the FenvoMex service's registry Parameters key.
 * Both imports follow one scheme. First every existing row is marked Retired = 'Y'. Then each file
 * line is inserted with Retired left NULL. On success the 'Y' rows are deleted. On failure the
 * NULL rows are deleted and the flag is cleared, so the earlier rows come back. After a successful
 * import, the timestamps of both imports are saved together in one ImportUpdate value.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.ManagementConsole;
using System.Security;
using Crypto;

namespace FenvoMexSettings
{
    public partial class LANMEROControl : System.Windows.Forms.UserControl, IFormViewControl
    {
        /// <summary>
        /// Builds a SQL login for the VALEIE database from the LEIE server, user and password
        /// boxes, then imports the chosen file. A path shorter than two characters counts as no
        /// file chosen.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            if (LEIEFileName.Text.Length < 2)
            {
                MessageBox.Show("Please select a LEIE import file.");
                return;
            }

            System.Data.SqlClient.SqlConnectionStringBuilder bldr = new System.Data.SqlClient.SqlConnectionStringBuilder();
            bldr.InitialCatalog = "VALEIE";
            bldr.DataSource = LEIEServer.Text;
            bldr.UserID = LEIEUser.Text;
            bldr.Password = LEIEPw.Text;
            // With PersistSecurityInfo false, the password is dropped from the connection's
            // ConnectionString once the connection is open.
            bldr.PersistSecurityInfo = false;
            this.ImportLEIEFile(bldr.ConnectionString, LEIEFileName.Text);
        }

        /// <summary>
        /// Imports the LEIE file.
        /// </summary>
        /// <param name="LEIEConnection">The LEIE connection.</param>
        /// <param name="FileName">Name of the file.</param>
        public void ImportLEIEFile(string LEIEConnection, string FileName)
        {
            // FlagStatus stays true only while the import succeeds. It selects either the commit
            // step or the rollback step, and in finally it decides both the registry update and
            // which message is shown.
            bool FlagStatus = true;
            System.Threading.Thread.Sleep(5000);    // sleep to make sure file writing is finished.

            // Create Command
            System.Data.SqlClient.SqlCommand cmd = null;
            System.IO.StreamReader sr = null;
            try
            {
                // setup query command
                cmd = new System.Data.SqlClient.SqlCommand();
                // One connection is opened up front and stays open for every statement, including
                // the rollback in catch.
                cmd.Connection = new System.Data.SqlClient.SqlConnection(LEIEConnection);
                cmd.Connection.Open();
                cmd.CommandType = System.Data.CommandType.Text;
                // Every current row is retired before any insert, so the new rows, whose Retired
                // is NULL, can be told apart from the old ones afterwards.
                cmd.CommandText = "UPDATE LEIELookup SET Retired = 'Y'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO [VALEIE].[dbo].[LEIELookup]([NPI]) VALUES (@NPI)";
                // A single @NPI parameter is reused for every insert; only its value changes from
                // line to line.
                cmd.Parameters.Add("@NPI", System.Data.SqlDbType.NVarChar);
                // setup file reader		
                sr = new System.IO.StreamReader(FileName);
                // The first line is read and dropped as a header, and the second is the first data
                // line. An empty line or end of file ends the loop, so nothing after a blank line
                // is imported.
                string strLine = sr.ReadLine();
                strLine = sr.ReadLine();
                char[] delimiters = new char[] { ',' };
                string[] Fields = null;
                string temp = "";
                int lineCount = 0;
                while ((string.IsNullOrEmpty(strLine) == false) && FlagStatus)
                {
                    lineCount++;
                    // The split ignores quotes, so a comma inside a quoted value still splits it.
                    // Quote characters are removed from the NPI further down.
                    Fields = strLine.Split(delimiters);
                    if (Fields.Count() < 18)
                    {
                        cmd.Parameters.Clear();
                        cmd.CommandText = "DELETE FROM LEIELookup WHERE [Retired] IS NULL";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = "UPDATE LEIELookup SET [Retired] = NULL";
                        cmd.ExecuteNonQuery();
                        string message = string.Format("LEIE Import FAILED Field Count 18:{0} File :{1}", Fields.Count(), FileName);
                        FlagStatus = false;
                        break;
                    }

                    if (lineCount == 1)
                    {
                        string message = string.Format("LEIE Import File Validation Complete!");
                    }

                    // The ninth column, index 8, holds the NPI. It is trimmed, cut to 255
                    // characters, then stripped of double quotes, so a field of "1234567890" with
                    // its quotes is stored as 1234567890. An empty result is stored as NULL.
                    temp = SafeSubString(Fields[8].Trim(), 255);
                    temp = temp.Replace("\"", "");
                    if (string.IsNullOrEmpty(temp) == false)
                    {
                        cmd.Parameters["@NPI"].Value = temp;
                    }
                    else
                    {
                        cmd.Parameters["@NPI"].Value = System.DBNull.Value;
                    }

                    // Each line is inserted on its own, with no SqlTransaction. The Retired flag
                    // is what lets a later failure undo these rows.
                    cmd.ExecuteNonQuery();
                    strLine = sr.ReadLine();
                }

                // Reached only when the loop ran to the end with no short line. Dropping the
                // retired rows leaves only this file's NPIs.
                if (FlagStatus)
                {
                    cmd.Parameters.Clear();
                    cmd.CommandText = "DELETE FROM LEIELookup WHERE [Retired] = 'Y'";
                    cmd.ExecuteNonQuery();
                }

                if (FlagStatus)
                {
                    string message = string.Format("LANMERO Imported {0} LEIE NPI's into the database.", lineCount);
                    DateTime dt = DateTime.Now;
                    // The text box gets the short date and time plus the data-line count, header
                    // excluded. The finally block saves this text to the registry.
                    txtLEIEUpdate.Text = string.Format("{0} {1} ({2}) Records", dt.ToShortDateString(), dt.ToShortTimeString(), lineCount);
                }
                else
                {
                    string message = string.Format("LANMERO Imported 0 LEIE NPI's into the database.", lineCount);
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from open, read or SQL, is appended to SnapIn.txt, a
                // relative path resolved against the process's current directory. If the
                // connection is still open, the same rollback as for a short line runs.
                string message = string.Format("Error on LEIE import File: {0}", ex.Message);
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter("SnapIn.txt", true))
                {
                    sw.WriteLine(message);
                }
                message = string.Format("LEIE Error Data: {0}", LEIEConnection);
                FlagStatus = false;
                if (cmd != null && cmd.Connection != null && cmd.Connection.State == System.Data.ConnectionState.Open)
                {
                    cmd.Parameters.Clear();
                    cmd.CommandText = "DELETE FROM LEIELookup WHERE [Retired] IS NULL";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "UPDATE LEIELookup SET [Retired] = NULL";
                    cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                if (cmd.Connection != null)
                {
                    if (cmd.Connection.State == System.Data.ConnectionState.Open)
                    {
                        cmd.Connection.Close();
                    }
                }
                cmd.Dispose();
                if (sr != null)
                {
                    sr.Close();
                }

                // On success the Zip and LEIE stamps currently in both text boxes are written
                // together into ImportUpdate. A registry error is caught and does not change the
                // success message.
                if (FlagStatus)
                {
                    try
                    {
                        Microsoft.Win32.RegistryKey system = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("System");
                        Microsoft.Win32.RegistryKey currentControlSet = system.OpenSubKey("CurrentControlSet");
                        Microsoft.Win32.RegistryKey services = currentControlSet.OpenSubKey("Services");
                        Microsoft.Win32.RegistryKey key = services.OpenSubKey("FenvoMex", true);
                        Microsoft.Win32.RegistryKey parameters = key.OpenSubKey("Parameters", true);

                        parameters.SetValue("ImportUpdate", string.Format("Zip={0};LEIE={1}", txtZipUpdate.Text, txtLEIEUpdate.Text));
                        parameters.Close();
                        key.Close();
                        services.Close();
                        currentControlSet.Close();
                        system.Close();
                    }
                    catch (Exception ex)
                    {
                        string temp = string.Format("Error saving LEIE stats: {0}", ex.Message);
                    }
                    // This message shows even when saving the stamp to the registry failed.
                    MessageBox.Show("New LEIE file has been Imported");
                }
                else
                {
                    MessageBox.Show("New LEIE file FAILED to Import! Please see Windows Event Log.");
                }
            }
        }

        /// <summary>
        /// Opens the file dialog in the zip watch folder. Cancelling clears the path, which
        /// button5_Click then rejects as no file chosen.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = ZipCodeWatchFolder.Text;
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // which matters because SnapIn.txt is written relative to it.
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.FileName = "";
            DialogResult res = openFileDialog1.ShowDialog();
            if (res == DialogResult.OK)
            {
                VMACFileName.Text = openFileDialog1.FileName;
            }
            else
            {
                VMACFileName.Text = "";
            }
        }

        /// <summary>
        /// Same flow as the LEIE button, but against the VAZip database using the Z server, user
        /// and password boxes.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (VMACFileName.Text.Length < 2)
            {
                MessageBox.Show("Please select a Zip Code import file.");
                return;
            }

            System.Data.SqlClient.SqlConnectionStringBuilder bldr = new System.Data.SqlClient.SqlConnectionStringBuilder();
            bldr.InitialCatalog = "VAZip";
            bldr.DataSource = ZServer.Text;
            bldr.UserID = ZUser.Text;
            bldr.Password = ZPw.Text;
            bldr.PersistSecurityInfo = false;
            this.ImportZipFile(bldr.ConnectionString, VMACFileName.Text);
        }

        /// <summary>
        /// Unlike the LEIE import, this one opens the connection and retires rows only after the
        /// header line passes its checks, so a bad header leaves the table as it was. Lines are
        /// split on tabs.
        /// </summary>
        public void ImportZipFile(string ZipConnection, string FileName)
        {
            bool FlagStatus = true;

            // Create Command
            System.Data.SqlClient.SqlCommand cmd = null;
            System.IO.StreamReader sr = null;
            try
            {
                // setup query command
                int lineCount = 0;
                // setup file reader		
                using (sr = new System.IO.StreamReader(FileName))
                {
                    char[] delimiters = new char[] { '\t' };
                    string[] Fields = null;
                    string temp = "";
                    // The first line is the header and is never inserted. It must start with
                    // "Lookup Zip Code" and have exactly 10 tab-separated fields. As in the LEIE
                    // import, an empty line ends the loop.
                    string strLine = sr.ReadLine();
                    while ((FlagStatus == true) && (string.IsNullOrEmpty(strLine) == false))
                    {
                        Fields = strLine.Split(delimiters);
                        int Fieldcount = Fields.Count();
                        lineCount++;
                        if (lineCount == 1)
                        {
                            string message = string.Empty;
                            // Cutting to 15 characters compares only the start of the first field,
                            // so "Lookup Zip Codes" passes just as "Lookup Zip Code" does.
                            temp = SafeSubString(Fields[0].Trim(), 15);
                            if (temp != "Lookup Zip Code")
                            {
                                message = string.Format("Zip Code Import File Error: Invaliad Header Record.");
                                FlagStatus = false;
                                break;
                            }

                            // The field count is checked on the header only.
                            if (Fieldcount != 10)
                            {
                                message = string.Format("Zip Code Import File Error: Invaliad Field Count. {0} and should be 10", Fieldcount);
                                FlagStatus = false;
                                break;
                            }

                            message = string.Format("Zip Code Import File Validation Complete!");

                            // The command is created only inside the header branch, so cmd stays
                            // null when the header fails. The null check in finally relies on
                            // that.
                            cmd = new System.Data.SqlClient.SqlCommand();
                            cmd.Connection = new System.Data.SqlClient.SqlConnection(ZipConnection);
                            cmd.Connection.Open();
                            cmd.CommandType = System.Data.CommandType.Text;
                            cmd.CommandText = "UPDATE ZipLookup SET Retired = 'Y'";
                            cmd.ExecuteNonQuery();
                            // The ten parameters map in order onto Fields[0] through Fields[9] of
                            // each data line.
                            cmd.CommandText = "INSERT INTO [VAZip].[dbo].[ZipLookup]([LookupZip],[FacilityName],[AddressLine1],[AddressLine2],[City],[State],[FacilityZip],[ContactPhone],[ContactFax],[ContactEmail]) VALUES (@ZipLookup,@FacilityName,@AddressLine1,@AddressLine2,@City,@State,@FacilityZip,@ContactPhone,@ContactFax,@ContactEmail)";
                            cmd.Parameters.Add("@ZipLookup", System.Data.SqlDbType.NVarChar);
                            cmd.Parameters.Add("@FacilityName", System.Data.SqlDbType.NVarChar);
                            cmd.Parameters.Add("@AddressLine1", System.Data.SqlDbType.NVarChar);
                            cmd.Parameters.Add("@AddressLine2", System.Data.SqlDbType.NVarChar);
                            cmd.Parameters.Add("@City", System.Data.SqlDbType.NVarChar);
                            cmd.Parameters.Add("@State", System.Data.SqlDbType.NVarChar);
                            cmd.Parameters.Add("@FacilityZip", System.Data.SqlDbType.NVarChar);
                            cmd.Parameters.Add("@ContactPhone", System.Data.SqlDbType.NVarChar);
                            cmd.Parameters.Add("@ContactFax", System.Data.SqlDbType.NVarChar);
                            cmd.Parameters.Add("@ContactEmail", System.Data.SqlDbType.NVarChar);
                            // The next line is read here because continue skips the else branch
                            // and its ReadLine.
                            strLine = sr.ReadLine();
                            continue;
                        }
                        else
                        {
                            // A data line with fewer than 10 fields throws on the index, which
                            // lands in catch and rolls the import back. Each value is trimmed and
                            // cut to its column width, for example ZIP 5, name 50, state 2, phone
                            // and fax 20. A blank lookup ZIP or facility name is stored as an
                            // empty string; every other blank column becomes NULL.
                            cmd.Parameters["@ZipLookup"].Value = SafeSubString(Fields[0].Trim(), 5);
                            cmd.Parameters["@FacilityName"].Value = SafeSubString(Fields[1].Trim(), 50);
                            temp = SafeSubString(Fields[2].Trim(), 255);
                            if (string.IsNullOrEmpty(temp) == false)
                            {
                                cmd.Parameters["@AddressLine1"].Value = temp;
                            }
                            else
                            {
                                cmd.Parameters["@AddressLine1"].Value = System.DBNull.Value;
                            }
                            temp = SafeSubString(Fields[3].Trim(), 255);
                            if (string.IsNullOrEmpty(temp) == false)
                            {
                                cmd.Parameters["@AddressLine2"].Value = temp;
                            }
                            else
                            {
                                cmd.Parameters["@AddressLine2"].Value = System.DBNull.Value;
                            }
                            temp = SafeSubString(Fields[4].Trim(), 50);
                            if (string.IsNullOrEmpty(temp) == false)
                            {
                                cmd.Parameters["@City"].Value = temp;
                            }
                            else
                            {
                                cmd.Parameters["@City"].Value = System.DBNull.Value;
                            }
                            temp = SafeSubString(Fields[5].Trim(), 2);
                            if (string.IsNullOrEmpty(temp) == false)
                            {
                                cmd.Parameters["@State"].Value = temp;
                            }
                            else
                            {
                                cmd.Parameters["@State"].Value = System.DBNull.Value;
                            }
                            temp = SafeSubString(Fields[6].Trim(), 10);
                            if (string.IsNullOrEmpty(temp) == false)
                            {
                                cmd.Parameters["@FacilityZip"].Value = temp;
                            }
                            else
                            {
                                cmd.Parameters["@FacilityZip"].Value = System.DBNull.Value;
                            }
                            temp = SafeSubString(Fields[7].Trim(), 20);
                            if (string.IsNullOrEmpty(temp) == false)
                            {
                                cmd.Parameters["@ContactPhone"].Value = temp;
                            }
                            else
                            {
                                cmd.Parameters["@ContactPhone"].Value = System.DBNull.Value;
                            }
                            temp = SafeSubString(Fields[8].Trim(), 20);
                            if (string.IsNullOrEmpty(temp) == false)
                            {
                                cmd.Parameters["@ContactFax"].Value = temp;
                            }
                            else
                            {
                                cmd.Parameters["@ContactFax"].Value = System.DBNull.Value;
                            }
                            temp = SafeSubString(Fields[9].Trim(), 255);
                            if (string.IsNullOrEmpty(temp) == false)
                            {
                                cmd.Parameters["@ContactEmail"].Value = temp;
                            }
                            else
                            {
                                cmd.Parameters["@ContactEmail"].Value = System.DBNull.Value;
                            }
                            cmd.ExecuteNonQuery();
                            strLine = sr.ReadLine();
                        }
                    }
                }

                // The rows retired at the header are deleted here. lineCount includes the header,
                // so a file with 100 data lines gives 101 in the stamp.
                if (FlagStatus == true)
                {
                    cmd.Parameters.Clear();
                    cmd.CommandText = "DELETE FROM ZipLookup WHERE [Retired] = 'Y'";
                    cmd.ExecuteNonQuery();
                    string message = string.Format("LANMERO OnLine after Importing {0} Zipcodes", lineCount);
                    DateTime dt = DateTime.Now;
                    txtZipUpdate.Text = string.Format("{0} {1} ({2}) Records", dt.ToShortDateString(), dt.ToShortTimeString(), lineCount);
                }
                else
                {
                    string message = string.Format("LANMERO Imported 0 Zip Code's into the database.", lineCount - 1);
                }
            }
            catch (Exception ex)
            {
                // Logged the same way as in the LEIE import. The rollback runs only if cmd exists
                // with an open connection; a failure before the header passed has nothing to undo.
                string message = string.Format("Error on ZipCode import File: {0}", ex.Message);
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter("SnapIn.txt", true))
                {
                    sw.WriteLine(message);
                }
                message = string.Format("ZipCode Error Data: {0}", ZipConnection);
                FlagStatus = false;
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
                        {
                            cmd.Connection.Close();
                        }
                    }
                    cmd.Dispose();
                }

                // Saves both stamps to ImportUpdate, as at the end of the LEIE import.
                if (FlagStatus == true)
                {
                    try
                    {
                        Microsoft.Win32.RegistryKey system = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("System");
                        Microsoft.Win32.RegistryKey currentControlSet = system.OpenSubKey("CurrentControlSet");
                        Microsoft.Win32.RegistryKey services = currentControlSet.OpenSubKey("Services");
                        Microsoft.Win32.RegistryKey key = services.OpenSubKey("FenvoMex", true);
                        Microsoft.Win32.RegistryKey parameters = key.OpenSubKey("Parameters", true);

                        parameters.SetValue("ImportUpdate", string.Format("Zip={0};LEIE={1}", txtZipUpdate.Text, txtLEIEUpdate.Text));
                        parameters.Close();
                        key.Close();
                        services.Close();
                        currentControlSet.Close();
                        system.Close();
                    }
                    catch (Exception ex)
                    {
                        string temp = string.Format("Error saving ZipCode stats: {0}", ex.Message);
                    }
                    MessageBox.Show("New Zip Code file has been Imported");
                }
                else
                {
                    MessageBox.Show("New Zip Code file FAILED to Import! Please see Windows Event Log.");
                }
            }
        }

        /// <summary>
        /// Returns the first len characters, or the whole string if it is shorter. Null or empty
        /// input gives an empty string, never null. For example, ("123456789", 5) gives "12345" and
        /// ("NY", 5) gives "NY".
        /// </summary>
        private string SafeSubString(string Input, int len)
        {
            // truncate it to allowed length
            string retVal = string.Empty;
            if (string.IsNullOrEmpty(Input) == false)
            {
                if (Input.Length >= len)
                {
                    retVal = Input.Substring(0, len);
                }
                else
                {
                    retVal = Input;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Saves the zip watch folder and extension as one string, so a folder X with extension Y
        /// becomes "X;Y" in ZipImportFolder.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            Microsoft.Win32.RegistryKey system = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("System");
            Microsoft.Win32.RegistryKey currentControlSet = system.OpenSubKey("CurrentControlSet");
            Microsoft.Win32.RegistryKey services = currentControlSet.OpenSubKey("Services");
            Microsoft.Win32.RegistryKey key = services.OpenSubKey("FenvoMex", true);
            Microsoft.Win32.RegistryKey parameters = key.OpenSubKey("Parameters", true);
            string temp = string.Format("{0};{1}", ZipCodeWatchFolder.Text, ZipCodeExt.Text);
            try
            {
                // If AES.Encrypt throws, the plain string is stored instead, so anything reading
                // this value may find either form.
                parameters.SetValue("ZipImportFolder", AES.Encrypt(temp));
            }
            catch
            {
                parameters.SetValue("ZipImportFolder", temp);
            }
            parameters.Close();
            key.Close();
            services.Close();
            currentControlSet.Close();
            system.Close();
        }

        private void label30_Click(object sender, EventArgs e)
        {

        }

        private void textBox18_TextChanged(object sender, EventArgs e)
        {

        }

        private void button6_Click(object sender, EventArgs e)
        {

        }

        private void textBox17_TextChanged(object sender, EventArgs e)
        {

        }

        private void webBrowser271_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes an audit CSV covering the two picked dates to the path in LANMEROReportName,
        /// replacing any existing file.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            string csvStr = string.Empty;
            string CrLf = "\r\n";
            System.Data.SqlClient.SqlConnection conn = null;
            try
            {
                System.Data.SqlClient.SqlConnectionStringBuilder bldr = new System.Data.SqlClient.SqlConnectionStringBuilder();
                bldr.PersistSecurityInfo = false;
                bldr.IntegratedSecurity = false;
                bldr.DataSource = DBServerName.Text;
                bldr.InitialCatalog = "VA_Audit";
                bldr.UserID = DBUser.Text;
                bldr.Password = DBPassword.Text;
                conn = new System.Data.SqlClient.SqlConnection(bldr.ConnectionString);
                conn.Open();
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("SELECT * FROM BenefitAuditLog WHERE RequestTime >= @Min AND RequestTime <= @Max", conn);
                cmd.CommandType = System.Data.CommandType.Text;
                // The yyyy-MM-dd format keeps the bounds independent of the UI culture. The range
                // runs from 0:00 on the first date to 23:59:59 on the second, sent as text.
                cmd.Parameters.AddWithValue("@Min", dateTimePicker1.Value.ToString("yyyy-MM-dd") + " 0:00");
                cmd.Parameters.AddWithValue("@Max", dateTimePicker2.Value.ToString("yyyy-MM-dd") + " 23:59:59");

                System.Data.SqlClient.SqlDataReader rdr = cmd.ExecuteReader();
                // The file starts with an empty line before the column header.
                csvStr = CrLf;
                csvStr = csvStr + "LANMERO ID,Transaction Number,Request Time,Transaction Time,EB Return Value,MVI Time,MVI Status,ES Time,ES Status,ErrorID,ErrorMsg,270Errors\r\n";
                while (rdr.Read())
                {
                    string id = string.Empty;
                    string clearinghouse = string.Empty;
                    string requestTime = string.Empty;
                    string requestQualifier = string.Empty;
                    string responsetime = string.Empty;
                    string responseQualifier = string.Empty;
                    string status = string.Empty;
                    string ebreturn = string.Empty;
                    string errorid = string.Empty;
                    string errormessage = string.Empty;
                    string exetime = string.Empty;
                    string asc270 = string.Empty;
                    string transactionnumber = string.Empty;
                    string inboundPayload = string.Empty;
                    string outboundPayload = string.Empty;
                    string ip = string.Empty;
                    string mvitime = string.Empty;
                    string mvistatus = string.Empty;
                    string mviPayload = string.Empty;
                    string esrtime = string.Empty;
                    string esrstatus = string.Empty;
                    string esrPayload = string.Empty;
                    // Columns are read by position 0 to 21, so the column order that SELECT *
                    // returns from BenefitAuditLog matters. If a read throws, the values read
                    // before it are kept, the rest stay empty, and the row is still written.
                    try
                    {
                        id = rdr.GetValue(0).ToString();
                        clearinghouse = rdr.GetValue(1).ToString();
                        requestTime = rdr.GetValue(2).ToString();	// Request time
                        requestQualifier = rdr.GetValue(3).ToString();
                        responsetime = rdr.GetValue(4).ToString();
                        responseQualifier = rdr.GetValue(5).ToString();
                        status = rdr.GetValue(6).ToString();
                        ebreturn = rdr.GetValue(7).ToString();
                        errorid = rdr.GetValue(8).ToString();
                        errormessage = rdr.GetValue(9).ToString();
                        exetime = rdr.GetValue(10).ToString();
                        asc270 = rdr.GetValue(11).ToString();
                        transactionnumber = rdr.GetValue(12).ToString();
                        inboundPayload = rdr.GetValue(13).ToString();
                        outboundPayload = rdr.GetValue(14).ToString();
                        ip = rdr.GetValue(15).ToString();
                        mvitime = rdr.GetValue(16).ToString();
                        mvistatus = rdr.GetValue(17).ToString();
                        mviPayload = rdr.GetValue(18).ToString();
                        esrtime = rdr.GetValue(19).ToString();
                        esrstatus = rdr.GetValue(20).ToString();
                        esrPayload = rdr.GetValue(21).ToString();
                    }
                    catch { }
                    // Execution, MVI and ES times keep only their first 8 characters, so
                    // "00:00:01.2345" becomes "00:00:01".
                    if (exetime.Length > 8) exetime = exetime.Substring(0, 8);
                    if (mvitime.Length > 8) mvitime = mvitime.Substring(0, 8);
                    if (esrtime.Length > 8) esrtime = esrtime.Substring(0, 8);
                    // Values follow the 12 header columns in order and are neither quoted nor
                    // escaped, so a comma inside an error message shifts every column after it.
                    csvStr += string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11}\r\n", id, transactionnumber, requestTime, exetime, ebreturn, mvitime, mvistatus, esrtime, esrstatus, errorid, errormessage, asc270);
                }

                rdr.Close();
                cmd.Dispose();
                conn.Close();

            }
            catch (Exception ex)
            {
                // On any failure the report body is replaced by the error text, and that text is
                // still written to the report file below.
                csvStr = string.Format("Log Request failed: {0}", ex.Message.ToString());
            }
            finally
            {
                // Closing again here does no harm if the connection is already closed, and it
                // covers the failure path.
                if (conn != null)
                    conn.Close();
            }

            // Every report, including an error report, ends with an extra line break.
            csvStr += CrLf;

            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(this.LANMEROReportName.Text, false))
            {
                writer.Write(csvStr);
                writer.Close();
            }
        }

        private void button10_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same as the zip folder save, but for the LEIE watch folder and extension, stored in
        /// LEIEImportFolder.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            Microsoft.Win32.RegistryKey system = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("System");
            Microsoft.Win32.RegistryKey currentControlSet = system.OpenSubKey("CurrentControlSet");
            Microsoft.Win32.RegistryKey services = currentControlSet.OpenSubKey("Services");
            Microsoft.Win32.RegistryKey key = services.OpenSubKey("FenvoMex", true);
            Microsoft.Win32.RegistryKey parameters = key.OpenSubKey("Parameters", true);
            string temp = string.Format("{0};{1}", LEIEWatchFolder.Text, LEIEExt.Text);
            try
            {
                parameters.SetValue("LEIEImportFolder", AES.Encrypt(temp));
            }
            catch
            {
                parameters.SetValue("LEIEImportFolder", temp);
            }
            parameters.Close();
            key.Close();
            services.Close();
            currentControlSet.Close();
            system.Close();
        }

        /// <summary>
        /// Same pattern again for the NPI watch folder and extension, stored in NPIImportFolder.
        /// </summary>
        private void cmdSaveNPI_Click(object sender, EventArgs e)
        {
            Microsoft.Win32.RegistryKey system = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("System");
            Microsoft.Win32.RegistryKey currentControlSet = system.OpenSubKey("CurrentControlSet");
            Microsoft.Win32.RegistryKey services = currentControlSet.OpenSubKey("Services");
            Microsoft.Win32.RegistryKey key = services.OpenSubKey("FenvoMex", true);
            Microsoft.Win32.RegistryKey parameters = key.OpenSubKey("Parameters", true);
            string temp = string.Format("{0};{1}", NPIWatchFolder.Text, NPIExt.Text);
            try
            {
                parameters.SetValue("NPIImportFolder", AES.Encrypt(temp));
            }
            catch
            {
                parameters.SetValue("NPIImportFolder", temp);
            }
            parameters.Close();
            key.Close();
            services.Close();
            currentControlSet.Close();
            system.Close();
        }

        /// <summary>
        /// Holds one audit log row as strings. ID, ClearingHouse, RequestTime and Status go through
        /// properties backed by private fields; the rest are public fields, and only
        /// RequestQualifier starts out non-null.
        /// </summary>
        private class LogRow
        {
            private string _id;
            private string _clearingHouse;
            private string _requestTime;
            private string _status;
            public string ResponseTime;
            public string ResponseQualifier;
            public string EBReturn;
            public string ErrorID;
            public string ErrorMessage;
            public string IP;
            public string EXETime;
            public string ASC270Errors;
            public string TRNID;
            public string MVITime;
            public string MVIStatus;
            public string ESRTime;
            public string ESRStatus;
            public string RequestQualifier = string.Empty;

            public string ID
            {
                get { return _id; }
                set { _id = value; }
            }

            public string ClearingHouse
            {
                get { return _clearingHouse; }
                set { _clearingHouse = value; }
            }

            public string RequestTime
            {
                get { return _requestTime; }
                set { _requestTime = value; }
            }

            public string Status
            {
                get { return _status; }
                set { _status = value; }
            }

            public LogRow()
            {
            }
        }

        private delegate void SCCCallback(System.ServiceProcess.ServiceControllerStatus? prevStatus);
        private delegate void StringCallback(string s);
        private delegate void VoidCallback();

    }
}
