/*
 * Runs the FenvoMex Windows service and installs it. Main hands a single FenvoMex instance to the
 * service control manager, while ProjectInstaller registers the service under LocalSystem with
 * automatic start. During installation it writes nine settings taken from installer context
 * parameters into the service's Parameters registry key, and adds empty placeholders for other
 * settings only if they are not already there. Uninstall deletes the Parameters subtree before the
 * base class removes the service.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.ServiceProcess;
using System.Data;
using System.Net.Sockets;
using System.Web;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Configuration;
using System.Net.Security;
using System.Text;
using System.Collections;
using OfficeOpenXml;
using System.Data.OleDb;
using X12Engine;
using System.Security.Principal;

namespace FenvoMex
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            // The array holds one service, so this process hosts only the FenvoMex service.
            ServiceBase[] ServicesToRun = new ServiceBase[]
            {new FenvoMex()};
            // Run blocks for the lifetime of the hosted service and returns only after the service
            // control manager stops it.
            ServiceBase.Run(ServicesToRun);
        }
    }
    /// <summary>
    /// RunInstaller(true) lets installation tools such as InstallUtil discover and run this
    /// installer.
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        private ServiceProcessInstaller FenvoMexProcessInstaller;
        private ServiceInstaller FenvoMexInstaller;
        /// <summary>
        /// Stays null unless designer components are added, which is why Dispose checks it before
        /// disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public ProjectInstaller()
        {
            // Builds the process and service installers and adds them to Installers, so
            // base.Install and base.Uninstall register and remove the service through them.
            this.InitializeComponent();
        }
        public override void Install(System.Collections.IDictionary stateSaver)
        {
            try
            {
                // The nested installers run before any registry writes, so a failure there skips
                // the Parameters step entirely.
                base.Install(stateSaver);
                RegistryKey localMachine = Registry.LocalMachine;
                // Opened writable so missing child keys can be created below it; registry names
                // are case-insensitive, so "services" matches the existing Services key.
                RegistryKey system = localMachine.OpenSubKey(@"System\CurrentControlSet\", true);
                RegistryKey services = system.OpenSubKey("services", true);
                // Each level is created only when absent, then reopened writable, because the
                // following SetValue calls need a writable handle.
                if (services == null)
                {
                    system.CreateSubKey("services");
                    services = system.OpenSubKey("services", true);
                }
                // The key name matches the ServiceName set in InitializeComponent, which is the
                // name Uninstall uses to find the same key.
                RegistryKey fenvoMexInstance = services.OpenSubKey("FenvoMex", true);
                if (fenvoMexInstance == null)
                {
                    services.CreateSubKey("FenvoMex");
                    fenvoMexInstance = services.OpenSubKey("FenvoMex", true);
                }
                RegistryKey paramsKey = fenvoMexInstance.OpenSubKey("Parameters", true);
                if (paramsKey == null)
                {
                    fenvoMexInstance.CreateSubKey("Parameters");
                    paramsKey = fenvoMexInstance.OpenSubKey("Parameters", true);
                }
                // The names are read before any writes, so the placeholder checks below see only
                // values left by an earlier install.
                List<string> valueNames = paramsKey.GetValueNames().ToList();
                // The nine values from EDITA1 to EDITC2 are overwritten on every install. A
                // parameter missing from the command line is null in Context.Parameters, so
                // ToString throws and control passes to the catch block.
                paramsKey.SetValue("LANMEROPort", Context.Parameters["EDITA1"].ToString(), RegistryValueKind.String);
                paramsKey.SetValue("CtlPort", Context.Parameters["EDITA2"].ToString(), RegistryValueKind.String);
                paramsKey.SetValue("MVIURL", Context.Parameters["EDITA3"].ToString(), RegistryValueKind.String);
                paramsKey.SetValue("MVIPKI", Context.Parameters["EDITA4"].ToString(), RegistryValueKind.String);
                paramsKey.SetValue("ESURL", Context.Parameters["EDITB1"].ToString(), RegistryValueKind.String);
                paramsKey.SetValue("ESUN", Context.Parameters["EDITB2"].ToString(), RegistryValueKind.String);
                paramsKey.SetValue("ESPW", Context.Parameters["EDITB3"].ToString(), RegistryValueKind.String);
                paramsKey.SetValue("SSLName", Context.Parameters["EDITC1"].ToString(), RegistryValueKind.String);
                paramsKey.SetValue("IPWL", Context.Parameters["EDITC2"].ToString(), RegistryValueKind.String);
                // The remaining settings get an empty string only when absent, so values
                // configured after an earlier install survive a reinstall.
                if (!valueNames.Contains("ANSIDatabase")) { paramsKey.SetValue("ANSIDatabase", "", RegistryValueKind.String); }
                if (!valueNames.Contains("ANSIPassword")) { paramsKey.SetValue("ANSIPassword", "", RegistryValueKind.String); }
                if (!valueNames.Contains("ANSIServer")) { paramsKey.SetValue("ANSIServer", "", RegistryValueKind.String); }
                if (!valueNames.Contains("ANSIUser")) { paramsKey.SetValue("ANSIUser", "", RegistryValueKind.String); }
                if (!valueNames.Contains("ImportUpdate")) { paramsKey.SetValue("ImportUpdate", "", RegistryValueKind.String); }
                if (!valueNames.Contains("LEIEDatabase")) { paramsKey.SetValue("LEIEDatabase", "", RegistryValueKind.String); }
                if (!valueNames.Contains("LEIEImportFolder")) { paramsKey.SetValue("LEIEImportFolder", "", RegistryValueKind.String); }
                if (!valueNames.Contains("NPIImportFolder")) { paramsKey.SetValue("NPIImportFolder", "", RegistryValueKind.String); }
                if (!valueNames.Contains("LEIEPassword")) { paramsKey.SetValue("LEIEPassword", "", RegistryValueKind.String); }
                if (!valueNames.Contains("LEIEServer")) { paramsKey.SetValue("LEIEServer", "", RegistryValueKind.String); }
                if (!valueNames.Contains("LEIEUser")) { paramsKey.SetValue("LEIEUser", "", RegistryValueKind.String); }
                if (!valueNames.Contains("LogDatabase")) { paramsKey.SetValue("LogDatabase", "", RegistryValueKind.String); }
                if (!valueNames.Contains("LogPassword")) { paramsKey.SetValue("LogPassword", "", RegistryValueKind.String); }
                if (!valueNames.Contains("LogServer")) { paramsKey.SetValue("LogServer", "", RegistryValueKind.String); }
                if (!valueNames.Contains("LogUser")) { paramsKey.SetValue("LogUser", "", RegistryValueKind.String); }
                if (!valueNames.Contains("MVIPKIVC")) { paramsKey.SetValue("MVIPKIVC", "", RegistryValueKind.String); }
                if (!valueNames.Contains("SSLNameVC")) { paramsKey.SetValue("SSLNameVC", "", RegistryValueKind.String); }
                if (!valueNames.Contains("STCDatabase")) { paramsKey.SetValue("STCDatabase", "", RegistryValueKind.String); }
                if (!valueNames.Contains("STCPassword")) { paramsKey.SetValue("STCPassword", "", RegistryValueKind.String); }
                if (!valueNames.Contains("STCServer")) { paramsKey.SetValue("STCServer", "", RegistryValueKind.String); }
                if (!valueNames.Contains("STCUser")) { paramsKey.SetValue("STCUser", "", RegistryValueKind.String); }
                if (!valueNames.Contains("ZipDatabase")) { paramsKey.SetValue("ZipDatabase", "", RegistryValueKind.String); }
                if (!valueNames.Contains("ZipImportFolder")) { paramsKey.SetValue("ZipImportFolder", "", RegistryValueKind.String); }
                if (!valueNames.Contains("ZipPassword")) { paramsKey.SetValue("ZipPassword", "", RegistryValueKind.String); }
                if (!valueNames.Contains("ZipServer")) { paramsKey.SetValue("ZipServer", "", RegistryValueKind.String); }
                if (!valueNames.Contains("ZipUser")) { paramsKey.SetValue("ZipUser", "", RegistryValueKind.String); }
                // Keys are closed from the innermost outward, in reverse order of opening.
                paramsKey.Close();
                fenvoMexInstance.Close();
                services.Close();
                system.Close();
            }
            catch (Exception ex)
            {
                // A failure is logged and fails the installation, so the service is not
                // registered with Parameters values that were never written.
                EventLog.WriteEntry("FenvoMex Installer", "Exception encountered during installation:\r\n" + ex.ToString(), System.Diagnostics.EventLogEntryType.Error);
                throw;
            }
        }
        /// <summary>
        /// Registry cleanup runs first and the base uninstall runs last, in the finally block, so
        /// the service is removed even when cleanup fails.
        /// </summary>
        public override void Uninstall(System.Collections.IDictionary savedState)
        {
            EventLog.WriteEntry("FenvoMex Installer", "Starting uninstall in ProjectInstaller.cs");
            try
            {
                RegistryKey localMachine = Registry.LocalMachine;
                // These path keys are opened read-only because only the service's own key needs
                // write access to delete its subtree.
                RegistryKey system = localMachine.OpenSubKey("System");
                RegistryKey CurrentControlSet = system.OpenSubKey("CurrentControlSet");
                RegistryKey services = CurrentControlSet.OpenSubKey("Services");
                try
                {
                    // If the service key or its Parameters subkey is missing, the exception is
                    // swallowed by the empty catch, so uninstall carries on to close the path
                    // keys.
                    RegistryKey subkey = services.OpenSubKey(this.FenvoMexInstaller.ServiceName, true);
                    subkey.DeleteSubKeyTree("Parameters");
                    subkey.Close();
                }
                catch { }
                services.Close();
                CurrentControlSet.Close();
                system.Close();
            }
            catch (Exception ex)
            {
                // Failures here are only logged; unlike Install, nothing is rethrown, so uninstall
                // is not rolled back.
                EventLog.WriteEntry("FenvoMex Installer", "Exception encountered while uninstalling service:\r\n" + ex.ToString(), System.Diagnostics.EventLogEntryType.Error);
            }
            finally
            {
                EventLog.WriteEntry("FenvoMex Installer", "Ending uninstall in ProjectInstaller.cs");
                // This runs the nested installers' uninstall, which removes the service
                // registration itself.
                base.Uninstall(savedState);
            }
        }
        /// <summary>
        /// Attached to the service installer's AfterInstall event in InitializeComponent; its body
        /// is empty, so the event adds no steps.
        /// </summary>
        public void FenvoMexInstaller_AfterInstall(object sender, System.Configuration.Install.InstallEventArgs e)
        {
        }
        /// <summary>
        /// Attached to BeforeUninstall in InitializeComponent; with an empty body, all cleanup
        /// happens in the Uninstall override.
        /// </summary>
        private void FenvoMexInstaller_BeforeUninstall(object sender, System.Configuration.Install.InstallEventArgs e)
        {
        }
        /// <summary>
        /// Standard dispose pattern: managed components are released only when disposing is true,
        /// and the base class always gets the call.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectInstaller));
            this.FenvoMexProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();
            this.FenvoMexInstaller = new System.ServiceProcess.ServiceInstaller();
            // 
            // FenvoMexProcessInstaller
            // 
            this.FenvoMexProcessInstaller.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.FenvoMexProcessInstaller.Password = null;
            this.FenvoMexProcessInstaller.Username = null;
            // 
            // FenvoMexInstaller
            // 
            this.FenvoMexInstaller.Description = resources.GetString("FenvoMexInstaller.Description");
            this.FenvoMexInstaller.DisplayName = "Automated Eligibility Tool Service";
            this.FenvoMexInstaller.ServiceName = "FenvoMex";
            this.FenvoMexInstaller.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            this.FenvoMexInstaller.BeforeUninstall += new System.Configuration.Install.InstallEventHandler(this.FenvoMexInstaller_BeforeUninstall);
            this.FenvoMexInstaller.AfterInstall += new System.Configuration.Install.InstallEventHandler(this.FenvoMexInstaller_AfterInstall);
            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
									this.FenvoMexProcessInstaller,
									this.FenvoMexInstaller});

        }
        #endregion
    }
}
