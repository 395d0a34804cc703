using System;
using System.IO;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Infos.OneAgents;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.Shared.Interfaces.OneAgent;

namespace Cyleno.Reporter.Service.Services.OneAgent
{
    /// <summary>
    /// The agents' setup packages and logs, which the Monitor prepares at length: each request runs as a
    /// background task; its result is read once the task completes (the file is kept in memory until the
    /// service stops).
    /// </summary>
    public class OneAgentService : IOneAgentService
    {
        /// <summary>
        /// Static, so every instance shares the tasks: one started through one instance can be
        /// polled and read through another.
        /// </summary>
        private static readonly BackgroundTaskTable<(string FileName, byte[] Data)> Packages = new();
        private static readonly BackgroundTaskTable<(string FileName, byte[] Data)> Logs = new();
        private readonly IMonitorOneAgentAccessor _accessor;

        public OneAgentService(IMonitorOneAgentAccessor accessor)
        {
            _accessor = accessor;
        }

        public Task<AsyncTaskStatus> CreateSetupPackageTaskAsync(AgentSetupPackageRequest request)
            => Task.FromResult(Packages.Start(async () =>
            {
                var package = await _accessor.GetAgentSetupPackageAsync(request.PackageType);
                return (package.FileName, package.Data.ToArray());
            }));

        public Task<AsyncTaskStatus> GetSetupPackageStatusAsync(Guid taskId) => Task.FromResult(Packages.Status(taskId));

        public Task<AgentSetupPackageInfo> GetSetupPackageAsync(string resultId)
        {
            var (name, data) = Packages.Result(resultId);
            // A new read-only stream over the kept bytes each time, so every read starts at the
            // beginning and cannot change the result.
            return Task.FromResult(new AgentSetupPackageInfo { FileName = name, Data = new MemoryStream(data, false) });
        }

        public Task<AsyncTaskStatus> CreateLogsTaskAsync(AgentLogsRequest request)
            => Task.FromResult(Logs.Start(async () =>
            {
                var logs = await _accessor.GetOneAgentLogsAsync(request);
                using var data = new MemoryStream();
                // The stream is read to its end inside the task, so the result holds the whole
                // file once the task completes.
                await logs.Data.CopyToAsync(data);
                return (logs.FileName, data.ToArray());
            }));

        public Task<AsyncTaskStatus> GetLogsStatusAsync(Guid taskId) => Task.FromResult(Logs.Status(taskId));

        public Task<AgentLogsInfo> GetLogsAsync(string resultId)
        {
            var (name, data) = Logs.Result(resultId);
            return Task.FromResult(new AgentLogsInfo { FileName = name, Data = new MemoryStream(data, false) });
        }
    }
}
