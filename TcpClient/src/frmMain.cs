/*
 * Drives a TCP client window that loads saved connection settings from session.dat when built and
 * saves them again on close. Connection work is delegated to a TcpModel bound to the form's tcp1
 * component. Most menu handlers send one length-prefixed frame through tcp1: six digits giving the
 * length of what follows, a six-digit numeric field, then a command word or EDI text. Incoming
 * data is appended to the display, and typed keys go straight to the socket. Certificate events
 * from the model are answered with dialogs, consulting the Security menu check marks. When the
 * connection closes, the display may be saved to a file picked earlier.
 */
namespace TcpClient
{
    using Dart.Samples;
    using Dart.Sockets;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Net.Security;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public partial class frmMain : Form
    {
        /// <summary>
        /// Used in the window title, dialog captions and the text drawn on the banner picture.
        /// </summary>
        private string APP_NAME = "LANMERO Client";
        private MenuItem menuHelpAbout;
        private MenuItem menuSessionConnect;
        private MenuItem menuSessionClose;
        private MenuItem menuSessionExit;
        private MenuItem menuOptionsCRLF;
        private MenuItem menuHelp;
        private MenuItem menuSession;
        private MenuItem menuOptions;
        private MainMenu mainMenu;
        private TextBox txtDisplay;
        private IContainer components;
        private MenuItem menuOptionsSecurity;
        private MenuItem menuOptionsCertificate;
        private MenuItem menuOptionsSecurityDate;
        private MenuItem menuOptionsSecurityName;
        private MenuItem menuOptionsSecurityCA;
        private MenuItem menuLocalEcho;
        private MenuItem menuSep2;
        public MenuItem menuCertificateSelect;
        private MenuItem menuCertificateRemove;
        private MenuItem menuSep1;
        /// <summary>
        /// Holds connection settings and state. It is either restored from session.dat or created
        /// fresh, and is bound to tcp1 in the constructor.
        /// </summary>
        private TcpModel tcpModel;
        public Tcp tcp1;
        private PictureBox pbBackground;
        private string OutPutdata = string.Empty;
        /// <summary>
        /// Set only by Pick 270 to the chosen file's path plus ".txt", cleared on each Connect, and
        /// written on Closed when non-empty.
        /// </summary>
        private string OutPutfile = string.Empty;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private MenuItem menuItem3;
        private MenuItem menuItem4;
        private MenuItem menuItem5;
        private OpenFileDialog openFileDialog1;
        private MenuItem menuItem6;
        private MenuItem menuItem7;
        private MenuItem menuItem8;
        private MenuItem menuItem9;
        private MenuItem menuItem10;
        private MenuItem menuItem11;
        private MenuItem menuItem12;
        private MenuItem menuItem13;
        private Label label2;
        private Label label1;
        private MenuItem menuItem14;

        public frmMain()
        {
            // Must run first: tcp1 and the menu items used below are created there.
            this.InitializeComponent();
            try
            {
                using (FileStream stream = new FileStream(Application.StartupPath + @"\session.dat", FileMode.Open, FileAccess.Read))
                {
                    // A missing, unreadable or incompatible session.dat lands in the catch, so the
                    // form always starts with a usable model.
                    this.tcpModel = (TcpModel) this.tcp1.Deserialize(stream);
                }
            }
            catch
            {
                this.tcpModel = new TcpModel();
            }
            // Rebinding is needed for both a restored and a new model, so that the model and the
            // form share the same tcp1.
            this.tcpModel.Tcp = this.tcp1;
            this.tcpModel.CertificateRequested += new LocalCertificateEventHandler(this.tcpModel_CertificateRequested);
            this.tcpModel.CertificatePresented += new RemoteCertificateEventHandler(this.tcpModel_CertificatePresented);
            // The menu check marks mirror the restored flags; the click handlers later keep the
            // two in step.
            this.menuLocalEcho.Checked = this.tcpModel.LocalEcho;
            this.menuOptionsCRLF.Checked = this.tcpModel.UseCrLf;
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Close errors are swallowed so that saveSettings still runs and the window can
                // close.
                this.tcpModel.Close();
            }
            catch
            {
            }
            this.saveSettings();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            this.Text = APP_NAME + "  [Not Connected]";
            // Only a placeholder color: tcp1_StateChanged sets the display color on each state
            // change.
            this.txtDisplay.BackColor = Color.Silver;
        }

