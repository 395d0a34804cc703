/*
 * CloudFileShareInfo describes a public cloud file share: resource id, name, platform, instance
 * type, backup server id and name, region, and a nullable size.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Shared.Validation;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud
{
    public class CloudFileShareInfo
    {
        public string ResourceId { get; set; }

        public string Name { get; set; }

        public CloudFileSharesPlatform Platform { get; set; }

        public CloudFileShareInstanceType InstanceType { get; set; }

        public long BackupServerId { get; set; }
        
        public string BackupServerName { get; set; }

        public string Region { get; set; }

        public long? SizeBytes { get; set; }
    }
}
