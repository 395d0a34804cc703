// Stand-in for System.ServiceProcess.ServiceBase (the Windows service manager's host of a service), which this
// machine lacks. Run hosts the services in the console: each is started with the program's arguments, as the
// service manager passes start parameters, and the process ends with the exit code of the services once all have
// stopped themselves (Stop) or Ctrl+C stopped them.
using System.ComponentModel;
using System.Linq;
using System.Threading;

namespace System.ServiceProcess
{
    public class ServiceBase : Component
    {
        private readonly ManualResetEventSlim _stopped = new(false);

        public string ServiceName { get; set; } = string.Empty;

        public bool AutoLog { get; set; } = true;

        public bool CanStop { get; set; } = true;

        public int ExitCode { get; set; }

        protected virtual void OnStart(string[] args)
        {
        }

        protected virtual void OnStop()
        {
        }

        /// <summary>
        /// Stops the service: OnStop runs and the host lets the process end.
        /// </summary>
        public void Stop()
        {
            if (_stopped.IsSet)
                return;
            OnStop();
            _stopped.Set();
        }

        public static void Run(ServiceBase service) => Run(new[] { service });

        public static void Run(ServiceBase[] services)
        {
            var args = Environment.GetCommandLineArgs().Skip(1).ToArray();
            Console.CancelKeyPress += (_, e) =>
            {
                e.Cancel = true;
                foreach (var service in services)
                    service.Stop();
            };
            foreach (var service in services)
                service.OnStart(args);
            foreach (var service in services)
                service._stopped.Wait();
            Environment.ExitCode = services.Select(s => s.ExitCode).FirstOrDefault(code => code != 0);
        }
    }
}
