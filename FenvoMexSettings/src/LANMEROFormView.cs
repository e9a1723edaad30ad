using System.Windows.Forms;

using Microsoft.ManagementConsole;
using System.ServiceProcess;
using Crypto;
using System.Security.Cryptography.X509Certificates;
using System.Security;

namespace FenvoMexSettings
{
    public class LANMEROFormView : FormView
    {
        private LANMEROControl lanmeroControl = null;

        protected override void OnInitialize(AsyncStatus status)
        {
            // Tell the base class to do its initialization
            base.OnInitialize(status);

            // Initialize the member variable that points to the form's Control.
            this.lanmeroControl = (LANMEROControl)Control;
        }
    }
}
