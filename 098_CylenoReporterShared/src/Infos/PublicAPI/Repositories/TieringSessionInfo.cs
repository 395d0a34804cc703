/*
 * TieringSessionInfo describes one tiering session: its Uid, status, type, name, target extent,
 * repository type, start and end times, transferred data amount, and backup server id and name.
 */
using System;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Repositories
{
    public class TieringSessionInfo
    {
        public Guid? SessionUid { get; set; }

        public TieringSessionStatus Status { get; set; }

        /// <summary>
        /// Type and RepositoryType are raw int? and short? numbers rather than named types, so any
        /// value in their ranges can be stored.
        /// </summary>
        public int? Type { get; set; }

        public string Name { get; set; }

        public Guid? TargetExtentUid { get; set; }

        public string TargetExtentName { get; set; }

        public short? RepositoryType { get; set; }

        public DateTime? StartTime { get; set; }

        public DateTime? EndTime { get; set; }

        public long? TransferedDataBytes { get; set; }

        public long BackupServerId { get; set; }

        public string BackupServerName { get; set; }
    }
}