        private string FormatForTalmevel(string s270, string sRefNumber)
        {
            // string.Format applies no numeric padding to a string argument, so sRefNumber is
            // inserted as given, not widened to six digits.
            string payload = string.Format("{0:D6}", sRefNumber);
            payload += s270;

            // The prefix counts the reference plus the EDI text, not itself. Example: reference
            // "000001" with a 94-character 270 gives "000100" followed by 100 characters.
            string lengthPrefix = string.Format("{0:D6}", payload.Length);
            return string.Format("{0}{1}", lengthPrefix, payload);
        }        
        
        private string CreateGood270()
        {
            // The folder is derived from the process command line by removing the executable name
            // and the quotes. For example, "C:\app\TcpClient.exe" becomes C:\app\, so the file
            // read is C:\app\Good_demo_270.edi.
            string s270name = Environment.CommandLine;
            s270name = s270name.Replace("TcpClient.exe", "");
            s270name = s270name.Replace("\"", "");
            s270name = s270name.Trim();
            string fName = string.Format(@"{0}Good_demo_270.edi", s270name);

            // If the file is absent the constructor throws and the exception propagates to the
            // caller.
            using (System.IO.StreamReader sr = new System.IO.StreamReader(fName))
            {
                String line = sr.ReadToEnd();
                sr.Close();

                // Removing CRLF pairs joins the segments into one line, so the frame carries no
                // line breaks; segment ends are still marked by the tilde.
                line = line.Replace("\r\n", "");
                return line;
            }

        }
        
        /// <summary>
        /// Same path derivation as CreateGood270, but it reads Bad_demo_270.edi from that folder.
        /// </summary>
        private string CreateBad270()
        {
            string s270name = Environment.CommandLine;
            s270name = s270name.Replace("TcpClient.exe", "");
            s270name = s270name.Replace("\"", "");
            s270name = s270name.Trim();
            string fName = string.Format(@"{0}Bad_demo_270.edi", s270name);

            using (System.IO.StreamReader sr = new System.IO.StreamReader(fName))
            {
                String line = sr.ReadToEnd();
                sr.Close();

                line = line.Replace("\r\n", "");
                return line;
            }

        }

        private string Create270A()
        {
            // Each segment is followed by CRLF, so the file written by menuItem6_Click has one
            // segment per line.
            string SS = "\r\n";

            StringBuilder s270A = new StringBuilder();
	        // Upper-case words such as DATE1, TIME, ISA13, GS06 and ST02 are placeholders that
	        // menuItem6_Click replaces by plain text substitution.
	        s270A.Append("ISA*00*..........*00**ZZ*TALMEVEL.........*ZZ*BELBEREN……….*DATE1*TIME*^*00501*ISA13*0*T*:~");
	        s270A.Append(SS);
	        s270A.Append("GS*HS*TALMEVEL*BELBEREN*DATE2*TIME*GS06*X*005010X279A1~");
	        s270A.Append(SS);
	        s270A.Append("ST*270*ST02*005010X279~");
	        s270A.Append(SS);
	        s270A.Append("BHT*0022*13*BHT03*DATE2*TIME~");
	        s270A.Append(SS);
	        s270A.Append("HL*1**20*1~");
	        s270A.Append(SS);
	        s270A.Append("NM1*PR*2*ABC COMPANY*****PI*842610001~");
	        s270A.Append(SS);
	        s270A.Append("HL*2*1*21*1~");
	        s270A.Append(SS);
	        s270A.Append("NM1*1P*2*BONE AND JOINT CLINIC*****SV*2000035~");
	        s270A.Append(SS);
	        s270A.Append("HL*3*2*22*0~");
	        s270A.Append(SS);
	        s270A.Append("TRN*1*TRN02*TRN03~");
	        s270A.Append(SS);
	        s270A.Append("NM1*IL*1*LAST*FIRST*MIDDLE***MI*SSN~");
	        s270A.Append(SS);
	        s270A.Append("DMG*D8*DOB*GENDER~");
	        s270A.Append(SS);
	        s270A.Append("DTP*291*D8*20060501~");
	        s270A.Append(SS);
	        s270A.Append("EQ*30~");
	        s270A.Append(SS);
	        s270A.Append("SE*13*ST02~");
	        s270A.Append(SS);
	        s270A.Append("GE*1*GS06~");
	        s270A.Append(SS);
	        s270A.Append("IEA*1*ISA13~");
            s270A.Append(SS);

            return s270A.ToString();
        }

