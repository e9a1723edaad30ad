/*
 * Hosts a Windows Forms control in a management console form view that shows and drives the
 * FenvoMex Windows service and lays out tabs for configuration, file viewing, service settings,
 * imports and reports. The constructor builds the child controls, loads settings, sizes the memory
 * bars and starts two background loops. The Start and Stop buttons clear buttonsEnabled, repaint,
 * then hand the shared ServiceController to a worker thread. That worker reports failures back on
 * the UI thread through Invoke and sets the flag again whether or not the call failed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.VisualBasic.Devices;
using System.Security.Permissions;
using Microsoft.ManagementConsole;
using System.ServiceProcess;
using Crypto;
using System.Net.NetworkInformation;

namespace FenvoMexSettings
{
   public partial class LANMEROControl : UserControl, IFormViewControl
   {
       // The FenvoMex service that the Control tab shows, starts and stops.
       private ServiceController sc = new ServiceController("FenvoMex");
       // Cleared while a start or stop runs; updateControlStatus then keeps the buttons disabled.
       private bool buttonsEnabled = true;
       /// <summary>
       /// Supplies the machine's physical and virtual memory totals that the constructor uses as
       /// the memory bars' maxima.
       /// </summary>
       private ComputerInfo ci = new ComputerInfo();
       /// <summary>
       /// Reads the "_Total" instance, which covers all processors together rather than a single
       /// core.
       /// </summary>
       private PerformanceCounter cpuCounter = new PerformanceCounter("Processor", "% Processor Time", "_Total");
       // The CPU bar shows the mean of the last ten samples, one taken each turn of the loop.
       private List<float> cpuSamples = new List<float>(new float[10]);

       /// <summary>
       /// The order matters: the controls must exist before ReadRegistry and the Maximum
       /// assignments touch them, and the threads start last so their loops only see a finished
       /// control.
       /// </summary>
       public LANMEROControl()
       {
           InitializeComponent();
           ReadRegistry();
           // The memory bars count MB up to the machine's totals.
           physicalMemUsage.Maximum = (int)(ci.TotalPhysicalMemory / (1024 * 1024));
           // The byte totals are ulong and are divided before the int cast; for example 8589934592
           // bytes / 1048576 gives a maximum of 8192 MB.
           virtualMemUsage.Maximum = (int)(ci.TotalVirtualMemory / (1024 * 1024));
           // Background threads, so they end with the console.
           Thread statusThread = new Thread(updateControlLoop);
           statusThread.IsBackground = true;
           statusThread.Start();
           Thread performanceThread = new Thread(updatePerformanceLoop);
           performanceThread.IsBackground = true;
           performanceThread.Start();
       }

       /// <summary>
       /// Tabs are indexed in the order they were added, so index 2 is the "View Files" page; only
       /// that tab triggers DateChanged, and every other index does nothing.
       /// </summary>
       private void tabControl1_SelectedIndexChanged_1(object sender, EventArgs e)
       {
           switch (tabControl1.SelectedIndex)
           {
               case 0:
                   break;
               case 1:
                   break;
               case 2:
                   {
                       DateChanged();
                       break;
                   }
               default:
                   break;
           }

       }

       #region Start/Stop/Restart service

       // Start service

       private void startButton_Click(object sender, EventArgs e)
       {
           // Clears the "Settings Saved." note when a start is requested.
           savedSettingsLabel.Text = "";

           // The flag must drop before updateControlStatus runs, so the buttons are disabled while
           // the start is pending.
           buttonsEnabled = false;

           updateControlStatus();
           // Forces an immediate repaint so the disabled buttons show before the worker thread
           // begins.
           controlGroup.Refresh();
            
            // Start the service within another thread.
           Thread thread = new Thread(startService);
           // The controller is passed as the thread's object argument. This thread is not marked
           // background, so the process waits for Start to return.
           thread.Start(sc);
              
       }

       /// <summary>
       /// Event handler for Stop Button
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
       private void stopButton_Click(object sender, EventArgs e)
       {
           buttonsEnabled = false;
           updateControlStatus();
           controlGroup.Refresh();
            
           // Stop the service within another thread.
           Thread thread = new Thread(stopService);
           thread.Start(sc);

       }

       /// <summary>
       /// Event handler for Restart Button
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
       private void restartButton_Click(object sender, EventArgs e)
       {
           buttonsEnabled = false;
       }

        /// <summary>
        /// Start the service
        /// </summary>
        /// <param name="sc"></param>
       private void startService(object sc)
       {
           // ServiceController.Start only sends the start request; it returns without waiting for
           // the service to reach Running.
           try
           {
                 ((ServiceController)sc).Start();
           }
           catch
           {
               // Invoke runs the message box on the UI thread and blocks this worker until the box
               // is dismissed, so buttonsEnabled stays false while the error is shown.
               this.Invoke(new StringCallback(showMessage), "Cannot start LANMERO Service");
            }
           // Reached on both success and failure, which re-enables the buttons either way.
           buttonsEnabled = true;
       }

       /// <summary>
       /// Stop the service
       /// </summary>
       /// <param name="sc"></param>
       private void stopService(object sc)
       {
           // Stop likewise returns once the request is sent, not when the service has fully
           // stopped.
           try
           {
               ((ServiceController)sc).Stop();
           }
           catch
           {
               this.Invoke(new StringCallback(showMessage), "Cannot stop LANMERO Service");
           }
           buttonsEnabled = true;
       }

       /// <summary>
       /// Restart the service
       /// </summary>
       /// <param name="sc"></param>
       private void restartService(object sc)
       {
           // If the stop throws, the catch reports a failed stop and returns, and the start is never
           // tried.
           try
           {
               // Stop the service
               ((ServiceController)sc).Stop();
           }
           catch
           {
               this.Invoke(new StringCallback(showMessage), "Cannot stop LANMERO Service");
               // The flag is restored before the early return; otherwise a failed stop would leave
               // the buttons disabled.
               buttonsEnabled = true;
               return;
             
           }
           
           // Give 1 sec for shutdown and start
           Thread.Sleep(1000);
           // Start service
           try
           {
               ((ServiceController)sc).Start();
               // This line is reached only when Start did not throw, so the saved-settings note is
               // cleared only after a successful start request, on the thread that owns the label.
               this.Invoke(new VoidCallback(() => savedSettingsLabel.Text = ""));
           }

           catch
           {
               // This catch handles only a failed start; a failed stop has already been reported
               // and returned above.
               this.Invoke(new StringCallback(showMessage), "Cannot restart LANMERO Service");
           }
           
           buttonsEnabled = true;
       }
       /// <summary>
       /// Display given string in a message box.
       /// </summary>
       /// <param name="s"></param>
       private void showMessage(string s)
       {
           // Callers on worker threads reach this through Invoke, so the box is always shown on
           // the UI thread.
           MessageBox.Show(s);
       }
       #endregion

       /// <summary>
       /// Creates the child controls and lays them out on the tabs.
       /// </summary>
       private void InitializeComponent()
       {
           this.startButton = new Button();
           this.statusLabel = new Label();
           this.stopButton = new Button();
           this.restartButton = new Button();
           this.controlGroup = new GroupBox();
           this.performanceGroup = new GroupBox();
           this.virtualMemUsage = new ProgressBar();
           this.physicalMemUsage = new ProgressBar();
           this.virtualMemLabel = new Label();
           this.physicalMemLabel = new Label();
           this.cpuLabel = new Label();
           this.cpuUsage = new ProgressBar();
           this.tabControl1 = new TabControl();
           this.controlTab = new TabPage();
           this.tabEligibilityConfiguration = new TabPage();
           this.savedSettingsLabel = new Label();
           this.saveButton = new Button();
           this.DBNames = new GroupBox();
           this.label10 = new Label();
           this.logDb = new TextBox();
           this.label4 = new Label();
           this.label6 = new Label();
           this.dbGroup = new GroupBox();
           this.label3 = new Label();
           this.label2 = new Label();
           this.label1 = new Label();
           this.zipServerLabel = new Label();
           this.DBPassword = new TextBox();
           this.DBUser = new TextBox();
           this.zipDb = new TextBox();
           this.DBServerName = new TextBox();
           this.tabPage1 = new TabPage();
           this.lblIP = new Label();
           this.lblErrorMsg = new Label();
           this.lblErrorID = new Label();
           this.lblStatus = new Label();
           this.lblClearingHouse = new Label();
           this.lblResponseQual = new Label();
           this.lblResponseTime = new Label();
           this.lblRequestQual = new Label();
           this.lblRequestTime = new Label();
           this.btnBack = new Button();
           this.btnSelect = new Button();
           this.logDatePicker = new DateTimePicker();
           this.dataGridView1 = new DataGridView();
           this.webBrowser271 = new WebBrowser();
           this.webBrowser270 = new WebBrowser();
           this.label13 = new Label();
           this.label14 = new Label();
           this.label15 = new Label();
           this.label16 = new Label();
           this.label17 = new Label();
           this.label18 = new Label();
           this.groupBox2 = new GroupBox();
           this.groupBox3 = new GroupBox();
           this.mviURL = new TextBox();
           this.esURL = new TextBox();
           this.pkiCert = new TextBox();
           this.esSA = new TextBox();
           this.esPW = new TextBox();
           this.label19 = new Label();
           this.STCServer = new TextBox();
           this.label20 = new Label();
           this.STCDatabase = new TextBox();
           this.label21 = new Label();
           this.STCUser = new TextBox();
           this.STCPassword = new TextBox();
           this.stcGroup = new GroupBox();
           this.ansiDb = new TextBox();
           this.ansiGroup = new GroupBox();
           this.label22 = new Label();
           this.leieDB = new TextBox();
           this.leieGroup = new GroupBox();
           this.label23 = new Label();
           this.servicePort = new TextBox();
           this.label24 = new Label();
           this.controlPort = new TextBox();
           this.label25 = new Label();
           this.sslCertName = new TextBox();
           this.label26 = new Label();
           this.whiteIP = new TextBox();
           this.serviceGroup = new GroupBox();
           this.cbEnableDebug = new CheckBox();
           this.chkEnableLogging = new CheckBox();
           this.chkLogZeroLength = new CheckBox();
           this.label27 = new Label();
           this.txtLoggingDirectory = new TextBox();
           this.loggingGroup = new GroupBox();
           this.label28 = new Label();
           this.txtAatServer = new TextBox();
           this.label29 = new Label();
           this.txtAatDatabase = new TextBox();
           this.label30 = new Label();
           this.txtAatDatabaseUsername = new TextBox();
           this.label31 = new Label();
           this.txtAatDatabasePassword = new TextBox();
           this.aatGroup = new GroupBox();
           this.label32 = new Label();
           this.txtCdwServer = new TextBox();
           this.label33 = new Label();
           this.txtCdwDatabase = new TextBox();
           this.cdwGroup = new GroupBox();
           this.label34 = new Label();
           this.ZServer = new TextBox();
           this.label35 = new Label();
           this.ZDatabase = new TextBox();
           this.label36 = new Label();
           this.ZUser = new TextBox();
           this.label37 = new Label();
           this.ZPw = new TextBox();
           this.label38 = new Label();
           this.VMACFileName = new TextBox();
           this.button1 = new Button();
           this.button5 = new Button();
           this.label39 = new Label();
           this.txtZipUpdate = new TextBox();
           this.zipImportGroup = new GroupBox();
           this.label40 = new Label();
           this.LEIEServer = new TextBox();
           this.label41 = new Label();
           this.LEIEDatabase = new TextBox();
           this.label42 = new Label();
           this.LEIEUser = new TextBox();
           this.label43 = new Label();
           this.LEIEPw = new TextBox();
           this.label44 = new Label();
           this.LEIEFileName = new TextBox();
           this.button3 = new Button();
           this.button7 = new Button();
           this.label45 = new Label();
           this.txtLEIEUpdate = new TextBox();
           this.leieImportGroup = new GroupBox();
           this.label46 = new Label();
           this.ZipCodeWatchFolder = new TextBox();
           this.ZipCodeExt = new TextBox();
           this.button4 = new Button();
           this.label47 = new Label();
           this.LEIEWatchFolder = new TextBox();
           this.LEIEExt = new TextBox();
           this.button8 = new Button();
           this.label48 = new Label();
           this.NPIWatchFolder = new TextBox();
           this.NPIExt = new TextBox();
           this.cmdSaveNPI = new Button();
           this.watchGroup = new GroupBox();
           this.label49 = new Label();
           this.dateTimePicker1 = new DateTimePicker();
           this.label50 = new Label();
           this.dateTimePicker2 = new DateTimePicker();
           this.label51 = new Label();
           this.LANMEROReportName = new TextBox();
           this.button9 = new Button();
           this.tabPage3 = new TabPage();
           this.tabPage4 = new TabPage();
           this.tabPage5 = new TabPage();
           this.tbRequestTime = new TextBox();
           this.tbResponceTime = new TextBox();
           this.lblElapsedTime = new Label();
           this.lblEBReturn = new Label();
           this.lblTRNID = new Label();
           this.lblMVIStatus = new Label();
           this.lblMVITime = new Label();
           this.lblESRStatus = new Label();
           this.lblESRTime = new Label();
           this.openFileDialog1 = new OpenFileDialog();
           this.controlGroup.SuspendLayout();
           this.performanceGroup.SuspendLayout();
           this.tabControl1.SuspendLayout();
           this.controlTab.SuspendLayout();
           this.tabEligibilityConfiguration.SuspendLayout();
           this.DBNames.SuspendLayout();
           this.dbGroup.SuspendLayout();
           this.tabPage1.SuspendLayout();
           ((ISupportInitialize)(this.dataGridView1)).BeginInit();
           this.groupBox2.SuspendLayout();
           this.groupBox3.SuspendLayout();
           this.stcGroup.SuspendLayout();
           this.ansiGroup.SuspendLayout();
           this.leieGroup.SuspendLayout();
           this.serviceGroup.SuspendLayout();
           this.loggingGroup.SuspendLayout();
           this.aatGroup.SuspendLayout();
           this.cdwGroup.SuspendLayout();
           this.zipImportGroup.SuspendLayout();
           this.leieImportGroup.SuspendLayout();
           this.watchGroup.SuspendLayout();
           this.tabPage3.SuspendLayout();
           this.tabPage4.SuspendLayout();
           this.tabPage5.SuspendLayout();
           this.SuspendLayout();
           // 
           // startButton
           // 
           this.startButton.Location = new Point(16, 102);
           this.startButton.Name = "startButton";
           this.startButton.Size = new Size(64, 23);
           this.startButton.TabIndex = 1;
           this.startButton.Text = "Start";
           this.startButton.UseVisualStyleBackColor = true;
           this.startButton.Click += new EventHandler(this.startButton_Click);
           // 
           // statusLabel
           // 
           this.statusLabel.AutoSize = true;
           this.statusLabel.Location = new Point(13, 33);
           this.statusLabel.Name = "statusLabel";
           this.statusLabel.Size = new Size(76, 13);
           this.statusLabel.TabIndex = 0;
           this.statusLabel.Text = "Service Status";
           // 
           // stopButton
           // 
           this.stopButton.Location = new Point(110, 102);
           this.stopButton.Name = "stopButton";
           this.stopButton.Size = new Size(64, 23);
           this.stopButton.TabIndex = 2;
           this.stopButton.Text = "Stop";
           this.stopButton.UseVisualStyleBackColor = true;
           this.stopButton.Click += new EventHandler(this.stopButton_Click);
           // 
           // restartButton
           // 
           this.restartButton.Location = new Point(197, 102);
           this.restartButton.Name = "restartButton";
           this.restartButton.Size = new Size(64, 23);
           this.restartButton.TabIndex = 3;
           this.restartButton.Text = "Restart";
           this.restartButton.UseVisualStyleBackColor = true;
           this.restartButton.Click += new EventHandler(this.restartButton_Click);
           // 
           // controlGroup
           // 
           this.controlGroup.Controls.Add(this.label13);
           this.controlGroup.Controls.Add(this.statusLabel);
           this.controlGroup.Controls.Add(this.restartButton);
           this.controlGroup.Controls.Add(this.startButton);
           this.controlGroup.Controls.Add(this.stopButton);
           this.controlGroup.Location = new Point(6, 133);
           this.controlGroup.Name = "controlGroup";
           this.controlGroup.Size = new Size(612, 142);
           this.controlGroup.TabIndex = 1;
           this.controlGroup.TabStop = false;
           this.controlGroup.Text = "Service Control";
           // 
           // performanceGroup
           // 
           this.performanceGroup.Controls.Add(this.virtualMemUsage);
           this.performanceGroup.Controls.Add(this.physicalMemUsage);
           this.performanceGroup.Controls.Add(this.virtualMemLabel);
           this.performanceGroup.Controls.Add(this.physicalMemLabel);
           this.performanceGroup.Controls.Add(this.cpuLabel);
           this.performanceGroup.Controls.Add(this.cpuUsage);
           this.performanceGroup.Location = new Point(6, 7);
           this.performanceGroup.Name = "performanceGroup";
           this.performanceGroup.Size = new Size(612, 120);
           this.performanceGroup.TabIndex = 0;
           this.performanceGroup.TabStop = false;
           this.performanceGroup.Text = "Performance";
           // 
           // virtualMemUsage
           // 
           this.virtualMemUsage.BackColor = SystemColors.ControlDark;
           this.virtualMemUsage.Location = new Point(176, 78);
           this.virtualMemUsage.Name = "virtualMemUsage";
           this.virtualMemUsage.Size = new Size(430, 23);
           this.virtualMemUsage.Style = ProgressBarStyle.Continuous;
           this.virtualMemUsage.TabIndex = 5;
           // 
           // physicalMemUsage
           // 
           this.physicalMemUsage.BackColor = SystemColors.ControlDark;
           this.physicalMemUsage.Location = new Point(176, 49);
           this.physicalMemUsage.Name = "physicalMemUsage";
           this.physicalMemUsage.Size = new Size(430, 23);
           this.physicalMemUsage.Style = ProgressBarStyle.Continuous;
           this.physicalMemUsage.TabIndex = 4;
           // 
           // virtualMemLabel
           // 
           this.virtualMemLabel.AutoSize = true;
           this.virtualMemLabel.Location = new Point(13, 86);
           this.virtualMemLabel.Name = "virtualMemLabel";
           this.virtualMemLabel.Size = new Size(147, 13);
           this.virtualMemLabel.TabIndex = 2;
           this.virtualMemLabel.Text = "System Virtual Memory Usage";
           // 
           // physicalMemLabel
           // 
           this.physicalMemLabel.AutoSize = true;
           this.physicalMemLabel.Location = new Point(13, 59);
           this.physicalMemLabel.Name = "physicalMemLabel";
           this.physicalMemLabel.Size = new Size(157, 13);
           this.physicalMemLabel.TabIndex = 1;
           this.physicalMemLabel.Text = "System Physical Memory Usage";
           // 
           // cpuLabel
           // 
           this.cpuLabel.AutoSize = true;
           this.cpuLabel.Location = new Point(13, 30);
           this.cpuLabel.Name = "cpuLabel";
           this.cpuLabel.Size = new Size(100, 13);
           this.cpuLabel.TabIndex = 0;
           this.cpuLabel.Text = "System CPU Usage";
           // 
           // cpuUsage
           // 
           this.cpuUsage.BackColor = SystemColors.ControlDark;
           this.cpuUsage.Location = new Point(176, 20);
           this.cpuUsage.Name = "cpuUsage";
           this.cpuUsage.Size = new Size(430, 23);
           this.cpuUsage.Style = ProgressBarStyle.Continuous;
           this.cpuUsage.TabIndex = 3;
           // 
           // tabControl1
           // 
           this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
           this.tabControl1.Controls.Add(this.controlTab);
           this.tabControl1.Controls.Add(this.tabEligibilityConfiguration);
           this.tabControl1.Controls.Add(this.tabPage1);
           this.tabControl1.Controls.Add(this.tabPage3);
           this.tabControl1.Controls.Add(this.tabPage4);
           this.tabControl1.Controls.Add(this.tabPage5);
           this.tabControl1.Location = new Point(4, 5);
           this.tabControl1.Name = "tabControl1";
           this.tabControl1.SelectedIndex = 0;
           this.tabControl1.Size = new Size(757, 424);
           this.tabControl1.TabIndex = 7;
           this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged_1);
           // 
           // controlTab
           // 
           this.controlTab.Controls.Add(this.controlGroup);
           this.controlTab.Controls.Add(this.performanceGroup);
           this.controlTab.Location = new Point(4, 22);
           this.controlTab.Name = "controlTab";
           this.controlTab.Padding = new Padding(3);
           this.controlTab.Size = new Size(749, 373);
           this.controlTab.TabIndex = 0;
           this.controlTab.Text = "Control";
           this.controlTab.UseVisualStyleBackColor = true;
           // 
           // tabEligibilityConfiguration
           // 
           this.tabEligibilityConfiguration.Controls.Add(this.leieGroup);
           this.tabEligibilityConfiguration.Controls.Add(this.ansiGroup);
           this.tabEligibilityConfiguration.Controls.Add(this.stcGroup);
           this.tabEligibilityConfiguration.Controls.Add(this.groupBox3);
           this.tabEligibilityConfiguration.Controls.Add(this.groupBox2);
           this.tabEligibilityConfiguration.Controls.Add(this.DBNames);
           this.tabEligibilityConfiguration.Controls.Add(this.dbGroup);
           this.tabEligibilityConfiguration.Controls.Add(this.saveButton);
           this.tabEligibilityConfiguration.Controls.Add(this.savedSettingsLabel);
           this.tabEligibilityConfiguration.Location = new Point(4, 22);
           this.tabEligibilityConfiguration.Name = "tabPage2";
           this.tabEligibilityConfiguration.Padding = new Padding(3);
           this.tabEligibilityConfiguration.Size = new Size(749, 398);
           this.tabEligibilityConfiguration.TabIndex = 1;
           this.tabEligibilityConfiguration.Text = "Configuration";
           this.tabEligibilityConfiguration.UseVisualStyleBackColor = true;
           // 
           // savedSettingsLabel
           // 
           this.savedSettingsLabel.AutoSize = true;
           this.savedSettingsLabel.Location = new Point(644, 195);
           this.savedSettingsLabel.Name = "savedSettingsLabel";
           this.savedSettingsLabel.Size = new Size(82, 13);
           this.savedSettingsLabel.TabIndex = 13;
           this.savedSettingsLabel.Text = "Settings Saved.";
           // 
           // saveButton
           // 
           this.saveButton.Location = new Point(630, 160);
           this.saveButton.Name = "saveButton";
           this.saveButton.Size = new Size(105, 23);
           this.saveButton.TabIndex = 12;
           this.saveButton.Text = "Save All Settings";
           this.saveButton.UseVisualStyleBackColor = true;
           this.saveButton.Click += new EventHandler(this.saveButton_Click);
           // 
           // DBNames
           // 
           this.DBNames.Controls.Add(this.label10);
           this.DBNames.Controls.Add(this.logDb);
           this.DBNames.Location = new Point(9, 143);
           this.DBNames.Name = "groupBox1";
           this.DBNames.Size = new Size(301, 131);
           this.DBNames.TabIndex = 2;
           this.DBNames.TabStop = false;
           this.DBNames.Text = "Log Database";
           // 
           // label10
           // 
           this.label10.AutoSize = true;
           this.label10.Location = new Point(6, 48);
           this.label10.Name = "label10";
           this.label10.Size = new Size(87, 13);
           this.label10.TabIndex = 2;
           this.label10.Text = "Database Name:";
           // 
           // logDb
           // 
           this.logDb.Location = new Point(139, 45);
           this.logDb.Name = "logDb";
           this.logDb.Size = new Size(156, 20);
           this.logDb.TabIndex = 3;
           // 
           // label4
           // 
           this.label4.AutoSize = true;
           this.label4.Location = new Point(6, 100);
           this.label4.Name = "label4";
           this.label4.Size = new Size(105, 13);
           this.label4.TabIndex = 6;
           this.label4.Text = "Database Password:";
           // 
           // label6
           // 
           this.label6.AutoSize = true;
           this.label6.Location = new Point(6, 48);
           this.label6.Name = "label6";
           this.label6.Size = new Size(87, 13);
           this.label6.TabIndex = 2;
           this.label6.Text = "Database Name:";
           // 
           // ansiDb
           // 
           this.ansiDb.Location = new Point(139, 45);
           this.ansiDb.Name = "ansiDb";
           this.ansiDb.Size = new Size(156, 20);
           this.ansiDb.TabIndex = 3;
           // 
           // dbGroup
           // 
           this.dbGroup.Controls.Add(this.label3);
           this.dbGroup.Controls.Add(this.label2);
           this.dbGroup.Controls.Add(this.label1);
           this.dbGroup.Controls.Add(this.zipServerLabel);
           this.dbGroup.Controls.Add(this.DBPassword);
           this.dbGroup.Controls.Add(this.DBUser);
           this.dbGroup.Controls.Add(this.zipDb);
           this.dbGroup.Controls.Add(this.DBServerName);
           this.dbGroup.Location = new Point(9, 6);
           this.dbGroup.Name = "zipGroup";
           this.dbGroup.Size = new Size(301, 131);
           this.dbGroup.TabIndex = 0;
           this.dbGroup.TabStop = false;
           this.dbGroup.Text = "Zip Database";
           // 
           // label3
           // 
           this.label3.AutoSize = true;
           this.label3.Location = new Point(6, 100);
           this.label3.Name = "label3";
           this.label3.Size = new Size(105, 13);
           this.label3.TabIndex = 6;
           this.label3.Text = "Database Password:";
           // 
           // label2
           // 
           this.label2.AutoSize = true;
           this.label2.Location = new Point(6, 74);
           this.label2.Name = "label2";
           this.label2.Size = new Size(81, 13);
           this.label2.TabIndex = 4;
           this.label2.Text = "Database User:";
           // 
           // label1
           // 
           this.label1.AutoSize = true;
           this.label1.Location = new Point(6, 48);
           this.label1.Name = "label1";
           this.label1.Size = new Size(87, 13);
           this.label1.TabIndex = 2;
           this.label1.Text = "Database Name:";
           // 
           // zipServerLabel
           // 
           this.zipServerLabel.AutoSize = true;
           this.zipServerLabel.Location = new Point(6, 22);
           this.zipServerLabel.Name = "zipServerLabel";
           this.zipServerLabel.Size = new Size(90, 13);
           this.zipServerLabel.TabIndex = 0;
           this.zipServerLabel.Text = "Database Server:";
           // 
           // DBPassword
           // 
           this.DBPassword.Location = new Point(139, 97);
           this.DBPassword.Name = "DBPassword";
           this.DBPassword.PasswordChar = '*';
           this.DBPassword.Size = new Size(156, 20);
           this.DBPassword.TabIndex = 7;
           // 
           // DBUser
           // 
           this.DBUser.Location = new Point(139, 71);
           this.DBUser.Name = "DBUser";
           this.DBUser.Size = new Size(156, 20);
           this.DBUser.TabIndex = 5;
           // 
           // zipDb
           // 
           this.zipDb.Location = new Point(139, 45);
           this.zipDb.Name = "zipDb";
           this.zipDb.Size = new Size(156, 20);
           this.zipDb.TabIndex = 3;
           // 
           // DBServerName
           // 
           this.DBServerName.Location = new Point(139, 19);
           this.DBServerName.Name = "DBServerName";
           this.DBServerName.Size = new Size(156, 20);
           this.DBServerName.TabIndex = 1;
           // 
           // tabPage1
           // 
           this.tabPage1.Controls.Add(this.tbRequestTime);
           this.tabPage1.Controls.Add(this.tbResponceTime);
           this.tabPage1.Controls.Add(this.lblElapsedTime);
           this.tabPage1.Controls.Add(this.lblEBReturn);
           this.tabPage1.Controls.Add(this.lblTRNID);
           this.tabPage1.Controls.Add(this.lblMVIStatus);
           this.tabPage1.Controls.Add(this.lblMVITime);
           this.tabPage1.Controls.Add(this.lblESRStatus);
           this.tabPage1.Controls.Add(this.lblESRTime);
           this.tabPage1.Controls.Add(this.lblIP);
           this.tabPage1.Controls.Add(this.lblErrorMsg);
           this.tabPage1.Controls.Add(this.lblErrorID);
           this.tabPage1.Controls.Add(this.lblStatus);
           this.tabPage1.Controls.Add(this.lblClearingHouse);
           this.tabPage1.Controls.Add(this.lblResponseQual);
           this.tabPage1.Controls.Add(this.lblResponseTime);
           this.tabPage1.Controls.Add(this.lblRequestQual);
           this.tabPage1.Controls.Add(this.lblRequestTime);
           this.tabPage1.Controls.Add(this.btnBack);
           this.tabPage1.Controls.Add(this.btnSelect);
           this.tabPage1.Controls.Add(this.logDatePicker);
           this.tabPage1.Controls.Add(this.dataGridView1);
           this.tabPage1.Controls.Add(this.webBrowser271);
           this.tabPage1.Controls.Add(this.webBrowser270);
           this.tabPage1.Location = new Point(4, 22);
           this.tabPage1.Name = "tabPage1";
           this.tabPage1.Size = new Size(749, 373);
           this.tabPage1.TabIndex = 2;
           this.tabPage1.Text = "View Files";
           this.tabPage1.UseVisualStyleBackColor = true;
           // 
           // lblIP
           // 
           this.lblIP.AutoSize = true;
           this.lblIP.Location = new Point(408, 348);
           this.lblIP.Name = "lblIP";
           this.lblIP.Size = new Size(71, 13);
           this.lblIP.TabIndex = 14;
           this.lblIP.Text = "Response IP:";
           this.lblIP.Visible = false;
           // 
           // lblErrorMsg
           // 
           this.lblErrorMsg.AutoSize = true;
           this.lblErrorMsg.Location = new Point(408, 334);
           this.lblErrorMsg.Name = "lblErrorMsg";
           this.lblErrorMsg.Size = new Size(35, 13);
           this.lblErrorMsg.TabIndex = 13;
           this.lblErrorMsg.Text = "Error: ";
           this.lblErrorMsg.Visible = false;
           // 
           // lblErrorID
           // 
           this.lblErrorID.AutoSize = true;
           this.lblErrorID.Location = new Point(408, 318);
           this.lblErrorID.Name = "lblErrorID";
           this.lblErrorID.Size = new Size(46, 13);
           this.lblErrorID.TabIndex = 12;
           this.lblErrorID.Text = "Error ID:";
           this.lblErrorID.Visible = false;
           // 
           // lblStatus
           // 
           this.lblStatus.AutoSize = true;
           this.lblStatus.Location = new Point(209, 348);
           this.lblStatus.Name = "lblStatus";
           this.lblStatus.Size = new Size(43, 13);
           this.lblStatus.TabIndex = 11;
           this.lblStatus.Text = "Status: ";
           this.lblStatus.Visible = false;
           // 
           // lblClearingHouse
           // 
           this.lblClearingHouse.AutoSize = true;
           this.lblClearingHouse.Location = new Point(12, 348);
           this.lblClearingHouse.Name = "lblClearingHouse";
           this.lblClearingHouse.Size = new Size(85, 13);
           this.lblClearingHouse.TabIndex = 10;
           this.lblClearingHouse.Text = "Clearing House: ";
           this.lblClearingHouse.Visible = false;
           // 
           // lblResponseQual
           // 
           this.lblResponseQual.AutoSize = true;
           this.lblResponseQual.Location = new Point(209, 334);
           this.lblResponseQual.Name = "lblResponseQual";
           this.lblResponseQual.Size = new Size(102, 13);
           this.lblResponseQual.TabIndex = 9;
           this.lblResponseQual.Text = "Response Qualifier: ";
           this.lblResponseQual.Visible = false;
           // 
           // lblResponseTime
           // 
           this.lblResponseTime.AutoSize = true;
           this.lblResponseTime.Location = new Point(209, 318);
           this.lblResponseTime.Name = "lblResponseTime";
           this.lblResponseTime.Size = new Size(87, 13);
           this.lblResponseTime.TabIndex = 8;
           this.lblResponseTime.Text = "Response Time: ";
           this.lblResponseTime.Visible = false;
           // 
           // lblRequestQual
           // 
           this.lblRequestQual.AutoSize = true;
           this.lblRequestQual.Location = new Point(12, 334);
           this.lblRequestQual.Name = "lblRequestQual";
           this.lblRequestQual.Size = new Size(94, 13);
           this.lblRequestQual.TabIndex = 7;
           this.lblRequestQual.Text = "Request Qualifier: ";
           this.lblRequestQual.Visible = false;
           // 
           // lblRequestTime
           // 
           this.lblRequestTime.AutoSize = true;
           this.lblRequestTime.Location = new Point(12, 318);
           this.lblRequestTime.Name = "lblRequestTime";
           this.lblRequestTime.Size = new Size(76, 13);
           this.lblRequestTime.TabIndex = 6;
           this.lblRequestTime.Text = "Request Time:";
           this.lblRequestTime.Visible = false;
           // 
           // btnBack
           // 
           this.btnBack.Location = new Point(555, 338);
           this.btnBack.Name = "btnBack";
           this.btnBack.Size = new Size(75, 23);
           this.btnBack.TabIndex = 5;
           this.btnBack.Text = "Back";
           this.btnBack.UseVisualStyleBackColor = true;
           this.btnBack.Visible = false;
           this.btnBack.Click += new EventHandler(this.btnBack_Click);
           // 
           // btnSelect
           // 
           this.btnSelect.Location = new Point(13, 283);
           this.btnSelect.Name = "btnSelect";
           this.btnSelect.Size = new Size(75, 23);
           this.btnSelect.TabIndex = 2;
           this.btnSelect.Text = "Select";
           this.btnSelect.UseVisualStyleBackColor = true;
           this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
           // 
           // logDatePicker
           // 
           this.logDatePicker.Location = new Point(4, 8);
           this.logDatePicker.Name = "logDatePicker";
           this.logDatePicker.Size = new Size(200, 20);
           this.logDatePicker.TabIndex = 1;
           this.logDatePicker.ValueChanged += new EventHandler(this.logDatePicker_ValueChanged);
           // 
           // dataGridView1
           // 
           this.dataGridView1.AllowUserToAddRows = false;
           this.dataGridView1.AllowUserToDeleteRows = false;
           this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
           this.dataGridView1.Location = new Point(4, 34);
           this.dataGridView1.MultiSelect = false;
           this.dataGridView1.Name = "dataGridView1";
           this.dataGridView1.ReadOnly = true;
           this.dataGridView1.RowHeadersVisible = false;
           this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
           this.dataGridView1.ShowEditingIcon = false;
           this.dataGridView1.Size = new Size(725, 243);
           this.dataGridView1.TabIndex = 0;
           this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
           // 
           // webBrowser271
           // 
           this.webBrowser271.Location = new Point(3, 163);
           this.webBrowser271.MinimumSize = new Size(20, 20);
           this.webBrowser271.Name = "webBrowser271";
           this.webBrowser271.Size = new Size(742, 149);
           this.webBrowser271.TabIndex = 4;
           // 
           // webBrowser270
           // 
           this.webBrowser270.Location = new Point(4, 8);
           this.webBrowser270.MinimumSize = new Size(20, 20);
           this.webBrowser270.Name = "webBrowser270";
           this.webBrowser270.Size = new Size(742, 149);
           this.webBrowser270.TabIndex = 3;
           // 
           // label13
           // 
           this.label13.AutoSize = true;
           this.label13.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
           this.label13.ForeColor = SystemColors.ActiveCaption;
           this.label13.Location = new Point(350, 32);
           this.label13.Name = "label13";
           this.label13.Size = new Size(213, 93);
           this.label13.TabIndex = 4;
           this.label13.Text = "VistA Fee 5010\r\n  LANMERO Service\r\n Configuration";
           // 
           // label14
           // 
           this.label14.AutoSize = true;
           this.label14.Location = new Point(17, 28);
           this.label14.Name = "label14";
           this.label14.Size = new Size(79, 13);
           this.label14.TabIndex = 14;
           this.label14.Text = "IdS (MVI) URL:";
           // 
           // label15
           // 
           this.label15.AutoSize = true;
           this.label15.Location = new Point(6, 23);
           this.label15.Name = "label15";
           this.label15.Size = new Size(124, 13);
           this.label15.TabIndex = 15;
           this.label15.Text = "VAAFI PKI Certificate ID:";
           // 
           // label16
           // 
           this.label16.AutoSize = true;
           this.label16.Location = new Point(17, 58);
           this.label16.Name = "label16";
           this.label16.Size = new Size(49, 13);
           this.label16.TabIndex = 16;
           this.label16.Text = "ES URL:";
           // 
           // label17
           // 
           this.label17.AutoSize = true;
           this.label17.Location = new Point(6, 51);
           this.label17.Name = "label17";
           this.label17.Size = new Size(106, 13);
           this.label17.TabIndex = 17;
           this.label17.Text = "ES Service Account:";
           // 
           // label18
           // 
           this.label18.AutoSize = true;
           this.label18.Location = new Point(6, 78);
           this.label18.Name = "label18";
           this.label18.Size = new Size(73, 13);
           this.label18.TabIndex = 18;
           this.label18.Text = "ES Password:";
           // 
           // groupBox2
           // 
           this.groupBox2.Controls.Add(this.esURL);
           this.groupBox2.Controls.Add(this.mviURL);
           this.groupBox2.Controls.Add(this.label14);
           this.groupBox2.Controls.Add(this.label16);
           this.groupBox2.Location = new Point(9, 281);
           this.groupBox2.Name = "groupBox2";
           this.groupBox2.Size = new Size(358, 86);
           this.groupBox2.TabIndex = 19;
           this.groupBox2.TabStop = false;
           this.groupBox2.Text = "Web Service URL's";
           // 
           // groupBox3
           // 
           this.groupBox3.Controls.Add(this.esPW);
           this.groupBox3.Controls.Add(this.esSA);
           this.groupBox3.Controls.Add(this.pkiCert);
           this.groupBox3.Controls.Add(this.label15);
           this.groupBox3.Controls.Add(this.label18);
           this.groupBox3.Controls.Add(this.label17);
           this.groupBox3.Location = new Point(373, 280);
           this.groupBox3.Name = "groupBox3";
           this.groupBox3.Size = new Size(248, 112);
           this.groupBox3.TabIndex = 20;
           this.groupBox3.TabStop = false;
           this.groupBox3.Text = "Web Service Authentication";
           // 
           // mviURL
           // 
           this.mviURL.Location = new Point(113, 20);
           this.mviURL.Name = "mviURL";
           this.mviURL.Size = new Size(239, 20);
           this.mviURL.TabIndex = 17;
           // 
           // esURL
           // 
           this.esURL.Location = new Point(113, 55);
           this.esURL.Name = "esURL";
           this.esURL.Size = new Size(239, 20);
           this.esURL.TabIndex = 18;
           // 
           // pkiCert
           // 
           this.pkiCert.Location = new Point(127, 20);
           this.pkiCert.Name = "pkiCert";
           this.pkiCert.Size = new Size(115, 20);
           this.pkiCert.TabIndex = 19;
           // 
           // esSA
           // 
           this.esSA.Location = new Point(127, 48);
           this.esSA.Name = "esSA";
           this.esSA.Size = new Size(115, 20);
           this.esSA.TabIndex = 20;
           // 
           // esPW
           // 
           this.esPW.Location = new Point(127, 76);
           this.esPW.Name = "esPW";
           this.esPW.Size = new Size(115, 20);
           this.esPW.TabIndex = 21;
           this.esPW.TextChanged += new EventHandler(this.textBox6_TextChanged);
           // 
           // label19
           // 
           this.label19.AutoSize = true;
           this.label19.Location = new Point(6, 22);
           this.label19.Name = "label19";
           this.label19.Text = "Database Server:";
           // 
           // STCServer
           // 
           this.STCServer.Location = new Point(139, 19);
           this.STCServer.Name = "STCServer";
           this.STCServer.Size = new Size(156, 20);
           // 
           // label20
           // 
           this.label20.AutoSize = true;
           this.label20.Location = new Point(6, 48);
           this.label20.Name = "label20";
           this.label20.Text = "Database Name:";
           // 
           // STCDatabase
           // 
           this.STCDatabase.Location = new Point(139, 45);
           this.STCDatabase.Name = "STCDatabase";
           this.STCDatabase.Size = new Size(156, 20);
           // 
           // label21
           // 
           this.label21.AutoSize = true;
           this.label21.Location = new Point(6, 74);
           this.label21.Name = "label21";
           this.label21.Text = "Database User:";
           // 
           // STCUser
           // 
           this.STCUser.Location = new Point(139, 71);
           this.STCUser.Name = "STCUser";
           this.STCUser.Size = new Size(156, 20);
           // 
           // STCPassword
           // 
           this.STCPassword.Location = new Point(139, 97);
           this.STCPassword.Name = "STCPassword";
           this.STCPassword.Size = new Size(156, 20);
           // 
           // stcGroup
           // 
           this.stcGroup.Controls.Add(this.label19);
           this.stcGroup.Controls.Add(this.STCServer);
           this.stcGroup.Controls.Add(this.label20);
           this.stcGroup.Controls.Add(this.STCDatabase);
           this.stcGroup.Controls.Add(this.label21);
           this.stcGroup.Controls.Add(this.STCUser);
           this.stcGroup.Controls.Add(this.label4);
           this.stcGroup.Controls.Add(this.STCPassword);
           this.stcGroup.Location = new Point(316, 6);
           this.stcGroup.Name = "stcGroup";
           this.stcGroup.Size = new Size(301, 131);
           this.stcGroup.Text = "STC Database";
           this.stcGroup.TabStop = false;
           // 
           // ansiGroup
           // 
           this.ansiGroup.Controls.Add(this.label6);
           this.ansiGroup.Controls.Add(this.ansiDb);
           this.ansiGroup.Location = new Point(316, 143);
           this.ansiGroup.Name = "ansiGroup";
           this.ansiGroup.Size = new Size(301, 75);
           this.ansiGroup.Text = "ANSI Database";
           this.ansiGroup.TabStop = false;
           // 
           // label22
           // 
           this.label22.AutoSize = true;
           this.label22.Location = new Point(6, 22);
           this.label22.Name = "label22";
           this.label22.Text = "Database Name:";
           // 
           // leieDB
           // 
           this.leieDB.Location = new Point(139, 19);
           this.leieDB.Name = "leieDB";
           this.leieDB.Size = new Size(156, 20);
           // 
           // leieGroup
           // 
           this.leieGroup.Controls.Add(this.label22);
           this.leieGroup.Controls.Add(this.leieDB);
           this.leieGroup.Location = new Point(316, 224);
           this.leieGroup.Name = "leieGroup";
           this.leieGroup.Size = new Size(301, 50);
           this.leieGroup.Text = "LEIE Database";
           this.leieGroup.TabStop = false;
           // 
           // label23
           // 
           this.label23.AutoSize = true;
           this.label23.Location = new Point(6, 22);
           this.label23.Name = "label23";
           this.label23.Text = "Service Port:";
           // 
           // servicePort
           // 
           this.servicePort.Location = new Point(139, 19);
           this.servicePort.Name = "servicePort";
           this.servicePort.Size = new Size(215, 20);
           // 
           // label24
           // 
           this.label24.AutoSize = true;
           this.label24.Location = new Point(6, 48);
           this.label24.Name = "label24";
           this.label24.Text = "Control Port:";
           // 
           // controlPort
           // 
           this.controlPort.Location = new Point(139, 45);
           this.controlPort.Name = "controlPort";
           this.controlPort.Size = new Size(215, 20);
           // 
           // label25
           // 
           this.label25.AutoSize = true;
           this.label25.Location = new Point(6, 74);
           this.label25.Name = "label25";
           this.label25.Text = "SSL Certificate:";
           // 
           // sslCertName
           // 
           this.sslCertName.Location = new Point(139, 71);
           this.sslCertName.Name = "sslCertName";
           this.sslCertName.Size = new Size(215, 20);
           // 
           // label26
           // 
           this.label26.AutoSize = true;
           this.label26.Location = new Point(6, 100);
           this.label26.Name = "label26";
           this.label26.Text = "IP White List:";
           // 
           // whiteIP
           // 
           this.whiteIP.Location = new Point(139, 97);
           this.whiteIP.Name = "whiteIP";
           this.whiteIP.Size = new Size(215, 20);
           // 
           // serviceGroup
           // 
           this.serviceGroup.Controls.Add(this.label23);
           this.serviceGroup.Controls.Add(this.servicePort);
           this.serviceGroup.Controls.Add(this.label24);
           this.serviceGroup.Controls.Add(this.controlPort);
           this.serviceGroup.Controls.Add(this.label25);
           this.serviceGroup.Controls.Add(this.sslCertName);
           this.serviceGroup.Controls.Add(this.label26);
           this.serviceGroup.Controls.Add(this.whiteIP);
           this.serviceGroup.Location = new Point(9, 6);
           this.serviceGroup.Name = "serviceGroup";
           this.serviceGroup.Size = new Size(360, 131);
           this.serviceGroup.Text = "Service";
           this.serviceGroup.TabStop = false;
           // 
           // cbEnableDebug
           // 
           this.cbEnableDebug.AutoSize = true;
           this.cbEnableDebug.Location = new Point(9, 19);
           this.cbEnableDebug.Name = "cbEnableDebug";
           this.cbEnableDebug.Text = "Debug Trace";
           this.cbEnableDebug.UseVisualStyleBackColor = true;
           // 
           // chkEnableLogging
           // 
           this.chkEnableLogging.AutoSize = true;
           this.chkEnableLogging.Location = new Point(9, 45);
           this.chkEnableLogging.Name = "chkEnableLogging";
           this.chkEnableLogging.Text = "Enable Logging";
           this.chkEnableLogging.UseVisualStyleBackColor = true;
           // 
           // chkLogZeroLength
           // 
           this.chkLogZeroLength.AutoSize = true;
           this.chkLogZeroLength.Location = new Point(9, 71);
           this.chkLogZeroLength.Name = "chkLogZeroLength";
           this.chkLogZeroLength.Text = "Log Zero Length";
           this.chkLogZeroLength.UseVisualStyleBackColor = true;
           // 
           // label27
           // 
           this.label27.AutoSize = true;
           this.label27.Location = new Point(6, 100);
           this.label27.Name = "label27";
           this.label27.Text = "Logging Directory:";
           // 
           // txtLoggingDirectory
           // 
           this.txtLoggingDirectory.Location = new Point(139, 97);
           this.txtLoggingDirectory.Name = "txtLoggingDirectory";
           this.txtLoggingDirectory.Size = new Size(215, 20);
           // 
           // loggingGroup
           // 
           this.loggingGroup.Controls.Add(this.cbEnableDebug);
           this.loggingGroup.Controls.Add(this.chkEnableLogging);
           this.loggingGroup.Controls.Add(this.chkLogZeroLength);
           this.loggingGroup.Controls.Add(this.label27);
           this.loggingGroup.Controls.Add(this.txtLoggingDirectory);
           this.loggingGroup.Location = new Point(375, 6);
           this.loggingGroup.Name = "loggingGroup";
           this.loggingGroup.Size = new Size(360, 131);
           this.loggingGroup.Text = "Logging";
           this.loggingGroup.TabStop = false;
           // 
           // label28
           // 
           this.label28.AutoSize = true;
           this.label28.Location = new Point(6, 22);
           this.label28.Name = "label28";
           this.label28.Text = "Database Server:";
           // 
           // txtAatServer
           // 
           this.txtAatServer.Location = new Point(139, 19);
           this.txtAatServer.Name = "txtAatServer";
           this.txtAatServer.Size = new Size(215, 20);
           // 
           // label29
           // 
           this.label29.AutoSize = true;
           this.label29.Location = new Point(6, 48);
           this.label29.Name = "label29";
           this.label29.Text = "Database Name:";
           // 
           // txtAatDatabase
           // 
           this.txtAatDatabase.Location = new Point(139, 45);
           this.txtAatDatabase.Name = "txtAatDatabase";
           this.txtAatDatabase.Size = new Size(215, 20);
           // 
           // label30
           // 
           this.label30.AutoSize = true;
           this.label30.Location = new Point(6, 74);
           this.label30.Name = "label30";
           this.label30.Text = "Database User:";
           // 
           // txtAatDatabaseUsername
           // 
           this.txtAatDatabaseUsername.Location = new Point(139, 71);
           this.txtAatDatabaseUsername.Name = "txtAatDatabaseUsername";
           this.txtAatDatabaseUsername.Size = new Size(215, 20);
           // 
           // label31
           // 
           this.label31.AutoSize = true;
           this.label31.Location = new Point(6, 100);
           this.label31.Name = "label31";
           this.label31.Text = "Database Password:";
           // 
           // txtAatDatabasePassword
           // 
           this.txtAatDatabasePassword.Location = new Point(139, 97);
           this.txtAatDatabasePassword.Name = "txtAatDatabasePassword";
           this.txtAatDatabasePassword.Size = new Size(215, 20);
           // 
           // aatGroup
           // 
           this.aatGroup.Controls.Add(this.label28);
           this.aatGroup.Controls.Add(this.txtAatServer);
           this.aatGroup.Controls.Add(this.label29);
           this.aatGroup.Controls.Add(this.txtAatDatabase);
           this.aatGroup.Controls.Add(this.label30);
           this.aatGroup.Controls.Add(this.txtAatDatabaseUsername);
           this.aatGroup.Controls.Add(this.label31);
           this.aatGroup.Controls.Add(this.txtAatDatabasePassword);
           this.aatGroup.Location = new Point(9, 143);
           this.aatGroup.Name = "aatGroup";
           this.aatGroup.Size = new Size(360, 131);
           this.aatGroup.Text = "Aat Database";
           this.aatGroup.TabStop = false;
           // 
           // label32
           // 
           this.label32.AutoSize = true;
           this.label32.Location = new Point(6, 22);
           this.label32.Name = "label32";
           this.label32.Text = "Database Server:";
           // 
           // txtCdwServer
           // 
           this.txtCdwServer.Location = new Point(139, 19);
           this.txtCdwServer.Name = "txtCdwServer";
           this.txtCdwServer.Size = new Size(215, 20);
           // 
           // label33
           // 
           this.label33.AutoSize = true;
           this.label33.Location = new Point(6, 48);
           this.label33.Name = "label33";
           this.label33.Text = "Database Name:";
           // 
           // txtCdwDatabase
           // 
           this.txtCdwDatabase.Location = new Point(139, 45);
           this.txtCdwDatabase.Name = "txtCdwDatabase";
           this.txtCdwDatabase.Size = new Size(215, 20);
           // 
           // cdwGroup
           // 
           this.cdwGroup.Controls.Add(this.label32);
           this.cdwGroup.Controls.Add(this.txtCdwServer);
           this.cdwGroup.Controls.Add(this.label33);
           this.cdwGroup.Controls.Add(this.txtCdwDatabase);
           this.cdwGroup.Location = new Point(375, 143);
           this.cdwGroup.Name = "cdwGroup";
           this.cdwGroup.Size = new Size(360, 79);
           this.cdwGroup.Text = "Cdw Database";
           this.cdwGroup.TabStop = false;
           // 
           // label34
           // 
           this.label34.AutoSize = true;
           this.label34.Location = new Point(6, 22);
           this.label34.Name = "label34";
           this.label34.Text = "Database Server:";
           // 
           // ZServer
           // 
           this.ZServer.Location = new Point(139, 19);
           this.ZServer.Name = "ZServer";
           this.ZServer.Size = new Size(215, 20);
           // 
           // label35
           // 
           this.label35.AutoSize = true;
           this.label35.Location = new Point(6, 48);
           this.label35.Name = "label35";
           this.label35.Text = "Database Name:";
           // 
           // ZDatabase
           // 
           this.ZDatabase.Location = new Point(139, 45);
           this.ZDatabase.Name = "ZDatabase";
           this.ZDatabase.Size = new Size(215, 20);
           // 
           // label36
           // 
           this.label36.AutoSize = true;
           this.label36.Location = new Point(6, 74);
           this.label36.Name = "label36";
           this.label36.Text = "Database User:";
           // 
           // ZUser
           // 
           this.ZUser.Location = new Point(139, 71);
           this.ZUser.Name = "ZUser";
           this.ZUser.Size = new Size(215, 20);
           // 
           // label37
           // 
           this.label37.AutoSize = true;
           this.label37.Location = new Point(6, 100);
           this.label37.Name = "label37";
           this.label37.Text = "Database Password:";
           // 
           // ZPw
           // 
           this.ZPw.Location = new Point(139, 97);
           this.ZPw.Name = "ZPw";
           this.ZPw.Size = new Size(215, 20);
           // 
           // label38
           // 
           this.label38.AutoSize = true;
           this.label38.Location = new Point(6, 126);
           this.label38.Name = "label38";
           this.label38.Text = "Import File:";
           // 
           // VMACFileName
           // 
           this.VMACFileName.Location = new Point(139, 123);
           this.VMACFileName.Name = "VMACFileName";
           this.VMACFileName.Size = new Size(134, 20);
           // 
           // button1
           // 
           this.button1.Location = new Point(279, 122);
           this.button1.Name = "button1";
           this.button1.Size = new Size(75, 23);
           this.button1.Text = "Browse...";
           this.button1.UseVisualStyleBackColor = true;
           this.button1.Click += new EventHandler(this.button1_Click);
           // 
           // button5
           // 
           this.button5.Location = new Point(139, 149);
           this.button5.Name = "button5";
           this.button5.Size = new Size(75, 23);
           this.button5.Text = "Import";
           this.button5.UseVisualStyleBackColor = true;
           this.button5.Click += new EventHandler(this.button5_Click);
           // 
           // label39
           // 
           this.label39.AutoSize = true;
           this.label39.Location = new Point(6, 184);
           this.label39.Name = "label39";
           this.label39.Text = "Last Import:";
           // 
           // txtZipUpdate
           // 
           this.txtZipUpdate.Location = new Point(139, 181);
           this.txtZipUpdate.Name = "txtZipUpdate";
           this.txtZipUpdate.Size = new Size(215, 20);
           // 
           // zipImportGroup
           // 
           this.zipImportGroup.Controls.Add(this.label34);
           this.zipImportGroup.Controls.Add(this.ZServer);
           this.zipImportGroup.Controls.Add(this.label35);
           this.zipImportGroup.Controls.Add(this.ZDatabase);
           this.zipImportGroup.Controls.Add(this.label36);
           this.zipImportGroup.Controls.Add(this.ZUser);
           this.zipImportGroup.Controls.Add(this.label37);
           this.zipImportGroup.Controls.Add(this.ZPw);
           this.zipImportGroup.Controls.Add(this.label38);
           this.zipImportGroup.Controls.Add(this.VMACFileName);
           this.zipImportGroup.Controls.Add(this.button1);
           this.zipImportGroup.Controls.Add(this.button5);
           this.zipImportGroup.Controls.Add(this.label39);
           this.zipImportGroup.Controls.Add(this.txtZipUpdate);
           this.zipImportGroup.Location = new Point(9, 6);
           this.zipImportGroup.Name = "zipImportGroup";
           this.zipImportGroup.Size = new Size(360, 215);
           this.zipImportGroup.Text = "Zip Code Import";
           this.zipImportGroup.TabStop = false;
           // 
           // label40
           // 
           this.label40.AutoSize = true;
           this.label40.Location = new Point(6, 22);
           this.label40.Name = "label40";
           this.label40.Text = "Database Server:";
           // 
           // LEIEServer
           // 
           this.LEIEServer.Location = new Point(139, 19);
           this.LEIEServer.Name = "LEIEServer";
           this.LEIEServer.Size = new Size(215, 20);
           // 
           // label41
           // 
           this.label41.AutoSize = true;
           this.label41.Location = new Point(6, 48);
           this.label41.Name = "label41";
           this.label41.Text = "Database Name:";
           // 
           // LEIEDatabase
           // 
           this.LEIEDatabase.Location = new Point(139, 45);
           this.LEIEDatabase.Name = "LEIEDatabase";
           this.LEIEDatabase.Size = new Size(215, 20);
           // 
           // label42
           // 
           this.label42.AutoSize = true;
           this.label42.Location = new Point(6, 74);
           this.label42.Name = "label42";
           this.label42.Text = "Database User:";
           // 
           // LEIEUser
           // 
           this.LEIEUser.Location = new Point(139, 71);
           this.LEIEUser.Name = "LEIEUser";
           this.LEIEUser.Size = new Size(215, 20);
           // 
           // label43
           // 
           this.label43.AutoSize = true;
           this.label43.Location = new Point(6, 100);
           this.label43.Name = "label43";
           this.label43.Text = "Database Password:";
           // 
           // LEIEPw
           // 
           this.LEIEPw.Location = new Point(139, 97);
           this.LEIEPw.Name = "LEIEPw";
           this.LEIEPw.Size = new Size(215, 20);
           // 
           // label44
           // 
           this.label44.AutoSize = true;
           this.label44.Location = new Point(6, 126);
           this.label44.Name = "label44";
           this.label44.Text = "Import File:";
           // 
           // LEIEFileName
           // 
           this.LEIEFileName.Location = new Point(139, 123);
           this.LEIEFileName.Name = "LEIEFileName";
           this.LEIEFileName.Size = new Size(134, 20);
           // 
           // button3
           // 
           this.button3.Location = new Point(279, 122);
           this.button3.Name = "button3";
           this.button3.Size = new Size(75, 23);
           this.button3.Text = "Browse...";
           this.button3.UseVisualStyleBackColor = true;
           this.button3.Click += new EventHandler(this.button3_Click);
           // 
           // button7
           // 
           this.button7.Location = new Point(139, 149);
           this.button7.Name = "button7";
           this.button7.Size = new Size(75, 23);
           this.button7.Text = "Import";
           this.button7.UseVisualStyleBackColor = true;
           this.button7.Click += new EventHandler(this.button7_Click);
           // 
           // label45
           // 
           this.label45.AutoSize = true;
           this.label45.Location = new Point(6, 184);
           this.label45.Name = "label45";
           this.label45.Text = "Last Import:";
           // 
           // txtLEIEUpdate
           // 
           this.txtLEIEUpdate.Location = new Point(139, 181);
           this.txtLEIEUpdate.Name = "txtLEIEUpdate";
           this.txtLEIEUpdate.Size = new Size(215, 20);
           // 
           // leieImportGroup
           // 
           this.leieImportGroup.Controls.Add(this.label40);
           this.leieImportGroup.Controls.Add(this.LEIEServer);
           this.leieImportGroup.Controls.Add(this.label41);
           this.leieImportGroup.Controls.Add(this.LEIEDatabase);
           this.leieImportGroup.Controls.Add(this.label42);
           this.leieImportGroup.Controls.Add(this.LEIEUser);
           this.leieImportGroup.Controls.Add(this.label43);
           this.leieImportGroup.Controls.Add(this.LEIEPw);
           this.leieImportGroup.Controls.Add(this.label44);
           this.leieImportGroup.Controls.Add(this.LEIEFileName);
           this.leieImportGroup.Controls.Add(this.button3);
           this.leieImportGroup.Controls.Add(this.button7);
           this.leieImportGroup.Controls.Add(this.label45);
           this.leieImportGroup.Controls.Add(this.txtLEIEUpdate);
           this.leieImportGroup.Location = new Point(375, 6);
           this.leieImportGroup.Name = "leieImportGroup";
           this.leieImportGroup.Size = new Size(360, 215);
           this.leieImportGroup.Text = "LEIE Import";
           this.leieImportGroup.TabStop = false;
           // 
           // label46
           // 
           this.label46.AutoSize = true;
           this.label46.Location = new Point(6, 22);
           this.label46.Name = "label46";
           this.label46.Text = "Zip Code:";
           // 
           // ZipCodeWatchFolder
           // 
           this.ZipCodeWatchFolder.Location = new Point(100, 19);
           this.ZipCodeWatchFolder.Name = "ZipCodeWatchFolder";
           this.ZipCodeWatchFolder.Size = new Size(420, 20);
           // 
           // ZipCodeExt
           // 
           this.ZipCodeExt.Location = new Point(526, 19);
           this.ZipCodeExt.Name = "ZipCodeExt";
           this.ZipCodeExt.Size = new Size(80, 20);
           // 
           // button4
           // 
           this.button4.Location = new Point(612, 18);
           this.button4.Name = "button4";
           this.button4.Size = new Size(75, 23);
           this.button4.Text = "Save";
           this.button4.UseVisualStyleBackColor = true;
           this.button4.Click += new EventHandler(this.button4_Click);
           // 
           // label47
           // 
           this.label47.AutoSize = true;
           this.label47.Location = new Point(6, 48);
           this.label47.Name = "label47";
           this.label47.Text = "LEIE:";
           // 
           // LEIEWatchFolder
           // 
           this.LEIEWatchFolder.Location = new Point(100, 45);
           this.LEIEWatchFolder.Name = "LEIEWatchFolder";
           this.LEIEWatchFolder.Size = new Size(420, 20);
           // 
           // LEIEExt
           // 
           this.LEIEExt.Location = new Point(526, 45);
           this.LEIEExt.Name = "LEIEExt";
           this.LEIEExt.Size = new Size(80, 20);
           // 
           // button8
           // 
           this.button8.Location = new Point(612, 44);
           this.button8.Name = "button8";
           this.button8.Size = new Size(75, 23);
           this.button8.Text = "Save";
           this.button8.UseVisualStyleBackColor = true;
           this.button8.Click += new EventHandler(this.button8_Click);
           // 
           // label48
           // 
           this.label48.AutoSize = true;
           this.label48.Location = new Point(6, 74);
           this.label48.Name = "label48";
           this.label48.Text = "NPI:";
           // 
           // NPIWatchFolder
           // 
           this.NPIWatchFolder.Location = new Point(100, 71);
           this.NPIWatchFolder.Name = "NPIWatchFolder";
           this.NPIWatchFolder.Size = new Size(420, 20);
           // 
           // NPIExt
           // 
           this.NPIExt.Location = new Point(526, 71);
           this.NPIExt.Name = "NPIExt";
           this.NPIExt.Size = new Size(80, 20);
           // 
           // cmdSaveNPI
           // 
           this.cmdSaveNPI.Location = new Point(612, 70);
           this.cmdSaveNPI.Name = "cmdSaveNPI";
           this.cmdSaveNPI.Size = new Size(75, 23);
           this.cmdSaveNPI.Text = "Save";
           this.cmdSaveNPI.UseVisualStyleBackColor = true;
           this.cmdSaveNPI.Click += new EventHandler(this.cmdSaveNPI_Click);
           // 
           // watchGroup
           // 
           this.watchGroup.Controls.Add(this.label46);
           this.watchGroup.Controls.Add(this.ZipCodeWatchFolder);
           this.watchGroup.Controls.Add(this.ZipCodeExt);
           this.watchGroup.Controls.Add(this.button4);
           this.watchGroup.Controls.Add(this.label47);
           this.watchGroup.Controls.Add(this.LEIEWatchFolder);
           this.watchGroup.Controls.Add(this.LEIEExt);
           this.watchGroup.Controls.Add(this.button8);
           this.watchGroup.Controls.Add(this.label48);
           this.watchGroup.Controls.Add(this.NPIWatchFolder);
           this.watchGroup.Controls.Add(this.NPIExt);
           this.watchGroup.Controls.Add(this.cmdSaveNPI);
           this.watchGroup.Location = new Point(9, 227);
           this.watchGroup.Name = "watchGroup";
           this.watchGroup.Size = new Size(726, 104);
           this.watchGroup.Text = "Watch Folders (folder and file pattern)";
           this.watchGroup.TabStop = false;
           // 
           // label49
           // 
           this.label49.AutoSize = true;
           this.label49.Location = new Point(12, 15);
           this.label49.Name = "label49";
           this.label49.Text = "From:";
           // 
           // dateTimePicker1
           // 
           this.dateTimePicker1.Location = new Point(100, 12);
           this.dateTimePicker1.Name = "dateTimePicker1";
           this.dateTimePicker1.Size = new Size(250, 20);
           // 
           // label50
           // 
           this.label50.AutoSize = true;
           this.label50.Location = new Point(12, 41);
           this.label50.Name = "label50";
           this.label50.Text = "To:";
           // 
           // dateTimePicker2
           // 
           this.dateTimePicker2.Location = new Point(100, 38);
           this.dateTimePicker2.Name = "dateTimePicker2";
           this.dateTimePicker2.Size = new Size(250, 20);
           // 
           // label51
           // 
           this.label51.AutoSize = true;
           this.label51.Location = new Point(12, 67);
           this.label51.Name = "label51";
           this.label51.Text = "Report File:";
           // 
           // LANMEROReportName
           // 
           this.LANMEROReportName.Location = new Point(100, 64);
           this.LANMEROReportName.Name = "LANMEROReportName";
           this.LANMEROReportName.Size = new Size(400, 20);
           // 
           // button9
           // 
           this.button9.Location = new Point(100, 90);
           this.button9.Name = "button9";
           this.button9.Size = new Size(100, 23);
           this.button9.Text = "Create Report";
           this.button9.UseVisualStyleBackColor = true;
           this.button9.Click += new EventHandler(this.button9_Click);
           // 
           // tabPage3
           // 
           this.tabPage3.Controls.Add(this.serviceGroup);
           this.tabPage3.Controls.Add(this.loggingGroup);
           this.tabPage3.Controls.Add(this.aatGroup);
           this.tabPage3.Controls.Add(this.cdwGroup);
           this.tabPage3.Location = new Point(4, 22);
           this.tabPage3.Name = "tabPage3";
           this.tabPage3.Size = new Size(749, 398);
           this.tabPage3.Text = "Service Settings";
           this.tabPage3.Padding = new Padding(3);
           this.tabPage3.UseVisualStyleBackColor = true;
           // 
           // tabPage4
           // 
           this.tabPage4.Controls.Add(this.zipImportGroup);
           this.tabPage4.Controls.Add(this.leieImportGroup);
           this.tabPage4.Controls.Add(this.watchGroup);
           this.tabPage4.Location = new Point(4, 22);
           this.tabPage4.Name = "tabPage4";
           this.tabPage4.Size = new Size(749, 398);
           this.tabPage4.Text = "Import";
           this.tabPage4.Padding = new Padding(3);
           this.tabPage4.UseVisualStyleBackColor = true;
           // 
           // tabPage5
           // 
           this.tabPage5.Controls.Add(this.label49);
           this.tabPage5.Controls.Add(this.dateTimePicker1);
           this.tabPage5.Controls.Add(this.label50);
           this.tabPage5.Controls.Add(this.dateTimePicker2);
           this.tabPage5.Controls.Add(this.label51);
           this.tabPage5.Controls.Add(this.LANMEROReportName);
           this.tabPage5.Controls.Add(this.button9);
           this.tabPage5.Location = new Point(4, 22);
           this.tabPage5.Name = "tabPage5";
           this.tabPage5.Size = new Size(749, 398);
           this.tabPage5.Text = "Report";
           this.tabPage5.Padding = new Padding(3);
           this.tabPage5.UseVisualStyleBackColor = true;
           // 
           // tbRequestTime
           // 
           this.tbRequestTime.Location = new Point(94, 315);
           this.tbRequestTime.Name = "tbRequestTime";
           this.tbRequestTime.Size = new Size(110, 20);
           this.tbRequestTime.Visible = false;
           // 
           // tbResponceTime
           // 
           this.tbResponceTime.Location = new Point(296, 315);
           this.tbResponceTime.Name = "tbResponceTime";
           this.tbResponceTime.Size = new Size(105, 20);
           this.tbResponceTime.Visible = false;
           // 
           // lblElapsedTime
           // 
           this.lblElapsedTime.AutoSize = true;
           this.lblElapsedTime.Location = new Point(12, 364);
           this.lblElapsedTime.Name = "lblElapsedTime";
           this.lblElapsedTime.Visible = false;
           // 
           // lblEBReturn
           // 
           this.lblEBReturn.AutoSize = true;
           this.lblEBReturn.Location = new Point(209, 364);
           this.lblEBReturn.Name = "lblEBReturn";
           this.lblEBReturn.Visible = false;
           // 
           // lblTRNID
           // 
           this.lblTRNID.AutoSize = true;
           this.lblTRNID.Location = new Point(408, 364);
           this.lblTRNID.Name = "lblTRNID";
           this.lblTRNID.Visible = false;
           // 
           // lblMVIStatus
           // 
           this.lblMVIStatus.AutoSize = true;
           this.lblMVIStatus.Location = new Point(12, 380);
           this.lblMVIStatus.Name = "lblMVIStatus";
           this.lblMVIStatus.Visible = false;
           // 
           // lblMVITime
           // 
           this.lblMVITime.AutoSize = true;
           this.lblMVITime.Location = new Point(209, 380);
           this.lblMVITime.Name = "lblMVITime";
           this.lblMVITime.Visible = false;
           // 
           // lblESRStatus
           // 
           this.lblESRStatus.AutoSize = true;
           this.lblESRStatus.Location = new Point(408, 380);
           this.lblESRStatus.Name = "lblESRStatus";
           this.lblESRStatus.Visible = false;
           // 
           // lblESRTime
           // 
           this.lblESRTime.AutoSize = true;
           this.lblESRTime.Location = new Point(555, 380);
           this.lblESRTime.Name = "lblESRTime";
           this.lblESRTime.Visible = false;
           // 
           // LANMEROControl
           // 
           this.Controls.Add(this.tabControl1);
           this.Name = "LANMEROControl";
           this.Size = new Size(778, 445);
           this.controlGroup.ResumeLayout(false);
           this.controlGroup.PerformLayout();
           this.performanceGroup.ResumeLayout(false);
           this.performanceGroup.PerformLayout();
           this.tabControl1.ResumeLayout(false);
           this.controlTab.ResumeLayout(false);
           this.tabEligibilityConfiguration.ResumeLayout(false);
           this.tabEligibilityConfiguration.PerformLayout();
           this.DBNames.ResumeLayout(false);
           this.DBNames.PerformLayout();
           this.dbGroup.ResumeLayout(false);
           this.dbGroup.PerformLayout();
           this.tabPage1.ResumeLayout(false);
           this.tabPage1.PerformLayout();
           ((ISupportInitialize)(this.dataGridView1)).EndInit();
           this.groupBox2.ResumeLayout(false);
           this.groupBox2.PerformLayout();
           this.groupBox3.ResumeLayout(false);
           this.groupBox3.PerformLayout();
           this.stcGroup.ResumeLayout(false);
           this.stcGroup.PerformLayout();
           this.ansiGroup.ResumeLayout(false);
           this.ansiGroup.PerformLayout();
           this.leieGroup.ResumeLayout(false);
           this.leieGroup.PerformLayout();
           this.serviceGroup.ResumeLayout(false);
           this.serviceGroup.PerformLayout();
           this.loggingGroup.ResumeLayout(false);
           this.loggingGroup.PerformLayout();
           this.aatGroup.ResumeLayout(false);
           this.aatGroup.PerformLayout();
           this.cdwGroup.ResumeLayout(false);
           this.cdwGroup.PerformLayout();
           this.zipImportGroup.ResumeLayout(false);
           this.zipImportGroup.PerformLayout();
           this.leieImportGroup.ResumeLayout(false);
           this.leieImportGroup.PerformLayout();
           this.watchGroup.ResumeLayout(false);
           this.watchGroup.PerformLayout();
           this.tabPage3.ResumeLayout(false);
           this.tabPage3.PerformLayout();
           this.tabPage4.ResumeLayout(false);
           this.tabPage4.PerformLayout();
           this.tabPage5.ResumeLayout(false);
           this.tabPage5.PerformLayout();
           this.ResumeLayout(false);
       }

       /// <summary>
       /// These fields are assigned in InitializeComponent; touching them before it runs gives
       /// null.
       /// </summary>
       private Button startButton;
       private Label statusLabel;
       private Button stopButton;
       private Button restartButton;
       private GroupBox controlGroup;
       private GroupBox performanceGroup;
       private ProgressBar virtualMemUsage;
       private ProgressBar physicalMemUsage;
       private Label virtualMemLabel;
       private Label physicalMemLabel;
       private Label cpuLabel;
       private ProgressBar cpuUsage;
       private TabControl tabControl1;
       private TabPage controlTab;
       /// <summary>
       /// Its Name property is "tabPage2", so any lookup by control name must use that string, not
       /// the field name.
       /// </summary>
       private TabPage tabEligibilityConfiguration;
       /// <summary>
       /// Shows "Settings Saved." at design time; a start request and a successful restart both
       /// clear it.
       /// </summary>
       private Label savedSettingsLabel;
       private Button saveButton;
       /// <summary>
       /// Named "groupBox1" at runtime even though the field is DBNames.
       /// </summary>
       private GroupBox DBNames;
       private Label label10;
       private TextBox logDb;
       private Label label4;
       private Label label6;
       /// <summary>
       /// Named "zipGroup" at runtime; it holds the server, name, user and password boxes for the
       /// Zip database.
       /// </summary>
       private GroupBox dbGroup;
       private Label label3;
       private Label label2;
       private Label label1;
       private Label zipServerLabel;
       /// <summary>
       /// The only textbox in this layout given a PasswordChar, so its text is drawn as asterisks.
       /// </summary>
       private TextBox DBPassword;
       private TextBox DBUser;
       private TextBox zipDb;
       private TextBox DBServerName;
       private TabPage tabPage1;
       private Label lblIP;
       private Label lblErrorMsg;
       private Label lblErrorID;
       private Label lblStatus;
       private Label lblClearingHouse;
       private Label lblResponseQual;
       private Label lblResponseTime;
       private Label lblRequestQual;
       private Label lblRequestTime;
       private Button btnBack;
       private Button btnSelect;
       /// <summary>
       /// Its ValueChanged event is wired to logDatePicker_ValueChanged on the View Files tab.
       /// </summary>
       private DateTimePicker logDatePicker;
       /// <summary>
       /// Read-only grid that allows one full-row selection at a time and hides row headers; a
       /// double-click on a cell goes to dataGridView1_CellDoubleClick.
       /// </summary>
       private DataGridView dataGridView1;
       /// <summary>
       /// Placed below webBrowser270 on the same tab, and both sit over the area used by the grid.
       /// </summary>
       private WebBrowser webBrowser271;
       private WebBrowser webBrowser270;
       private Label label13;
       private Label label14;
       private Label label15;
       private Label label16;
       private Label label17;
       private Label label18;
       private GroupBox groupBox2;
       private GroupBox groupBox3;
       private TextBox mviURL;
       private TextBox esURL;
       private TextBox pkiCert;
       private TextBox esSA;
       /// <summary>
       /// Text changes raise textBox6_TextChanged.
       /// </summary>
       private TextBox esPW;
       private Label label19;
       private TextBox STCServer;
       private Label label20;
       private TextBox STCDatabase;
       private Label label21;
       private TextBox STCUser;
       private TextBox STCPassword;
       private GroupBox stcGroup;
       private TextBox ansiDb;
       private GroupBox ansiGroup;
       private Label label22;
       private TextBox leieDB;
       private GroupBox leieGroup;
       private Label label23;
       private TextBox servicePort;
       private Label label24;
       private TextBox controlPort;
       private Label label25;
       private TextBox sslCertName;
       private Label label26;
       private TextBox whiteIP;
       private GroupBox serviceGroup;
       private CheckBox cbEnableDebug;
       private CheckBox chkEnableLogging;
       private CheckBox chkLogZeroLength;
       private Label label27;
       private TextBox txtLoggingDirectory;
       private GroupBox loggingGroup;
       private Label label28;
       private TextBox txtAatServer;
       private Label label29;
       private TextBox txtAatDatabase;
       private Label label30;
       private TextBox txtAatDatabaseUsername;
       private Label label31;
       private TextBox txtAatDatabasePassword;
       private GroupBox aatGroup;
       private Label label32;
       private TextBox txtCdwServer;
       private Label label33;
       private TextBox txtCdwDatabase;
       private GroupBox cdwGroup;
       private Label label34;
       private TextBox ZServer;
       private Label label35;
       private TextBox ZDatabase;
       private Label label36;
       private TextBox ZUser;
       private Label label37;
       private TextBox ZPw;
       private Label label38;
       /// <summary>
       /// Paired with the Browse button (button1) and the Import button (button5) in the Zip Code
       /// Import group.
       /// </summary>
       private TextBox VMACFileName;
       private Button button1;
       private Button button5;
       private Label label39;
       private TextBox txtZipUpdate;
       private GroupBox zipImportGroup;
       private Label label40;
       private TextBox LEIEServer;
       private Label label41;
       private TextBox LEIEDatabase;
       private Label label42;
       private TextBox LEIEUser;
       private Label label43;
       private TextBox LEIEPw;
       private Label label44;
       /// <summary>
       /// Paired with button3 (Browse) and button7 (Import) in the LEIE Import group.
       /// </summary>
       private TextBox LEIEFileName;
       private Button button3;
       private Button button7;
       private Label label45;
       private TextBox txtLEIEUpdate;
       private GroupBox leieImportGroup;
       private Label label46;
       /// <summary>
       /// Each watch-folder row holds a folder box, a file-pattern box and its own Save button:
       /// button4 for Zip Code, button8 for LEIE and cmdSaveNPI for NPI.
       /// </summary>
       private TextBox ZipCodeWatchFolder;
       private TextBox ZipCodeExt;
       private Button button4;
       private Label label47;
       private TextBox LEIEWatchFolder;
       private TextBox LEIEExt;
       private Button button8;
       private Label label48;
       private TextBox NPIWatchFolder;
       private TextBox NPIExt;
       private Button cmdSaveNPI;
       private GroupBox watchGroup;
       private Label label49;
       /// <summary>
       /// Together with dateTimePicker2, this sets the From and To range on the Report tab, which
       /// button9 acts on.
       /// </summary>
       private DateTimePicker dateTimePicker1;
       private Label label50;
       private DateTimePicker dateTimePicker2;
       private Label label51;
       private TextBox LANMEROReportName;
       private Button button9;
       private TabPage tabPage3;
       private TabPage tabPage4;
       private TabPage tabPage5;
       /// <summary>
       /// This and the other detail controls below start hidden and sit at the bottom of the View
       /// Files tab.
       /// </summary>
       private TextBox tbRequestTime;
       private TextBox tbResponceTime;
       private Label lblElapsedTime;
       private Label lblEBReturn;
       private Label lblTRNID;
       private Label lblMVIStatus;
       private Label lblMVITime;
       private Label lblESRStatus;
       private Label lblESRTime;
       private OpenFileDialog openFileDialog1;
   }

}
