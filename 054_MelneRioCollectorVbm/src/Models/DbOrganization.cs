using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Enums;

namespace MelneRio.Collector.Vbm.Models
{
    [Table("Organizations")]
    public class DbOrganization
    {
        /// <summary>
        /// Per-collection command stored on the organization; None means nothing is pending.
        /// </summary>
        public enum SyncState
        {
            None = 0,

            // Nonzero values are commands
            Sync = 1,
            Purge = 2
        }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long Id { get; set; }
        [Required]
        public Guid OrganizationId { get; set; }
        [Required]
        public Guid HostId { get; set; }
        [Required]
        public DateTimeOffset CreateDate { get; set; }
        [Required]
        public VbmOrganizationType Type { get; set; }
        public DateTimeOffset? LastRestorePointSyncBackupDate { get; set; }
        [Required]
        public SyncState RestorePointSyncState { get; set; }
        [Required]
        public SyncState GroupSyncState { get; set; }
        [Required]
        public SyncState UserSyncState { get; set; }
        [Required]
        public SyncState SiteSyncState { get; set; }
        [Required]
        public SyncState TeamSyncState { get; set; }
        [Required]
        public SyncState JobSelectedItemSyncState { get; set; }

        [Required]
        public bool Deleted { get; set; }

        public DbOrganization() // For EF
        {
        }

        /// <summary>
        /// New organizations are created with every state None unless they are of Service type and
        /// sync is true.
        /// </summary>
        public DbOrganization(VbmOrganization organization, Guid hostId, bool sync)
        {
            OrganizationId = organization.Id;
            HostId = hostId;
            CreateDate = DateTimeOffset.Now;
            Type = organization.Type;

            // Only the Service type gets dependent collections marked for sync here.
            if (Type == VbmOrganizationType.Service 
                && sync // only sync if the collection has been previously synced, otherwise it should be done in initial sync
                )
            {
                RestorePointSyncState = SyncState.Sync;
                GroupSyncState = SyncState.Sync;
                UserSyncState = SyncState.Sync;
                SiteSyncState = SyncState.Sync;
                TeamSyncState = SyncState.Sync;
                JobSelectedItemSyncState = SyncState.Sync;
            }
        }

        /// <summary>
        /// Update the dependant collection state in reaction to a changed type
        /// </summary>
        /// <param name="org"></param>
        /// <returns>true if any dependent collection state has been changed, false otherwise</returns>
        public bool Update(VbmOrganization org)
        {
            // Upgrade to service company type
            if (org.Type == VbmOrganizationType.Service && Type != VbmOrganizationType.Service)
            {
                // Cleared so the restore point sync starts over from the beginning rather than
                // resuming from an old backup date.
                LastRestorePointSyncBackupDate = null;
                RestorePointSyncState = SyncState.Sync;
                GroupSyncState = SyncState.Sync;
                UserSyncState = SyncState.Sync;
                SiteSyncState = SyncState.Sync;
                TeamSyncState = SyncState.Sync;
                JobSelectedItemSyncState = SyncState.Sync;
            }
            // Downgrade to non service company type
            else if (org.Type != VbmOrganizationType.Service && Type == VbmOrganizationType.Service)
            {
                // Dependent data collected while the organization was of Service type is to be
                // removed; LastRestorePointSyncBackupDate is left as it is.
                RestorePointSyncState = SyncState.Purge;
                GroupSyncState = SyncState.Purge;
                UserSyncState = SyncState.Purge;
                SiteSyncState = SyncState.Purge;
                TeamSyncState = SyncState.Purge;
                JobSelectedItemSyncState = SyncState.Purge;
            }

            // Also true for a change between two non-Service types, where no state was touched.
            var changed = Type != org.Type; // indicate to caller that state might need be handled
            Type = org.Type;
            return changed;
        }

        /// <summary>
        /// Mark the organisation as deleted and its dependant collections for sync/purge
        /// </summary>
        public void MarkDeleted()
        {
            // Marks every collection for purge so HasPendingSync returns true until each state is
            // reset to None.
            Deleted = true;
            LastRestorePointSyncBackupDate = null;
            RestorePointSyncState = SyncState.Purge;
            GroupSyncState = SyncState.Purge;
            UserSyncState = SyncState.Purge;
            SiteSyncState = SyncState.Purge;
            TeamSyncState = SyncState.Purge;
            JobSelectedItemSyncState = SyncState.Purge;
        }

        /// <summary>
        /// Determine if the organization has any dependant collection requiring sync/purge
        /// </summary>
        /// <returns></returns>
        public bool HasPendingSync() => RestorePointSyncState != SyncState.None ||
            GroupSyncState != SyncState.None ||
            UserSyncState != SyncState.None ||
            SiteSyncState != SyncState.None ||
            TeamSyncState != SyncState.None ||
            JobSelectedItemSyncState != SyncState.None;
    }
}
