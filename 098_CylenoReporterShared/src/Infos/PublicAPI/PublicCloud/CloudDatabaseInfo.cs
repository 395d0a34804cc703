/*
 * CloudDatabaseInfo describes a public cloud database: its resource id, name, engine type, backup
 * server id and name, region and nullable size.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Shared.Validation;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud
{
    public class CloudDatabaseInfo
    {
        public string ResourceId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Platform and InstanceType are typed object, so they accept a value of any type, or null.
        /// </summary>
        public object Platform { get; set; }

        public object InstanceType { get; set; }

        public string EngineType { get; set; }

        public long BackupServerId { get; set; }
        
        public string BackupServerName { get; set; }

        public string Region { get; set; }

        public long? SizeBytes { get; set; }
    }
}
