namespace TcpClient
{
    using Dart.Samples;
    using Dart.Sockets;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class frmMain : Form
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.txtDisplay = new System.Windows.Forms.TextBox();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.menuSession = new System.Windows.Forms.MenuItem();
            this.menuSessionConnect = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuSessionClose = new System.Windows.Forms.MenuItem();
            this.menuSep1 = new System.Windows.Forms.MenuItem();
            this.menuSessionExit = new System.Windows.Forms.MenuItem();
            this.menuOptions = new System.Windows.Forms.MenuItem();
            this.menuLocalEcho = new System.Windows.Forms.MenuItem();
            this.menuOptionsCRLF = new System.Windows.Forms.MenuItem();
            this.menuSep2 = new System.Windows.Forms.MenuItem();
            this.menuOptionsSecurity = new System.Windows.Forms.MenuItem();
            this.menuOptionsSecurityCA = new System.Windows.Forms.MenuItem();
            this.menuOptionsSecurityName = new System.Windows.Forms.MenuItem();
            this.menuOptionsSecurityDate = new System.Windows.Forms.MenuItem();
            this.menuOptionsCertificate = new System.Windows.Forms.MenuItem();
            this.menuCertificateSelect = new System.Windows.Forms.MenuItem();
            this.menuCertificateRemove = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.menuItem11 = new System.Windows.Forms.MenuItem();
            this.menuItem12 = new System.Windows.Forms.MenuItem();
            this.menuItem13 = new System.Windows.Forms.MenuItem();
            this.menuHelp = new System.Windows.Forms.MenuItem();
            this.menuHelpAbout = new System.Windows.Forms.MenuItem();
            this.pbBackground = new System.Windows.Forms.PictureBox();
            this.tcp1 = new Dart.Sockets.Tcp(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.menuItem14 = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackground)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDisplay
            // 

