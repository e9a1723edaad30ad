/*
 * Marks this installer with RunInstaller(true) so installation tools run it for the assembly;
 * designer code builds its components, and both event handlers have empty bodies, so install and
 * uninstall take no extra steps.
 */
using System.ServiceProcess;
using System.ComponentModel;
using System.Configuration.Install;

namespace FenvoMex
{
    [RunInstaller(true)]
    public partial class ProjectInstaller : Installer
    {
        public ProjectInstaller()
        {
            InitializeComponent();
        }

        public void FenvoMexInstaller_AfterInstall(object sender, InstallEventArgs e)
        {
        }

        private void FenvoMexInstaller_BeforeUninstall(object sender, InstallEventArgs e)
        {
        }
    }
}
