using System;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Infos.OneAgents;
using Cyleno.Reporter.Shared.Interfaces.OneAgent;

namespace Cyleno.Reporter.Service.Services.OneAgent
{
    /// <summary>
    /// IOneAgentService in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class OneAgentService : IOneAgentService
    {
        public Task<AsyncTaskStatus> CreateSetupPackageTaskAsync(AgentSetupPackageRequest request) => throw new NotSupportedException("not part of this build");
        public Task<AsyncTaskStatus> GetSetupPackageStatusAsync(Guid taskId) => throw new NotSupportedException("not part of this build");
        public Task<AgentSetupPackageInfo> GetSetupPackageAsync(string resultId) => throw new NotSupportedException("not part of this build");
        public Task<AsyncTaskStatus> CreateLogsTaskAsync(AgentLogsRequest request) => throw new NotSupportedException("not part of this build");
        public Task<AsyncTaskStatus> GetLogsStatusAsync(Guid taskId) => throw new NotSupportedException("not part of this build");
        public Task<AgentLogsInfo> GetLogsAsync(string resultId) => throw new NotSupportedException("not part of this build");
    }
}
