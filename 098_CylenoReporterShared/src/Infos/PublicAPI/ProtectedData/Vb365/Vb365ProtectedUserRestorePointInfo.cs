/*
 * Two settable records describe one restore point of a protected user. Four flags mark which kinds
 * of user data the point holds, and further fields give the organization, Vb365 server, repository
 * and job it belongs to. Vb365ProtectedUserRestorePointInfo2, with CustomSwaggerSchema Name
 * "Vb365ProtectedUserRestorePointInfo", makes UserUid and OrganizationUid nullable and types
 * JobType as Vb365JobType2.
 */
using System;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vb365
{
    public class Vb365ProtectedUserRestorePointInfo
    {
        public Guid Uid { get; set; }

        public Guid UserUid { get; set; }

        public string UserUidInVb365 { get; set; }

        public string UserName { get; set; }

        /// <summary>
        /// These flags are plain bools, so each reads false on a new instance until set, with no
        /// separate unknown state.
        /// </summary>
        public bool IsMailboxBackedup { get; set; }

        public bool IsOneDriveBackedup { get; set; }

        public bool IsArchiveBackedup { get; set; }

        public bool IsSiteBackedup { get; set; }

        public Guid OrganizationUid { get; set; }

        public string OrganizationName { get; set; }

        public long Vb365ServerId { get; set; }

        public string Vb365ServerName { get; set; }

        public Guid? RepositoryUid { get; set; }

        public string RepositoryName { get; set; }

        public Guid? JobUid { get; set; }

        public string JobName { get; set; }

        public Vb365JobType JobType { get; set; }

        public DateTime? ProtectionDate { get; set; }
    }

    [CustomSwaggerSchema(Name = "Vb365ProtectedUserRestorePointInfo")]
    public class Vb365ProtectedUserRestorePointInfo2
    {
        public Guid Uid { get; set; }

        /// <summary>
        /// Nullable here, so mapping from this class to the first one needs a fallback when the
        /// value is null, since Guid? does not convert implicitly to Guid.
        /// </summary>
        public Guid? UserUid { get; set; }

        public string UserUidInVb365 { get; set; }

        public string UserName { get; set; }

        public bool IsMailboxBackedup { get; set; }

        public bool IsOneDriveBackedup { get; set; }

        public bool IsArchiveBackedup { get; set; }

        public bool IsSiteBackedup { get; set; }

        public Guid? OrganizationUid { get; set; }

        public string OrganizationName { get; set; }

        public long Vb365ServerId { get; set; }

        public string Vb365ServerName { get; set; }

        public Guid? RepositoryUid { get; set; }

        public string RepositoryName { get; set; }

        public Guid? JobUid { get; set; }

        public string JobName { get; set; }

        /// <summary>
        /// Typed as Vb365JobType2, the enum the team restore point also uses, so it cannot be
        /// assigned from Vb365JobType without a cast.
        /// </summary>
        public Vb365JobType2 JobType { get; set; }

        public DateTime? ProtectionDate { get; set; }
    }
}