        private void menuCertificateRemove_Click(object sender, EventArgs e)
        {
            // The model is left with no client certificate, and the menu label returns to its
            // default.
            this.tcpModel.Security.Certificates.Clear();
            this.menuOptionsCertificate.Text = "&Client Certificate";
            this.menuCertificateRemove.Enabled = false;
        }

        private void menuCertificateSelect_Click(object sender, EventArgs e)
        {
            this.showCertificateForm(false);
        }

        private void menuHelpAbout_Click(object sender, EventArgs e)
        {
            frmAbout about = new frmAbout(APP_NAME);
            about.ShowDialog();
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {

        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            //Create 270
            string s270 = "";
            // Framing: the six-digit field is 1 here. Example: a 100-character 270 gives "000001"
            // plus the text (106 characters), sent as "000106" followed by those 106 characters.
            string iLen = "";
            string iFormat = "";
            string iSizeS = "";
            int iSizeF = 1;

            s270 = CreateGood270();
            iSizeS = string.Format("{0:D6}", iSizeF);
            iSizeS += s270;

            iLen = string.Format("{0:D6}", iSizeS.Length);
            iFormat = string.Format("{0}{1}", iLen, iSizeS);

            tcp1.Write(iFormat);
        }

        /// <summary>
        /// Identical to menuItem2_Click apart from the source file, so both test messages are
        /// framed the same way.
        /// </summary>
        private void menuItem3_Click(object sender, EventArgs e)
        {
            //Create 270
            string s270 = "";
            string iLen = "";
            string iFormat = "";
            string iSizeS = "";
            int iSizeF = 1;

            s270 = CreateBad270();
            iSizeS = string.Format("{0:D6}", iSizeF);
            iSizeS += s270;

            iLen = string.Format("{0:D6}", iSizeS.Length);
            iFormat = string.Format("{0}{1}", iLen, iSizeS);

            tcp1.Write(iFormat);
        }

        private void menuItem4_Click(object sender, EventArgs e)
        {
            // Traced: "000001QUIT" is 10 characters long, so the bytes sent are
            // "000010000001QUIT".
            string s270 = "QUIT";
            string iLen = "";
            string iFormat = "";
            string iSizeS = "";
            int iSizeF = 1;

            iSizeS = string.Format("{0:D6}", iSizeF);
            iSizeS += s270;

            iLen = string.Format("{0:D6}", iSizeS.Length);
            iFormat = string.Format("{0}{1}", iLen, iSizeS);

            tcp1.Write(iFormat);
        }

        private void menuItem5_Click(object sender, EventArgs e)
        {

            //Open File Dialog
            string s270 = "";
            string iLen = "";
            string iFormat = "";
            string iSizeS = "";
            // Unlike most commands this one sends 0 in the six-digit field, so a picked file goes
            // out as "000000" followed by the file text, unchanged.
            int iSizeF = 0;

            DialogResult result = openFileDialog1.ShowDialog();

            if (result == DialogResult.OK) // Test result.
            {
                string file = openFileDialog1.FileName;
                try
                {
                    // Only IOException is caught here: a cancelled dialog sends nothing, and a read
                    // or write failure sends nothing and is shown. Other exceptions still propagate.
                    s270 = File.ReadAllText(file);

                    //Build output fname
                    OutPutfile = file;
                    // Remembering this path makes tcp1_StateChanged save the whole display next to
                    // the picked file when the connection closes. For example, claims.edi gives
                    // claims.edi.txt.
                    OutPutfile += ".txt";

                    iSizeS = string.Format("{0:D6}", iSizeF);
                    iSizeS += s270;

                    iLen = string.Format("{0:D6}", iSizeS.Length);
                    iFormat = string.Format("{0}{1}", iLen, iSizeS);

                    tcp1.Write(iFormat);
                }
                catch (IOException exception)
                {
                    this.showError(exception.Message);
                }
            }



        }

        /// <summary>
        /// Builds a 270 from Create270A with fixed demo values and the current time, and writes it
        /// to disk; nothing is sent over the socket.
        /// </summary>
        private void menuItem6_Click(object sender, EventArgs e)
        {
            DateTime myDateTime = DateTime.Now;
            string sortTime = myDateTime.ToString("HHmm");
            string isaDate = myDateTime.ToString("yyyyMMdd");
            string serDate = myDateTime.ToString("yyMMdd");




            //setup  fields
            string ISA13 = string.Format("{0:D9}", 1);
            string GS06 = string.Format("{0:D4}", 1);
            string ST02 = string.Format("{0:D3}", 1);
            string TRN02 = @"93175-111111";
            string TRN03 = "9877281234";

            string s270 = Create270A();

            // Substitution is literal and replaces every occurrence. For example, "SE*13*ST02~"
            // becomes "SE*13*001~", and TIME is filled in three segments.
            s270 = s270.Replace("ISA13", ISA13);
            s270 = s270.Replace("GS06", GS06);
            s270 = s270.Replace("ST02", ST02);
            s270 = s270.Replace("ZIPCODE", "32308");
            s270 = s270.Replace("LAST", "DOE");
            s270 = s270.Replace("FIRST", "JOHN");
            s270 = s270.Replace("MIDDLE", "");
            s270 = s270.Replace("SSN", "123456789");
            s270 = s270.Replace("DOB", "19781015");
            s270 = s270.Replace("GENDER", "M");
            s270 = s270.Replace("TRN02", TRN02);
            s270 = s270.Replace("TRN03", TRN03);
            // DATE1 takes the eight-digit yyyyMMdd date and DATE2 the six-digit yyMMdd date, both
            // from the same DateTime.Now call as TIME.
            s270 = s270.Replace("DATE1", isaDate);
            s270 = s270.Replace("DATE2", serDate);
            s270 = s270.Replace("TIME", sortTime);

            //write out to file


            try
            {
                string dPath = "C:\\";
                string dFile = string.Format(@"{0}270.txt", dPath);

                // Passing false overwrites any earlier 270.txt instead of appending to it.
                using (StreamWriter outfile = new StreamWriter(dFile, false))
                {
                    outfile.Write(s270);
                }

            }
            catch (Exception exception)
            {
                this.showError(exception.Message);
            }

        }

        private void menuItem7_Click(object sender, EventArgs e)
        {
            // Framed like QUIT: "000001CLEAN" is 11 characters, so the frame sent is
            // "000011000001CLEAN".
            string s270 = "CLEAN";
            string iLen = "";
            string iFormat = "";
            string iSizeS = "";
            int iSizeF = 1;

            iSizeS = string.Format("{0:D6}", iSizeF);
            iSizeS += s270;

            iLen = string.Format("{0:D6}", iSizeS.Length);
            iFormat = string.Format("{0}{1}", iLen, iSizeS);

            tcp1.Write(iFormat);
        }

        private void menuItem8_Click(object sender, EventArgs e)
        {
            //Get Cert File
            string s270 = "LOG1";
            string iLen = "";
            string iFormat = "";
            string iSizeS = "";
            int iSizeF = 1;

            iSizeS = string.Format("{0:D6}", iSizeF);
            iSizeS += s270;

            iLen = string.Format("{0:D6}", iSizeS.Length);
            iFormat = string.Format("{0}{1}", iLen, iSizeS);

            tcp1.Write(iFormat);
        }

        private void menuItem9_Click(object sender, EventArgs e)
        {
            // Sent verbatim after the numeric field; the whole frame is "000030" followed by
            // "000001" and these 24 characters.
            string s270 = "ESTEST~1000000000V000000";
            string iLen = "";
            string iFormat = "";
            string iSizeS = "";
            int iSizeF = 1;

            iSizeS = string.Format("{0:D6}", iSizeF);
            iSizeS += s270;

            iLen = string.Format("{0:D6}", iSizeS.Length);
            iFormat = string.Format("{0}{1}", iLen, iSizeS);

            tcp1.Write(iFormat);
        }

        private void menuItem10_Click(object sender, EventArgs e)
        {
            //Send Message for files folder
            string s270 = @"FILES";
            string iLen = "";
            string iFormat = "";
            string iSizeS = "";
            int iSizeF = 1;


            iSizeS = string.Format("{0:D6}", iSizeF);
            iSizeS += s270;

            iLen = string.Format("{0:D6}", iSizeS.Length);
            iFormat = string.Format("{0}{1}", iLen, iSizeS);

            tcp1.Write(iFormat);
        }

        private void menuItem11_Click(object sender, EventArgs e)
        {
            //Send Message for Get specific file
            string gfname = string.Empty;
            // Nothing is sent unless the dialog returns OK. On OK the entered text is appended
            // after GETFILE~ without checks.
            InputData fn = new InputData();
            DialogResult result = fn.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                gfname = fn.returnData;
                
                // Example: a.txt gives "000001GETFILE~a.txt", which is 19 characters, so the frame
                // is "000019000001GETFILE~a.txt".
                string s270 = string.Format("GETFILE~{0}", gfname);
                string iLen = "";
                string iFormat = "";
                string iSizeS = "";
                int iSizeF = 1;


                iSizeS = string.Format("{0:D6}", iSizeF);
                iSizeS += s270;

                iLen = string.Format("{0:D6}", iSizeS.Length);
                iFormat = string.Format("{0}{1}", iLen, iSizeS);

                tcp1.Write(iFormat);
            }
        }

