// Stand-in for System.ServiceProcess.ServiceController (the Windows service manager's control of services),
// which this machine lacks. The services are lines "name status [dependent,dependent...]" of a text file:
// SERVICES_STANDIN_REPOSITORY, else services.txt beside the program. A service not listed does not exist
// (error 1060, as the service manager answers); Start and Stop change its status in the file at once.
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }

    public class TimeoutException : SystemException
    {
        public TimeoutException(string message) : base(message)
        {
        }
    }

    public class ServiceController : Component
    {
        private const int ErrorServiceDoesNotExist = 1060;
        private static readonly object FileLock = new object();

        public ServiceController(string name)
        {
            ServiceName = name;
        }

        public string ServiceName { get; }

        public string DisplayName => ServiceName;

        public ServiceControllerStatus Status => (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), Find()[1]);

        public bool CanStop => Status == ServiceControllerStatus.Running;

        public ServiceController[] DependentServices =>
            (Find().Length > 2 ? Find()[2].Split(',') : new string[0]).Select(n => new ServiceController(n)).ToArray();

        public static string RepositoryPath =>
            Environment.GetEnvironmentVariable("SERVICES_STANDIN_REPOSITORY")
            ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "services.txt");

        public void Start()
        {
            if (Status != ServiceControllerStatus.Stopped)
                throw new InvalidOperationException($"An instance of the service {ServiceName} is already running.");
            SetStatus(ServiceControllerStatus.Running);
        }

        public void Stop() => Stop(false);

        public void Stop(bool stopDependentServices)
        {
            if (!CanStop)
                throw new InvalidOperationException($"Cannot stop {ServiceName} service.");
            if (stopDependentServices)
            {
                foreach (var dependent in DependentServices.Where(s => s.CanStop))
                    dependent.Stop(true);
            }
            SetStatus(ServiceControllerStatus.Stopped);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            if (Status != desiredStatus)
                throw new TimeoutException($"Time out has expired and the operation has not been completed.");
        }

        public void Refresh()
        {
        }

        private string[] Find()
        {
            lock (FileLock)
            {
                string[] line = (File.Exists(RepositoryPath) ? File.ReadAllLines(RepositoryPath) : new string[0])
                    .Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    .FirstOrDefault(f => f.Length >= 2 && string.Equals(f[0], ServiceName, StringComparison.OrdinalIgnoreCase));
                return line ?? throw new InvalidOperationException($"Service {ServiceName} was not found on computer '.'.",
                    new Win32Exception(ErrorServiceDoesNotExist));
            }
        }

        private void SetStatus(ServiceControllerStatus status)
        {
            lock (FileLock)
            {
                var lines = File.ReadAllLines(RepositoryPath).Select(l =>
                {
                    var f = l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (f.Length < 2 || !string.Equals(f[0], ServiceName, StringComparison.OrdinalIgnoreCase))
                        return l;
                    f[1] = status.ToString();
                    return string.Join(" ", f);
                }).ToArray();
                File.WriteAllLines(RepositoryPath, lines);
            }
        }
    }
}
