using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Collectors;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// ICollectingManager in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class CollectingManager : ICollectingManager
    {
        public Task<CollectingStatus> GetCollectingStatus() => throw new NotSupportedException("not part of this build");
        public Task<IPage<CollectingSessionInfo, object>> GetSessions(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task SetCollectingSchedule(SchedulePlan schedule) => throw new NotSupportedException("not part of this build");
        public Task<SchedulePlan> GetCollectingSchedule() => throw new NotSupportedException("not part of this build");
        public Task StartCollecting() => throw new NotSupportedException("not part of this build");
        public Task StopCollecting() => throw new NotSupportedException("not part of this build");
        public Task CollectingTaskChanged() => throw new NotSupportedException("not part of this build");
        public Task UpdateBusinessView() => throw new NotSupportedException("not part of this build");
        public Task<IPage<JobSessionInfo, object>> GetEventLog(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<JobSessionInfo> GetJobSession(int id) => throw new NotSupportedException("not part of this build");
        public Task<ICollection<JobSessionDetailsInfo>> GetEventLogDetails(int id) => throw new NotSupportedException("not part of this build");
        public Task<Infrastructure[]> GetInstalledInfrastructures(CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task CheckCollectionStatusOnStart() => throw new NotSupportedException("not part of this build");
    }
}
