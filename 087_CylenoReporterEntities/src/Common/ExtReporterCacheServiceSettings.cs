/*
 * Holds settings for a remote cache service: its Guid, public key, host, port and certificate
 * thumbprint, a month retention value and per-dataset retention policies.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.Entities.Common
{
    public class ExtReporterCacheServiceSettings
    {
        public Guid CrossAppUid { get; set; }
        public string RemoteJsonWebKeyPublic { get; set; }
        public string RemoteHost { get; set; }
        public int RemotePort { get; set; }
        public string RemoteCertificateThumbprint { get; set; }
        public int RetentionPeriodMonths { get; set; }
        public IEnumerable<CachingServiceRetentionPolicy> RetentionPolicies { get; set; }
    }
}
