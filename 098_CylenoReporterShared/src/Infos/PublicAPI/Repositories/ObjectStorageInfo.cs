/*
 * ObjectStorageInfo describes an object storage repository: its ids, backup server, name, type,
 * description, region and bucket, capacity and used space, consumption limit, immutability
 * settings, task and concurrent job counts, and infrequent access settings. Most properties are
 * nullable, so consumers must treat each as possibly missing.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Shared.Validation;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Repositories
{
    public class ObjectStorageInfo
    {
        public long? ObjectStorageId { get; set; }

        public Guid? ObjectStorageUidInVbr { get; set; }

        public long? BackupServerId { get; set; }

        public string Name { get; set; }

        public ObjectStorageType Type { get; set; }

        public int? RunningTasks { get; set; }

        public string Description { get; set; }

        public string Region { get; set; }

        public string Bucket { get; set; }

        public long? CapacityBytes { get; set; }

        public long? UsedSpaceBytes { get; set; }

        /// <summary>
        /// ConsumptionLimitGb is an int with a Gb suffix, while CapacityBytes and UsedSpaceBytes
        /// are long byte counts, so the two must be brought to one scale before being compared.
        /// </summary>
        public int? ConsumptionLimitGb { get; set; }

        public bool? IsImmutable { get; set; }

        public int? ImmutabilityIntervalDays { get; set; }

        public int? ConcurrentJobsMax { get; set; }

        public int? ConcurrentJobsNow { get; set; }

        public InfrequentAccess InfrequentAccessStorage { get; set; }
    }
}
