/*
 * Drives data collecting: reads the status and past sessions, sets or gets the schedule, starts
 * and stops collecting, and browses the event log and each entry's details. The session and
 * event-log listings return pages shaped by an optional SortAndFindQuery that defaults to null.
 * CollectingTaskChanged, UpdateBusinessView and CheckCollectionStatusOnStart return only a Task,
 * with no result.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Collectors;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface ICollectingManager
    {
        Task<CollectingStatus> GetCollectingStatus();

        Task<IPage<CollectingSessionInfo, object>> GetSessions(SortAndFindQuery query = null);

        Task SetCollectingSchedule(SchedulePlan schedule);

        Task<SchedulePlan> GetCollectingSchedule();

        Task StartCollecting();

        Task StopCollecting();

        Task CollectingTaskChanged();

        Task UpdateBusinessView();

        Task<IPage<JobSessionInfo, object>> GetEventLog(SortAndFindQuery query = null);

        Task<JobSessionInfo> GetJobSession(int id);

        Task<ICollection<JobSessionDetailsInfo>> GetEventLogDetails(int id);

        Task<Infrastructure[]> GetInstalledInfrastructures(CancellationToken cancellationToken);

        Task CheckCollectionStatusOnStart();
    }
}
