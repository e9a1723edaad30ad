// Host example standing in for MMC, which can't run here: it does MMC's part in opening a snap-in
// and no more. It reads the snap-in type that the snap-in's installer registered under MMC's
// SnapIns key, creates the snap-in, its root node's default form view and that view's control, and
// shows the control in a window. The snap-in's assembly is found beside this host, the folder that
// open.sh's registration gives as ApplicationBase.
//   MmcHost.exe "FX:{snap-in GUID}"
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Microsoft.ManagementConsole
{
    static class MmcHost
    {
        [STAThread]
        static void Main(string[] args)
        {
            string typeName;
            using (RegistryKey registration = Registry.LocalMachine.OpenSubKey(@"Software\Wow6432Node\Microsoft\MMC\SnapIns\" + args[0]))
            {
                if (registration == null)
                    throw new InvalidOperationException("The snap-in " + args[0] + " is not registered.");
                typeName = (string)registration.GetValue("Type");
            }
            SnapIn snapIn = (SnapIn)Activator.CreateInstance(Type.GetType(typeName, true));
            FormViewDescription description = snapIn.RootNode.ViewDescriptions[snapIn.RootNode.ViewDescriptions.DefaultIndex];
            FormView view = (FormView)Activator.CreateInstance(description.ViewType);
            view.Initialize((Control)Activator.CreateInstance(description.ControlType));

            Form window = new Form();
            window.Text = snapIn.RootNode.DisplayName + " - " + description.DisplayName;
            window.ClientSize = view.Control.Size;
            view.Control.Dock = DockStyle.Fill;
            window.Controls.Add(view.Control);
            Application.Run(window);
        }
    }
}
