/*
 * Two data classes describe one restore point of a Vb365 protected group: the point's Uid, the
 * group, organization and Vb365 server it belongs to, the repository and job behind it, mailbox
 * and site backup flags, and the protection time. They only carry values, and nothing here
 * validates or links them.
 */
using System;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs;
using Cyleno.Reporter.Shared.Validation;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vb365
{
    public class Vb365ProtectedGroupRestorePointInfo
    {
        public Guid Uid { get; set; }

        public Guid GroupUid { get; set; }

        public string GroupName { get; set; }

        public Guid OrganizationUid { get; set; }

        public string OrganizationName { get; set; }

        public long Vb365ServerId { get; set; }

        public string Vb365ServerName { get; set; }

        /// <summary>
        /// RepositoryUid and JobUid are nullable while Uid and GroupUid are not, so only the former
        /// can be absent.
        /// </summary>
        public Guid? RepositoryUid { get; set; }

        public string RepositoryName { get; set; }

        public Guid? JobUid { get; set; }

        public string JobName { get; set; }

        public Vb365JobType JobType { get; set; }

        public bool IsMailboxBackedup { get; set; }

        public bool IsSiteBackedup { get; set; }

        public DateTime? ProtectionDate { get; set; }
    }

    /// <summary>
    /// Its CustomSwaggerSchema Name is the first class's name. It differs from that class in two
    /// places: OrganizationUid is nullable and JobType is Vb365JobType2.
    /// </summary>
    [CustomSwaggerSchema(Name = "Vb365ProtectedGroupRestorePointInfo")]
    public class Vb365ProtectedGroupRestorePointInfo2
    {
        public Guid Uid { get; set; }

        public Guid GroupUid { get; set; }

        public string GroupName { get; set; }

        /// <summary>
        /// Guid converts implicitly to Guid?, so copying from the first class needs no check.
        /// Copying back needs a null check or an explicit cast.
        /// </summary>
        public Guid? OrganizationUid { get; set; }

        public string OrganizationName { get; set; }

        public long Vb365ServerId { get; set; }

        public string Vb365ServerName { get; set; }

        public Guid? RepositoryUid { get; set; }

        public string RepositoryName { get; set; }

        public Guid? JobUid { get; set; }

        public string JobName { get; set; }

        /// <summary>
        /// The type differs from JobType in the first class, so any copying between the two classes
        /// must convert this value.
        /// </summary>
        public Vb365JobType2 JobType { get; set; }

        public bool IsMailboxBackedup { get; set; }

        public bool IsSiteBackedup { get; set; }

        public DateTime? ProtectionDate { get; set; }
    }
}
