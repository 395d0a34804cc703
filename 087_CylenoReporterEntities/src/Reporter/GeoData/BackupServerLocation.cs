/*
 * Maps reportpack.utbl_Backup_BackupServerLocation, which links a backup server, by its long id,
 * to a city. It declares no key, and EF Core cannot infer one from these property names.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;


namespace Cyleno.Reporter.Entities.Reporter.GeoData
{
    [Table("utbl_Backup_BackupServerLocation", Schema = "reportpack")]
    public class BackupServerLocation
    {
        [Column("bp_server_id")]
        public long BackupServerId { get; set; }
        [Column("city_id")]
        public int CityId { get; set; }

        public virtual Cities City { get; set; } = null!;
        public virtual BpBackupServer BpBackupServer { get; set; } = null!;
    }
}