            this.txtDisplay.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.txtDisplay.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.txtDisplay.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDisplay.ForeColor = System.Drawing.Color.Black;
            this.txtDisplay.Location = new System.Drawing.Point(0, 60);
            this.txtDisplay.MaxLength = 0;
            this.txtDisplay.Multiline = true;
            this.txtDisplay.Name = "txtDisplay";
            this.txtDisplay.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDisplay.Size = new System.Drawing.Size(546, 302);
            this.txtDisplay.TabIndex = 0;
            this.txtDisplay.TabStop = false;
            this.txtDisplay.WordWrap = false;
            this.txtDisplay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDisplay_KeyPress);
            // 
            // mainMenu

            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuSession,
            this.menuOptions,
            this.menuHelp});
            // 
            // menuSession

            // 
            this.menuSession.Index = 0;
            this.menuSession.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuSessionConnect,
            this.menuItem6,
            this.menuSessionClose,
            this.menuSep1,
            this.menuSessionExit});
            this.menuSession.Text = "&Session";
            // 
            // menuSessionConnect

            // 
            this.menuSessionConnect.Index = 0;
            this.menuSessionConnect.Text = "&Connect ...";
            this.menuSessionConnect.Click += new System.EventHandler(this.menuSessionConnect_Click);
            // 
            // menuItem6

            // 
            this.menuItem6.Index = 1;
            this.menuItem6.Text = "&Auto Run";
            this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
            // 
            // menuSessionClose

            // 
            this.menuSessionClose.Enabled = false;
            this.menuSessionClose.Index = 2;
            this.menuSessionClose.Text = "C&lose";
            this.menuSessionClose.Click += new System.EventHandler(this.menuSessionClose_Click);
            // 
            // menuSep1

            // 
            this.menuSep1.Index = 3;
            this.menuSep1.Text = "-";
            // 
            // menuSessionExit

            // 
            this.menuSessionExit.Index = 4;
            this.menuSessionExit.Text = "E&xit";
            this.menuSessionExit.Click += new System.EventHandler(this.menuSessionExit_Click);
            // 
            // menuOptions

            // 
            this.menuOptions.Index = 1;
            this.menuOptions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuLocalEcho,
            this.menuOptionsCRLF,
            this.menuSep2,
            this.menuOptionsSecurity,
            this.menuOptionsCertificate,
            this.menuItem1});
            this.menuOptions.Text = "&Options";
            // 
            // menuLocalEcho

            // 
            this.menuLocalEcho.Index = 0;
            this.menuLocalEcho.Text = "Local Echo";
            this.menuLocalEcho.Click += new System.EventHandler(this.menuLocalEcho_Click);
            // 
            // menuOptionsCRLF

            // 
            this.menuOptionsCRLF.Checked = true;
            this.menuOptionsCRLF.Index = 1;
            this.menuOptionsCRLF.Text = "CR -> CRLF";
            this.menuOptionsCRLF.Click += new System.EventHandler(this.menuOptionsCRLF_Click);
            // 
            // menuSep2

            // 
            this.menuSep2.Index = 2;
            this.menuSep2.Text = "-";
            // 
            // menuOptionsSecurity

            // 
            this.menuOptionsSecurity.Index = 3;
            this.menuOptionsSecurity.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.menuOptionsSecurityCA,
            this.menuOptionsSecurityName,
            this.menuOptionsSecurityDate});
            this.menuOptionsSecurity.Text = "&Security";
            // 
            // menuOptionsSecurityCA

            // 
            this.menuOptionsSecurityCA.Index = 0;
            this.menuOptionsSecurityCA.Text = "Ignore &Untrusted CA";
            this.menuOptionsSecurityCA.Click += new System.EventHandler(this.menuOptionsSecurityCA_Click);
            // 
            // menuOptionsSecurityName

            // 
            this.menuOptionsSecurityName.Index = 1;
            this.menuOptionsSecurityName.Text = "Ignore Invalid &Name";
            this.menuOptionsSecurityName.Click += new System.EventHandler(this.menuOptionsSecurityName_Click);
            // 
            // menuOptionsSecurityDate

            // 
            this.menuOptionsSecurityDate.Index = 2;
            this.menuOptionsSecurityDate.Text = "Ignore Invalid &Date";
            this.menuOptionsSecurityDate.Click += new System.EventHandler(this.menuOptionsSecurityDate_Click);
            // 
            // menuOptionsCertificate

            // 
            this.menuOptionsCertificate.Index = 4;
            this.menuOptionsCertificate.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuCertificateSelect,
            this.menuCertificateRemove});
            this.menuOptionsCertificate.Text = "&Client Certificate";
            // 
            // menuCertificateSelect

            // 
            this.menuCertificateSelect.Index = 0;
            this.menuCertificateSelect.Text = "&Select ...";
            this.menuCertificateSelect.Click += new System.EventHandler(this.menuCertificateSelect_Click);
            // 
            // menuCertificateRemove

            // 
            this.menuCertificateRemove.Enabled = false;
            this.menuCertificateRemove.Index = 1;
            this.menuCertificateRemove.Text = "&Remove";
            this.menuCertificateRemove.Click += new System.EventHandler(this.menuCertificateRemove_Click);
            // 
            // menuItem1

            // 
            this.menuItem1.Index = 5;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem2,
            this.menuItem3,
            this.menuItem5,
            this.menuItem4,
            this.menuItem7,
            this.menuItem8,
            this.menuItem9,
            this.menuItem10,
            this.menuItem11,
            this.menuItem12,
            this.menuItem13,
            this.menuItem14});
            this.menuItem1.Text = "270 Request";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2

            // 
            this.menuItem2.Index = 0;
            this.menuItem2.Text = "Good 270";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // menuItem3

            // 
            this.menuItem3.Index = 1;
            this.menuItem3.Text = "Bad 270";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // menuItem5

            // 
            this.menuItem5.Index = 2;
            this.menuItem5.Text = "Pick 270";
            this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
            // 
            // menuItem4

            // 
            this.menuItem4.Index = 3;
            this.menuItem4.Text = "QUIT";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // menuItem7

            // 
            this.menuItem7.Index = 4;
            this.menuItem7.Text = "Clean";
            this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
            // 
            // menuItem8

            // 
            this.menuItem8.Index = 5;
            this.menuItem8.Text = "CertFile";
            this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
            // 
            // menuItem9

            // 
            this.menuItem9.Index = 6;
            this.menuItem9.Text = "ES Test";
            this.menuItem9.Click += new System.EventHandler(this.menuItem9_Click);
            // 
            // menuItem10

            // 
            this.menuItem10.Index = 7;
            this.menuItem10.Text = "FILES";
            this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
            // 
            // menuItem11

            // 
            this.menuItem11.Index = 8;
            this.menuItem11.Text = "GetFile";
            this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
            // 
            // menuItem12

            // 
            this.menuItem12.Index = 9;
            this.menuItem12.Text = "GetEVENTS";
            this.menuItem12.Click += new System.EventHandler(this.menuItem12_Click);
            // 
            // menuItem13

            // 
            this.menuItem13.Index = 10;
            this.menuItem13.Text = "GetEDIData";
            this.menuItem13.Click += new System.EventHandler(this.menuItem13_Click);
            // 
            // menuHelp

            // 
            this.menuHelp.Index = 2;
            this.menuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuHelpAbout});
            this.menuHelp.Text = "&Help";
            // 
            // menuHelpAbout

            // 
            this.menuHelpAbout.Index = 0;
            this.menuHelpAbout.Text = "&About ...";
            this.menuHelpAbout.Click += new System.EventHandler(this.menuHelpAbout_Click);
            // 
            // pbBackground

            // 
            this.pbBackground.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.pbBackground.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbBackground.BackgroundImage")));
            this.pbBackground.Location = new System.Drawing.Point(0, 0);
            this.pbBackground.Name = "pbBackground";
            this.pbBackground.Size = new System.Drawing.Size(306, 60);
            this.pbBackground.TabIndex = 67;
            this.pbBackground.TabStop = false;
            this.pbBackground.Click += new System.EventHandler(this.pbBackground_Click);
            this.pbBackground.MouseEnter += new System.EventHandler(this.pbBackground_MouseEnter);
            this.pbBackground.MouseLeave += new System.EventHandler(this.pbBackground_MouseLeave);
            this.pbBackground.Paint += new System.Windows.Forms.PaintEventHandler(this.pbBackground_Paint);
            // 
            // tcp1

            // 
            this.tcp1.SynchronizingObject = this;
            this.tcp1.Data += new System.EventHandler<Dart.Sockets.DataEventArgs>(this.tcp1_Data);
            this.tcp1.Error += new System.EventHandler<Dart.Sockets.ErrorEventArgs>(this.tcp1_Error);
            this.tcp1.StateChanged += new System.EventHandler(this.tcp1_StateChanged);
            // 
            // openFileDialog1

            // 
            this.openFileDialog1.Title = "Select a 270 EDI file";
            // 
            // label1

            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(338, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 24);
            this.label1.TabIndex = 68;
            this.label1.Text = "VistA Fee 5010";
            // 
            // label2

            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(393, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 24);
            this.label2.TabIndex = 69;
            // 
            // menuItem14

            // 
            this.menuItem14.Index = 11;
            this.menuItem14.Text = "GetRPT1";
            this.menuItem14.Click += new System.EventHandler(this.menuItem14_Click);
            // 
            // frmMain

            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(546, 373);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pbBackground);
            this.Controls.Add(this.txtDisplay);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenu;
            this.MinimumSize = new System.Drawing.Size(400, 400);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tcp Client";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbBackground)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        [STAThread]
        private static void Main()
        {
            Application.Run(new frmMain());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
