// Host example doing the Windows Installer's part for FenvoMex's ProjectInstaller, which Mono's
// installutil can't do (it passes no EDIT* parameters and sets no Context): it sets the Context
// with the nine EDIT* values from its command line, as they are (Mono's own command-line parsing
// would lower-case them), and calls Install. Mono's registry starts empty,
// so it first makes the Services key that every Windows machine has.
//   mono InstallerHost.exe EDITA1=<LANMEROPort> EDITA2=<CtlPort> EDITA3=<MVIURL> EDITA4=<MVIPKI>
//        EDITB1=<ESURL> EDITB2=<ESUN> EDITB3=<ESPW> EDITC1=<SSLName> EDITC2=<IPWL>
using System.Collections;
using System.Configuration.Install;
using Microsoft.Win32;

namespace InstallerHost
{
    static class Program
    {
        static void Main(string[] args)
        {
            Registry.LocalMachine.CreateSubKey(@"System\CurrentControlSet\Services").Close();
            FenvoMex.ProjectInstaller installer = new FenvoMex.ProjectInstaller();
            installer.Context = new InstallContext();
            foreach (string arg in args)
                installer.Context.Parameters[arg.Substring(0, arg.IndexOf('='))] = arg.Substring(arg.IndexOf('=') + 1);
            installer.Install(new Hashtable());
        }
    }
}
