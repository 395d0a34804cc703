/*
 * One data class describes a restore point of a Vb365 protected team: its Uid, the team,
 * organization and Vb365 server, the repository and job behind it, the job type and the protection
 * time. Unlike the group and site restore point files, this one declares no second, schema-named
 * class.
 */
using System;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs;
using Cyleno.Reporter.Shared.Validation;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vb365
{
    public class Vb365ProtectedTeamRestorePointInfo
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

        public Vb365JobType JobType { get; set; }

        public DateTime? ProtectionDate { get; set; }
    }
}
