using System;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.Deployment.Common.Services
{
    /// <summary>
    /// The deployment service on a machine: installs it, runs one command per start (the service writes the result
    /// into its description and stops) and reads the result back.
    /// </summary>
    public class DeployScmService : ScmUtils.DescribedService
    {
        private readonly ILogger _log;

        public DeployScmService(ILogger log, string machineName, string serviceName) : base(machineName, serviceName)
        {
            _log = log;
        }

        public void CreateService(string serviceExecutable)
        {
            var service = ScmNative.CreateService(Manager, ServiceName, CommonDeploymentConstants.DeployServiceTitle,
                ScmNative.SERVICE_ALL_ACCESS, ScmNative.SERVICE_WIN32_OWN_PROCESS, ScmNative.SERVICE_DEMAND_START,
                ScmNative.SERVICE_ERROR_NORMAL, "\"" + serviceExecutable + "\"", null, IntPtr.Zero, null, null, null);
            if (service == IntPtr.Zero)
                throw ScmNative.LastError($"Failed to create the service {ServiceName}");
            Service = service;
            _log.LogInformation("Service {Service} created for {Executable}", ServiceName, serviceExecutable);
        }

        public void DeleteService()
        {
            if (!ScmNative.DeleteService(RequireService()))
                throw ScmNative.LastError($"Failed to delete the service {ServiceName}");
        }

        /// <summary>
        /// Starts the service with the service name and the command's arguments, waits until it has stopped and
        /// returns the result it left.
        /// </summary>
        public DeployGResult Execute(TimeSpan timeout, string[] commandArguments)
        {
            var args = new string[commandArguments.Length + 1];
            args[0] = ServiceName;
            commandArguments.CopyTo(args, 1);
            StartService(args);
            WaitForState(ServiceState.Stopped, timeout);
            return GetLastStatus();
        }

        /// <summary>
        /// The result the service left in its description; when there is none, the service's exit code as error.
        /// </summary>
        public DeployGResult GetLastStatus()
        {
            var description = GetDescription();
            if (!string.IsNullOrWhiteSpace(description))
                return new DeployGResult(description);
            var status = QueryStatus();
            var exitCode = status.dwWin32ExitCode == ScmNative.ERROR_SERVICE_SPECIFIC_ERROR
                ? (int)status.dwServiceSpecificExitCode
                : (int)status.dwWin32ExitCode;
            return new DeployGResult(new DeployGException(exitCode, $"The service {ServiceName} left no result (exit code {exitCode})."));
        }
    }
}
