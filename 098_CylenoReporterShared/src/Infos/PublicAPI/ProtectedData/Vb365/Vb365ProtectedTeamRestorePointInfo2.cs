/*
 * Describes one restore point of a protected team, tying the team to its organization, Vb365
 * server, repository and job by uid and name. The point, team and organization uids are not
 * nullable, so only the repository and job links may be absent.
 */
using System;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vb365
{
    [CustomSwaggerSchema(Name = "Vb365ProtectedTeamRestorePointInfo")]
    public class Vb365ProtectedTeamRestorePointInfo2
    {
        public Guid Uid { get; set; }

        public Guid TeamUid { get; set; }

        public string TeamName { get; set; }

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