        private void menuItem12_Click(object sender, EventArgs e)
        {
            //Send Message for Get EVENT file
            string s270 = "EVENT";
            string iLen = "";
            string iFormat = "";
            string iSizeS = "";
            int iSizeF = 1;


            iSizeS = string.Format("{0:D6}", iSizeF);
            iSizeS += s270;

            iLen = string.Format("{0:D6}", iSizeS.Length);
            iFormat = string.Format("{0}{1}", iLen, iSizeS);

            tcp1.Write(iFormat);
            
        }

        private void menuItem13_Click(object sender, EventArgs e)
        {
            //Get single file
            string s270 = "GETEDI~446";
            string iLen = "";
            string iFormat = "";
            string iSizeS = "";
            // Like Pick 270 this sends 0 in the numeric field: "000000GETEDI~446" is 16
            // characters, so the frame is "000016000000GETEDI~446".
            int iSizeF = 0;


            iSizeS = string.Format("{0:D6}", iSizeF);
            iSizeS += s270;

            iLen = string.Format("{0:D6}", iSizeS.Length);
            iFormat = string.Format("{0}{1}", iLen, iSizeS);

            tcp1.Write(iFormat);

        }

        private void menuItem14_Click(object sender, EventArgs e)
        {
            //Get a RPT1 File
            string s270 = "RPT01";
            string iLen = "";
            string iFormat = "";
            string iSizeS = "";
            int iSizeF = 1;


            iSizeS = string.Format("{0:D6}", iSizeF);
            iSizeS += s270;

            iLen = string.Format("{0:D6}", iSizeS.Length);
            iFormat = string.Format("{0}{1}", iLen, iSizeS);

            tcp1.Write(iFormat);

        }

