using System.ServiceProcess;

namespace FenvoMex
{
    public partial class ProjectInstaller : System.Configuration.Install.Installer
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
