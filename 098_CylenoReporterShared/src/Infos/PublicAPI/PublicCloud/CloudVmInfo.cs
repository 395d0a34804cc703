/*
 * CloudVmInfo describes a public cloud VM: resource id, name, backup server id, platform, region
 * and IP addresses. Unlike the database and file share classes, it carries no backup server name
 * or size.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Shared.Validation;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud
{
    public class CloudVmInfo
    {
        // Resource id from Public cloud
        public string ResourceId { get; set; }
        public string Name { get; set; }
        public long BackupServerId { get; set; }
        public CloudPlatform Platform { get; set; }
        public string Region { get; set; }
        public IEnumerable<string> IpAddresses { get; set; }
    }
}
