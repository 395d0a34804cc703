/*
 * Configuration snapshot: the database's UTC time, a flag for whether indexes were created, and
 * the retention policy.
 */
using System;
namespace Cyleno.Reporter.Shared.Infos.Cor
{
    public class CorConfigurationInfo
    {
        public DateTime DbUtcNow { get; set; }
        public bool IndexesCreated { get; set; }
        public CorRetentionPolicy RetentionPolicy { get; set; }
    }
}
