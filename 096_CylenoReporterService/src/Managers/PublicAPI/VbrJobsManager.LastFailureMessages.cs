/*
 * Builds, in one read-only Entity Framework Core query, a map from each requested live job to the
 * distinct failure messages of the tasks in its most recent live session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class VbrJobsManager : IVbrJobsManager
    {
        /// <summary>
        /// A uid that is missing or belongs to a deleted job gets no key, and a uid listed twice
        /// still yields one key because jobs are filtered rather than looked up per uid.
        /// </summary>
        private static async Task<Dictionary<Guid, IEnumerable<string>>> GetLastFailureMessages(
            IEnumerable<Guid> jobUids, ReporterDbContext context)
        {
            // The latest session is picked by ordering live sessions by StartTime and taking the
            // last one; blank or whitespace messages are dropped and repeats are collapsed.
            var result = await context.BpJob
                .AsNoTracking()
                .Include(j => j.BpJobSessions)
                .ThenInclude(js => js.BpSessionTasks)
                .Where(j => j.DeleteTime == null && jobUids.Contains(j.Uid))
                .Select(j => new
                {
                    jobUid = j.Uid,
                    failures = j.BpJobSessions
                        .Where(js => js.DeleteTime == null)
                        .OrderBy(js => js.StartTime)
                        .LastOrDefault()
                        .BpSessionTasks
                        .Where(t => t.DeleteTime == null && !string.IsNullOrWhiteSpace(t.FailureMessage))
                        .Select(t => t.FailureMessage)
                        .Distinct()
                })
                .ToDictionaryAsync(kv => kv.jobUid, kv => kv.failures);

            return result;
        }
    }
}
