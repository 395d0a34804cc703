/*
 * Two data classes describe one restore point of a Vb365 protected site: the point's Uid, the
 * site, organization and Vb365 server, the repository and job behind it, the job type and the
 * protection time. They differ only in the type of JobType, and neither holds logic.
 */
using System;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs;
using Cyleno.Reporter.Shared.Validation;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vb365
{
    public class Vb365ProtectedSiteRestorePointInfo
    {
        public Guid Uid { get; set; }

        public Guid SiteUid { get; set; }

        public string SiteName { get; set; }

        public Guid OrganizationUid { get; set; }

        public string OrganizationName { get; set; }

        public long Vb365ServerId { get; set; }

        public string Vb365ServerName { get; set; }

        /// <summary>
        /// RepositoryUid and JobUid are nullable while SiteUid and OrganizationUid are not, so only
        /// the former pair can signal absence with null.
        /// </summary>
        public Guid? RepositoryUid { get; set; }

        public string RepositoryName { get; set; }

        public Guid? JobUid { get; set; }

        public string JobName { get; set; }

        public Vb365JobType JobType { get; set; }

        public DateTime? ProtectionDate { get; set; }
    }

    /// <summary>
    /// Its CustomSwaggerSchema Name is the first class's name, and JobType here is Vb365JobType2
    /// rather than Vb365JobType.
    /// </summary>
    [CustomSwaggerSchema(Name = "Vb365ProtectedSiteRestorePointInfo")]
    public class Vb365ProtectedSiteRestorePointInfo2
    {
        public Guid Uid { get; set; }

        public Guid SiteUid { get; set; }

        public string SiteName { get; set; }

        public Guid OrganizationUid { get; set; }

        public string OrganizationName { get; set; }

        public long Vb365ServerId { get; set; }

        public string Vb365ServerName { get; set; }

        public Guid? RepositoryUid { get; set; }

        public string RepositoryName { get; set; }

        public Guid? JobUid { get; set; }

        public string JobName { get; set; }

        public Vb365JobType2 JobType { get; set; }

        public DateTime? ProtectionDate { get; set; }
    }
}
