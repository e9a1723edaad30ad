using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Security.Permissions;
using Microsoft.ManagementConsole;
using System.ServiceProcess;
using Crypto;
using System.Net.NetworkInformation;

namespace FenvoMexSettings
{
   public partial class LANMEROControl : UserControl, IFormViewControl
   {

       private void tabControl1_SelectedIndexChanged_1(object sender, EventArgs e)
       {
           // Only the third tab (index 2, "View Files") does work when selected. The control and
           // configuration tabs need no refresh on selection.
           switch (tabControl1.SelectedIndex)
           {
               case 0:
                   break;
               case 1:
                   break;
               // The index follows the order in which the tabs are added to tabControl1:
               // controlTab is 0, the configuration tab is 1, tabPage1 is 2. Reordering the
               // Controls.Add calls changes which case runs.
               case 2:
                   {
                       // Selecting the file tab reloads the log list for the date currently in the
                       // picker, so switching tabs shows current files without the date being
                       // changed.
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
           // The "Settings Saved." note on the Configuration tab is cleared so that it does not
           // suggest a save happened after the service was restarted.
           savedSettingsLabel2.Text = "";

           // Clearing this flag before starting the worker stops a second click from launching
           // another start while one is in progress. Only the worker sets it back to true.
           buttonsEnabled = false;

           // The method name indicates that the buttons are redrawn from the buttonsEnabled flag,
           // so the flag must be changed before this call.
           updateControlStatus();
           // Refresh forces a repaint now. The click handler keeps the UI thread busy until it
           // returns, and without this the disabled buttons might not be drawn before the worker
           // thread starts.
           controlGroup.Refresh();
            
            // Start the service within another thread.
           Thread thread = new Thread(startService);
           // The ServiceController is passed as the thread argument because
           // ParameterizedThreadStart takes an object. startService casts it back, so anything
           // other than a ServiceController would throw InvalidCastException on the worker thread,
           // outside the try block.
           thread.Start(sc);
              
       }

       /// <summary>
       /// Event handler for Stop Button
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
       private void stopButton_Click(object sender, EventArgs e)
       {
           // Same order as the start handler: disable, redraw, then hand the work to a thread.
           // Stop can block, and running it on the UI thread would freeze the console panel.
           buttonsEnabled = false;
           updateControlStatus();
           controlGroup.Refresh();
            
           // Stop the service within another thread.
           Thread thread = new Thread(stopService);
           // The stop request runs on a worker thread. A failure comes back as a message box
           // through Invoke, not as an exception here.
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
           try
           {
                 ((ServiceController)sc).Start();
           }
           catch
           {
               // Invoke marshals the message box onto the thread that owns this control, because
               // startService runs on a worker thread. The call blocks this worker until the user
               // dismisses the box, so buttonsEnabled is reset only after the message is
               // acknowledged.
               this.Invoke(new StringCallback(showMessage), "Cannot start LANMERO Service");
            }
           // This runs whether Start succeeded or threw. The flag only records that the request
           // has returned. Start only asks the service control manager to start the service, so
           // the service may still be in StartPending when the buttons are re-enabled.
           buttonsEnabled = true;
       }

       /// <summary>
       /// Stop the service
       /// </summary>
       /// <param name="sc"></param>
       private void stopService(object sc)
       {
           try
           {
               ((ServiceController)sc).Stop();
           }
           catch
           {
               // A failed Stop, for example because the service is already stopped or access is
               // denied, is shown as a message box and does not escape the thread.
               this.Invoke(new StringCallback(showMessage), "Cannot stop LANMERO Service");
           }
           // The flag is reset whatever the outcome. Stop returns without waiting for the Stopped
           // state.
           buttonsEnabled = true;
       }

       /// <summary>
       /// Restart the service
       /// </summary>
       /// <param name="sc"></param>
       private void restartService(object sc)
       {
           // One try block covers both the stop and the rebuild of every child control. If either
           // throws, the catch reports a failed stop and returns, and the start is never tried.
           try
           {
               // Stop the service
               ((ServiceController)sc).Stop();

               // Rebuild the controls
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
               this.savedSettingsLabel2 = new Label();
               this.saveButton2 = new Button();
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
               // Layout is suspended on every container before any properties are set. Without
               // this, each Location and Size change would relayout and repaint on its own. Every
               // SuspendLayout here is paired with a ResumeLayout further down.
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
               // The UserControl itself is suspended last and resumed last, so its children lay
               // out once after every group is complete.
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
               this.tabControl1.Location = new Point(4, 5);
               this.tabControl1.Name = "tabControl1";
               this.tabControl1.SelectedIndex = 0;
               this.tabControl1.Size = new Size(757, 424);
               this.tabControl1.TabIndex = 7;
               // The rebuilt tab control is wired to tabControl1_SelectedIndexChanged, not to the
               // _1 handler above. Which switch runs after a restart depends on that handler.
               this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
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
               this.tabEligibilityConfiguration.Controls.Add(this.groupBox3);
               this.tabEligibilityConfiguration.Controls.Add(this.groupBox2);
               this.tabEligibilityConfiguration.Controls.Add(this.DBNames);
               this.tabEligibilityConfiguration.Controls.Add(this.dbGroup);
               this.tabEligibilityConfiguration.Controls.Add(this.saveButton2);
               this.tabEligibilityConfiguration.Controls.Add(this.savedSettingsLabel2);
               this.tabEligibilityConfiguration.Location = new Point(4, 22);
               // The Name string differs from the field name. Name is only a runtime identifier
               // and does not affect the field reference used in code.
               this.tabEligibilityConfiguration.Name = "tabPage2";
               this.tabEligibilityConfiguration.Padding = new Padding(3);
               this.tabEligibilityConfiguration.Size = new Size(749, 398);
               this.tabEligibilityConfiguration.TabIndex = 1;
               this.tabEligibilityConfiguration.Text = "Configuration";
               this.tabEligibilityConfiguration.UseVisualStyleBackColor = true;
               // 
               // savedSettingsLabel2
               // 
               this.savedSettingsLabel2.AutoSize = true;
               this.savedSettingsLabel2.Location = new Point(644, 195);
               // The Name here matches another control's naming. Lookups by Name through
               // Controls.Find would return whichever matches first.
               this.savedSettingsLabel2.Name = "savedSettingsLabel";
               this.savedSettingsLabel2.Size = new Size(82, 13);
               this.savedSettingsLabel2.TabIndex = 13;
               this.savedSettingsLabel2.Text = "Settings Saved.";
               // 
               // saveButton2
               // 
               this.saveButton2.Location = new Point(630, 160);
               // As above, the Name string differs from the field; code uses the field
               // saveButton2.
               this.saveButton2.Name = "saveButton";
               this.saveButton2.Size = new Size(105, 23);
               this.saveButton2.TabIndex = 12;
               this.saveButton2.Text = "Save All Settings";
               this.saveButton2.UseVisualStyleBackColor = true;
               this.saveButton2.Click += new EventHandler(this.saveButton_Click);
               // 
               // DBNames
               // 
               this.DBNames.Controls.Add(this.logDb);
               this.DBNames.Location = new Point(9, 143);
               // Name strings are independent of field names, so DBNames is found by its field,
               // not by this string.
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
               // The group is named after the zip database while the field is dbGroup, so search
               // by field name when tracing it.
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
               // Masking hides the database password on screen only. The Text property still holds
               // the plain value.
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
               // The detail labels start hidden. The file view shows them only when a single
               // request/response pair is displayed, and the Back button returns to the list.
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
               // Back is hidden until a file is selected, because there is nothing to go back from
               // on the list view.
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
               // Font size is in points (GraphicsUnit.Point), and 20.25 is a standard designer
               // size. The byte 0 is the ANSI character set.
               this.label13.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
               this.label13.ForeColor = SystemColors.ActiveCaption;
               this.label13.Location = new Point(350, 32);
               this.label13.Name = "label13";
               this.label13.Size = new Size(213, 93);
               this.label13.TabIndex = 4;
               // CR LF pairs split the title across three lines. The AutoSize height of 93 fits
               // those three bold lines.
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
               // Only esPW is wired to TextChanged, so edits to the other service fields raise no
               // event here.
               this.esPW.TextChanged += new EventHandler(this.textBox6_TextChanged);
               // 
               // LANMEROControl
               // 
               this.Controls.Add(this.tabControl1);
               this.Name = "LANMEROControl";
               this.Size = new Size(778, 445);
               // ResumeLayout(false) re-enables layout without running it immediately. The
               // PerformLayout that follows runs it once per container.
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
               // This pending layout of the whole control runs only after the children have all
               // been resumed.
               this.ResumeLayout(false);
           }
           catch
           {
               // Any failure before the sleep lands here, including errors in the control rebuild,
               // so this message can appear even when Stop itself succeeded.
               this.Invoke(new StringCallback(showMessage), "Cannot stop LANMERO Service");
               // The flag is reset before the early return. Otherwise the buttons would stay
               // disabled after a failed stop.
               buttonsEnabled = true;
               // Returning here skips the one-second wait and the start attempt entirely.
               return;
             
           }
           
           // Give 1 sec for shutdown and start
           Thread.Sleep(1000);
           // Start service
           try
           {
               ((ServiceController)sc).Start();
               // This line is reached only when Start did not throw, so the saved-settings note is
               // cleared only after a successful start request.
               savedSettingsLabel2.Text = "";
           }

           catch
           {
               // Only failures of the start step report a failed restart. Stop failures were
               // already reported by the earlier catch.
               this.Invoke(new StringCallback(showMessage), "Cannot restart LANMERO Service");
           }
           
           // This is reached after both a successful and a failed start, so the buttons are always
           // re-enabled at the end of a restart that got past the stop step.
           buttonsEnabled = true;
       }
       /// <summary>
       /// Display given string in a message box.
       /// </summary>
       /// <param name="s"></param>
       private void showMessage(string s)
       {
           // This runs on the UI thread through Invoke. The box has no owner window, so it may
           // appear behind the console.
           MessageBox.Show(s);
       }
       #endregion

   }

}
