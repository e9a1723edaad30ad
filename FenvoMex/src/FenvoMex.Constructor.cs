/*
 * Sets up the service's state: a new gDataClass holder, separate file watchers for zip and LEIE
 * updates, empty update markers, and then the designer-built components.
 */
using System.IO;
using System.ServiceProcess;

namespace FenvoMex
{
    public partial class FenvoMex : ServiceBase
    {
        public FenvoMex()
        {
            theData = new gDataClass();
            ZipWatcher = new FileSystemWatcher();
            LEIEWatcher = new FileSystemWatcher();
            sLEIEUpdate = "";
            sZipUpdate = "";
            InitializeComponent();
        }
    }
}