        private void menuLocalEcho_Click(object sender, EventArgs e)
        {
            // The check mark and the model flag are set together, so the saved session keeps the
            // choice.
            this.menuLocalEcho.Checked = !this.menuLocalEcho.Checked;
            this.tcpModel.LocalEcho = this.menuLocalEcho.Checked;
        }

        private void menuOptionsCRLF_Click(object sender, EventArgs e)
        {
            this.menuOptionsCRLF.Checked = !this.menuOptionsCRLF.Checked;
            this.tcpModel.UseCrLf = this.menuOptionsCRLF.Checked;
        }

        private void menuOptionsSecurityCA_Click(object sender, EventArgs e)
        {
            // Only the check mark changes; tcpModel_CertificatePresented reads it when a server
            // certificate arrives.
            this.menuOptionsSecurityCA.Checked = !this.menuOptionsSecurityCA.Checked;
        }

        private void menuOptionsSecurityDate_Click(object sender, EventArgs e)
        {
            this.menuOptionsSecurityDate.Checked = !this.menuOptionsSecurityDate.Checked;
        }

        private void menuOptionsSecurityName_Click(object sender, EventArgs e)
        {
            this.menuOptionsSecurityName.Checked = !this.menuOptionsSecurityName.Checked;
        }

        private void menuSessionClose_Click(object sender, EventArgs e)
        {
            // The title shows Closing until tcp1_StateChanged reports Closed and resets it.
            this.Text = APP_NAME + "  Closing...";
            string s270 = "QUIT";
            string iLen = "";
            string iFormat = "";
            string iSizeS = "";
            int iSizeF = 1;
            
            iSizeS = string.Format("{0:D6}", iSizeF);
            iSizeS += s270;

            iLen = string.Format("{0:D6}", iSizeS.Length);
            iFormat = string.Format("{0}{1}", iLen, iSizeS);
            
            // The QUIT frame is written before the model closes, so the peer gets the command on
            // the open connection.
            this.tcp1.Write(iFormat);
            
            this.tcpModel.Close();
        }

