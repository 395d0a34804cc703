/*
 * Maps reportpack.utbl_Backup_RepositoryLocation, which places a repository, identified by its
 * Guid and backup server id, in a city. EF Core can infer no key from these names, so it needs a
 * key or a keyless mapping configured.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;


namespace Cyleno.Reporter.Entities.Reporter.GeoData
{
    [Table("utbl_Backup_RepositoryLocation", Schema = "reportpack")]
    public class RepositoryLocation
    {
        [Column("repository_uid")]
        public Guid RepositoryUid { get; set; }
        [Column("bp_server_id")]
        public long BackupServerId { get; set; }
        [Column("city_id")]
        public int CityId { get; set; }

        public virtual Cities City { get; set; } = null!;
        public virtual BpRepositoryBase RepositoryBase { get; set; } = null!;
    }
}
