// Stand-in for System.ServiceProcess.ServiceController, which Mono leaves unimplemented (there is no
// Windows service control manager here): the members the settings snap-in calls, compiled into it as
// source (winning over System.ServiceProcess's own, warning CS0436). The service runs under
// mono-service as scripts/service.sh runs it: Start is `scripts/service.sh launch`, Stop is
// `scripts/service.sh stop` (SIGTERM to the pid in the lock file run/<service name>.lock), and the
// status is read from that pid.
using System.Diagnostics;
using System.IO;

namespace System.ServiceProcess
{
    internal class ServiceController
    {
        private readonly string root;
        private readonly string lockFile;
        private ServiceControllerStatus status;

        public ServiceController(string name)
        {
            // The checkout this assembly was built in: the folder that holds scripts/service.sh.
            root = Path.GetDirectoryName(typeof(ServiceController).Assembly.Location);
            while (!File.Exists(Path.Combine(root, "scripts", "service.sh")))
                root = Path.GetDirectoryName(root);
            lockFile = Path.Combine(root, "run", name + ".lock");
            Refresh();
        }

        public ServiceControllerStatus Status
        {
            get { return status; }
        }

        /// <summary>Running while the pid in the lock file is a live process, else Stopped.</summary>
        public void Refresh()
        {
            int pid;
            status = ServiceControllerStatus.Stopped;
            if (File.Exists(lockFile) && int.TryParse(File.ReadAllText(lockFile).Trim(), out pid))
            {
                try
                {
                    Process.GetProcessById(pid).Dispose();
                    status = ServiceControllerStatus.Running;
                }
                catch (ArgumentException)
                {
                }
            }
        }

        public void Start()
        {
            Run("launch");
        }

        public void Stop()
        {
            Run("stop");
        }

        private void Run(string command)
        {
            ProcessStartInfo info = new ProcessStartInfo("bash", "scripts/service.sh " + command);
            info.WorkingDirectory = root;
            info.UseShellExecute = false;
            using (Process script = Process.Start(info))
            {
                script.WaitForExit();
                if (script.ExitCode != 0)
                    throw new InvalidOperationException("scripts/service.sh " + command + " exited with " + script.ExitCode);
            }
        }
    }
}