        private void menuSessionConnect_Click(object sender, EventArgs e)
        {
            // The dialog edits tcpModel directly. The connection starts only when it returns OK.
            frmConnect connect = new frmConnect(APP_NAME, this.tcpModel);
            if (connect.ShowDialog(this) == DialogResult.OK)
            {
                this.txtDisplay.Clear();
                this.txtDisplay.Focus();
                // ConnectAndRead runs through tcp1.Start with a WaitCallback, so the menu handler
                // returns at once; results come back through the Data and StateChanged events.
                this.tcp1.Start(new WaitCallback(this.tcpModel.ConnectAndRead), null);
            }
            // Reset even when the dialog is cancelled, so a file picked before Connect is no
            // longer saved on the next close; Pick 270 must follow Connect for its output to be
            // kept.
            OutPutdata = string.Empty;
            OutPutfile = string.Empty;
        }

        private void menuSessionExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void pbBackground_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.dart.com/ptsknet.aspx");
        }

        private void pbBackground_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void pbBackground_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        private void pbBackground_Paint(object sender, PaintEventArgs e)
        {
            Font fontStrStock = new Font("Arial", 14, FontStyle.Bold);
            // Centers the text vertically. With the 60-pixel box, a 22-pixel font height gives nY
            // = 30 - 11 = 19.
            int nY = pbBackground.Height / 2 - (fontStrStock.Height / 2);
            e.Graphics.DrawString(APP_NAME, fontStrStock, Brushes.Black, 10, nY);
            // A new font is made and disposed on every paint.
            fontStrStock.Dispose();
        }

        private void saveSettings()
        {
            // Certificates are cleared before serializing, so a chosen client certificate never
            // goes into session.dat and must be picked again after a restart.
            this.tcpModel.Security.Certificates.Clear();
            // FileMode.Create replaces any existing session.dat with the current settings.
            using (FileStream stream = new FileStream(Application.StartupPath + @"\session.dat", FileMode.Create, FileAccess.Write))
            {
                this.tcpModel.Tcp.Serialize(this.tcpModel, stream);
            }
        }

        private void showError(string msg)
        {
            MessageBox.Show(msg, APP_NAME + " Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public void showCertificateForm(bool onWorker)
        {
            CertificateListForm form = new CertificateListForm();
            // True only when called from the CertificateRequested handler, where the form is
            // centered on the screen.
            if (onWorker)
            {
                form.StartPosition = FormStartPosition.CenterScreen;
            }
            if (form.ShowDialog() == DialogResult.OK)
            {
                // The model holds at most the one certificate chosen here, replacing any earlier
                // one.
                this.tcpModel.Security.Certificates.Clear();
                this.tcpModel.Security.Certificates.Add(form.SelectedCertificate);
                this.menuOptionsCertificate.Text = "&Client Certificate  [" + (CertificateListForm.Certificate.GetIssuedBy(form.SelectedCertificate) ?? "") + "]";
                // The label shows the certificate's friendly name when it has one, otherwise its
                // issuer.
                if (form.SelectedCertificate.FriendlyName != "")
                {
                    this.menuOptionsCertificate.Text = "&Client Certificate  [" + (form.SelectedCertificate.FriendlyName ?? "") + "]";
                }
                else
                {
                    this.menuOptionsCertificate.Text = "&Client Certificate  [" + (CertificateListForm.Certificate.GetIssuedBy(form.SelectedCertificate) ?? "") + "]";
                }
                this.menuCertificateRemove.Enabled = true;
            }
        }

        private void tcp1_Data(object sender, DataEventArgs e)
        {
            // Only received data is shown; sent text appears only through local echo in
            // txtDisplay_KeyPress.
            if (e.Data.Direction == DataDirection.Read)
            {
                this.txtDisplay.AppendText(e.Data.ToString());
            }
        }

        private void tcp1_StateChanged(object sender, EventArgs e)
        {
            // Only Connected, SecurelyConnected and Closed update the window; other states leave
            // it unchanged.
            switch (this.tcpModel.State)
            {
                case ConnectionState.Connected:
                    // The connected cases disable Connect and enable Close, and Closed reverses
                    // this, so only one of the two is usable at a time.
                    this.Text = APP_NAME + "  [Connected to " + this.tcpModel.RemoteEndPoint.ToString() + "]";
                    this.txtDisplay.BackColor = SystemColors.Window;
                    this.menuSessionConnect.Enabled = false;
                    this.menuSessionClose.Enabled = true;
                    return;

                case ConnectionState.SecurelyConnected:
                    this.Text = APP_NAME + "  [Securely Connected to " + this.tcpModel.RemoteEndPoint.ToString() + "]";
                    this.txtDisplay.BackColor = SystemColors.Window;
                    this.menuSessionConnect.Enabled = false;
                    this.menuSessionClose.Enabled = true;
                    return;

                case ConnectionState.Closed:
                    this.Text = APP_NAME + "  [Not Connected]";
                    this.txtDisplay.BackColor = SystemColors.InactiveCaption;
                    this.menuSessionConnect.Enabled = true;
                    this.menuSessionClose.Enabled = false;
                    //write file when closed
                    if (OutPutfile != string.Empty)
                    {
                        // Everything in the display is saved, including local echo, overwriting
                        // the file. OutPutfile stays set, so each later close overwrites it again
                        // until Connect clears it.
                        using (StreamWriter writer = new StreamWriter(OutPutfile, false))
                        {
                            writer.Write(this.txtDisplay.Text);
                            writer.Close();
                        }
                    }
                    return;
            }
        }

        private void tcp1_Error(object sender, Dart.Sockets.ErrorEventArgs e)
        {
            // The inner message is added only when the outer message contains "see inner
            // exception", compared in lower case.
            if (e.GetException().Message.ToLower().Contains("see inner exception"))
            {
                this.showError(e.GetException().Message + "\r\n\r\nInner Exception: " + e.GetException().InnerException.Message);
            }
            else
            {
                this.showError(e.GetException().Message);
            }
        }

        /// <summary>
        /// Decides whether to accept the server certificate. Each failure the user has not chosen
        /// to ignore is listed, and the user may still override. Only NotTimeValid and
        /// UntrustedRoot chain statuses and a name mismatch can be ignored; any other chain status is
        /// always listed.
        /// </summary>
        private void tcpModel_CertificatePresented(object sender, RemoteCertificateEventArgs e)
        {
            bool accept = true;
            string message = "The server could not be validated for the following reason(s):";
            if ((e.SslPolicyErrors & SslPolicyErrors.RemoteCertificateChainErrors) != SslPolicyErrors.None)
            {
                // Every chain status is checked, so a certificate with several problems lists each
                // of them.
                foreach (X509ChainStatus status in e.Chain.ChainStatus)
                {
                    if (status.Status != X509ChainStatusFlags.NoError)
                    {
                        if ((status.Status == X509ChainStatusFlags.NotTimeValid) && !this.menuOptionsSecurityDate.Checked)
                        {
                            message = message + "\r\n    -The certificate date was invalid";
                            accept = false;
                            // continue skips the checks below, so a date failure is listed once.
                            continue;
                        }
                        if ((status.Status == X509ChainStatusFlags.UntrustedRoot) && !this.menuOptionsSecurityCA.Checked)
                        {
                            message = message + "\r\n    -The certificate CA was not trusted";
                            // No continue is needed here: the next check excludes UntrustedRoot,
                            // so an untrusted CA is never also listed as an invalid chain.
                            accept = false;
                        }
                        // Statuses other than these two cannot be ignored from the menu. Example:
                        // UntrustedRoot with Ignore Untrusted CA checked, plus Revoked, lists only
                        // the Revoked line.
                        if ((status.Status != X509ChainStatusFlags.NotTimeValid) && (status.Status != X509ChainStatusFlags.UntrustedRoot))
                        {
                            message = message + "\r\n    -The certificate chain was invalid (" + status.Status + ")";
                            accept = false;
                        }
                    }
                }
            }
            // Checked apart from the chain errors, so a name mismatch can be the only reason
            // listed.
            if (((e.SslPolicyErrors & SslPolicyErrors.RemoteCertificateNameMismatch) != SslPolicyErrors.None) && !this.menuOptionsSecurityName.Checked)
            {
                message = message + "\r\n    -The certificate name was invalid";
                accept = false;
            }
            if (!accept)
            {
                message = message + "\r\n\r\nDo you wish to override the security check?";
                if (MessageBox.Show(message, "Security Alert: Server could not be validated", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    accept = true;
                }
            }
            // Set in every case, so the model always gets an answer: true when there was nothing
            // to report or the user chose Yes.
            this.tcpModel.AcceptCertificate = accept;
        }

        private void tcpModel_CertificateRequested(object sender, LocalCertificateEventArgs e)
        {
            // Passing true centers the list form on the screen.
            this.showCertificateForm(true);
        }

        private void txtDisplay_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key handled keeps typing from editing the display, which changes only
            // through received data or echo.
            e.Handled = true;
            // Keys typed while Closed are dropped and not echoed.
            if (this.tcpModel.State != ConnectionState.Closed)
            {
                string data;
                // Enter sends CR alone unless CR -> CRLF is checked, in which case it sends CRLF.
                if ((e.KeyChar == '\r') && this.menuOptionsCRLF.Checked)
                {
                    data = "\r\n";
                }
                else
                {
                    data = e.KeyChar.ToString();
                }
                try
                {
                    this.tcpModel.Write(data);
                }
                catch (Exception exception)
                {
                    // A write failure is passed to tcp1.Marshal instead of being thrown from the
                    // key handler.
                    this.tcp1.Marshal(exception);
                }
                // Echo follows the write attempt, so a character is shown even if its write threw.
                if (this.menuLocalEcho.Checked)
                {
                    this.txtDisplay.AppendText(data);
                }
            }
        }
    }
}
