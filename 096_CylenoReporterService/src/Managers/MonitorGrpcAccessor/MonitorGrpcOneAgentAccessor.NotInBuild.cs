using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Infos.Hosts;
using Cyleno.Reporter.Shared.Infos.OneAgents;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.MonitorGrpcAccessor
{
    /// <summary>
    /// IMonitorOneAgentAccessor in this build: the Monitor's agent service messages (OneAgent.proto) are not in the tree (068 leaves them out); no job of this build reaches it. Each member throws NotSupportedException.
    /// </summary>
    public class MonitorGrpcOneAgentAccessor : IMonitorOneAgentAccessor
    {
        public Task<IPage<AgentSummaryInfo, object>> GetAgentsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<AgentInstallInfo> InstallAgentAsync(AgentInstallRequest request, bool repair) => throw new NotSupportedException("not part of this build");
        public Task RemoveAgentAsync(AgentHostRequest request) => throw new NotSupportedException("not part of this build");
        public Task PutAgentOnHoldAsync(AgentHostRequest request) => throw new NotSupportedException("not part of this build");
        public Task ResumeAgentAsync(AgentHostRequest request) => throw new NotSupportedException("not part of this build");
        public Task ApproveAgentAsync(ApproveAgentRequest request) => throw new NotSupportedException("not part of this build");
        public Task ConfigureAgentAsync(AgentConfigureRequest request) => throw new NotSupportedException("not part of this build");
        public Task StartLoganAsync(AgentHostRequest request) => throw new NotSupportedException("not part of this build");
        public Task StopLoganAsync(AgentHostRequest request) => throw new NotSupportedException("not part of this build");
        public Task ConfigureLoganScheduleAsync(LoganScheduleConfigureRequest request) => throw new NotSupportedException("not part of this build");
        public Task<IPage<AgentLoganStateHistoryInfo, object>> GetLoganStateHistoryAsync(long hostId, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<MasterAgentInfo> GetMasterAgentDataAsync() => throw new NotSupportedException("not part of this build");
        public Task<AgentSignaturesActionsInfo> GetAgentSignaturesActionsAsync() => throw new NotSupportedException("not part of this build");
        public Task<IPage<AgentsStatusOverviewInfo, object>> GetOneAgentsStatusesOverviewAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<TopAgentSignaturesByAlarmsOverviewInfo, object>> GetTopSignaturesByAlarmsOverviewAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<TopAgentServersByAlarmsOverviewInfo, object>> GetTopServersByAlarmsOverviewAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<AgentAlarmsByDateOverviewInfo, object>> GetAlarmsByDateOverviewAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<AgentPackageUpdatesInfo> CheckPackageUpdatesAsync(AgentCheckPackageUpdatesRequest request) => throw new NotSupportedException("not part of this build");
        public Task<string> UpdateSignaturesAsync(AgentSignaturesUpdateRequest request) => throw new NotSupportedException("not part of this build");
        public Task<string> ImportSignaturesAsync(Stream fileStream, string filename, CancellationToken cancel) => throw new NotSupportedException("not part of this build");
        public Task<AgentSetupPackageInfo> GetAgentSetupPackageAsync(AgentSetupPackageType type) => throw new NotSupportedException("not part of this build");
        public Task<AgentLogsInfo> GetOneAgentLogsAsync(AgentLogsRequest request) => throw new NotSupportedException("not part of this build");
        public Task<IPage<AgentTaskDetailInfo, object>> GetTaskDetailsAsync(Guid agentId, SortAndFindQuery query) => throw new NotSupportedException("not part of this build");
    }
}
