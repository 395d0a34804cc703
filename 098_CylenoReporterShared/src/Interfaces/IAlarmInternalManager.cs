/*
 * Reads triggered alarm history as one page of TriggeredAlarmHistoryInfo, sorted and filtered by a
 * SortAndFindQuery. The onlyLatest flag narrows the request, and a CancellationToken lets the
 * caller abort.
 */
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.Alarms;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface IAlarmInternalManager
    {
        Task<IPage<TriggeredAlarmHistoryInfo, object>> GetTriggeredAlarmsHistoryAsync(
            bool onlyLatest, SortAndFindQuery query, CancellationToken cancellationToken);
    }
}
