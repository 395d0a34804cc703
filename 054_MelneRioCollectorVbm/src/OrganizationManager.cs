/*
 * Mirrors one host's organization list into the database and lets callers read or modify those
 * rows. `Sync` loads the stored organizations for the host, adds unseen ones, updates changed
 * ones, and deletes in two steps: an organization missing from the input is first marked deleted,
 * then removed on a later sync once it reports no pending sync. All changes from one `Sync` are
 * committed by a single `SaveChangesAsync`. Every method holds the same instance-wide semaphore,
 * so syncs and updates on this instance never interleave.
 */
using System;
using Serilog;

using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using MelneRio.Collector.Vbm.Models;
using MelneRio.Enums;

namespace MelneRio.Collector.Vbm {
    internal partial class OrganizationManager {
        /// <summary>
        /// One-slot semaphore taken by every method, serializing syncs, reads and modifier updates
        /// on this instance.
        /// </summary>
        private readonly SemaphoreSlim _lock = new(1, 1);

        /**
         * Syncs organizations with the database.
         */
        public async Task Sync(
            Guid hostId,
            IReadOnlyDictionary<Guid, VbmOrganization> organizations,
            bool firstSync,
            CollectorDbContext dbContext,
            ILogger log,
            CancellationToken cancel
        ) {
            await _lock.WaitAsync(cancel);
            try {
                // Rows are keyed by `OrganizationId`, the same Guid that keys the incoming
                // dictionary, so lookups below match input to stored rows directly.
                var existingOrgs = await dbContext.Organizations
                    .Where(o => o.HostId == hostId)
                    .ToDictionaryAsync(o => o.OrganizationId, cancel);
                foreach (var organization in organizations.Values) {
                    if (!existingOrgs.TryGetValue(organization.Id, out var dbOrganization)) {
                        // The third constructor argument is true on every sync except the first
                        // one. New rows are not in `existingOrgs`, so the deletion loop below
                        // never touches them.
                        dbContext.Organizations.Add(new DbOrganization(organization, hostId, !firstSync));
                        continue;
                    } else if (dbOrganization.Update(organization)) {
                        log.Information("Organization {organizationId} has changed type from {oldType} to {newType}",
                            organization.Id, dbOrganization.Type, organization.Type);
                        dbContext.Organizations.Update(dbOrganization);
                    }
                }

                // A row already flagged deleted is removed only once `HasPendingSync` is false,
                // otherwise it is kept for a later sync. A row not flagged but absent from the
                // input is only flagged here, so removal happens at the earliest on the next sync.
                foreach (var dbOrganization in existingOrgs.Values) {
                    if (dbOrganization.Deleted) {
                        if (!dbOrganization.HasPendingSync()) {
                            log.Information("Deleting organization {organizationId}", dbOrganization.OrganizationId);
                            dbContext.Organizations.Remove(dbOrganization);
                        }
                    } else if (!organizations.ContainsKey(dbOrganization.OrganizationId)) {
                        log.Information("Marking organization {organizationId} as deleted", dbOrganization.OrganizationId);
                        dbOrganization.MarkDeleted();
                        dbContext.Organizations.Update(dbOrganization);
                    }
                }

                // Adds, updates, removals and deletion marks from both loops are saved together in
                // one call.
                await dbContext.SaveChangesAsync(cancel);
            } finally {
                _lock.Release();
            }
        }

        public async Task<IDictionary<Guid, DbOrganization>> GetOrganizations(
            Guid hostId,
            CollectorDbContext dbContext,
            CancellationToken cancel
        ) {
            await _lock.WaitAsync(cancel);
            try {
                var result = await dbContext.Organizations
                    .AsNoTracking()
                    .Where(o => o.HostId == hostId)
                    .ToDictionaryAsync(o => o.OrganizationId, cancel);
                return result;
            } finally {
                _lock.Release();
            }
        }
        
        public async Task UpdateByOrgId(long orgId, Action<DbOrganization> modifier, 
            CollectorDbContext dbContext, CancellationToken cancel) {
            await _lock.WaitAsync(cancel);
            try {
                // Matches on the numeric row `Id`, not the Guid `OrganizationId`; when no row
                // matches, the modifier is never called and nothing is saved.
                var dbOrganization = await dbContext.Organizations.Where(o => o.Id == orgId).FirstOrDefaultAsync(cancel);
                if (dbOrganization != null) {
                    modifier(dbOrganization);
                    dbContext.Update(dbOrganization);
                    await dbContext.SaveChangesAsync(cancel);
                }
            } finally {
                _lock.Release();
            }
        }
        
        public async Task UpdateByHostId(Guid hostId, Action<DbOrganization> modifier, 
            CollectorDbContext dbContext, CancellationToken cancellationToken) {
            await _lock.WaitAsync(cancellationToken);
            try {
                // Only the first row returned for the host is passed to the modifier; any other
                // organizations under the same host are left unchanged.
                var dbOrganization = await dbContext.Organizations.Where(o => o.HostId == hostId).FirstOrDefaultAsync(cancellationToken);
                if (dbOrganization != null) {
                    modifier(dbOrganization);
                    dbContext.Update(dbOrganization);
                    await dbContext.SaveChangesAsync(cancellationToken);
                }
            } finally {
                _lock.Release();
            }
        }
    }
}
