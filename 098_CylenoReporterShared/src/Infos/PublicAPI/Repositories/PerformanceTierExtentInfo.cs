/*
 * PerformanceTierExtentInfo describes one extent: its Uid, nullable scale-out repository id,
 * repository type, underlying repository id and immutability settings.
 */
using System;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Repositories
{
    public class PerformanceTierExtentInfo
    {
        public Guid ExtentUid { get; set; }

        public long? ScaleoutRepositoryId { get; set; }

        public ExtentRepositoryType RepositoryType { get; set; }

        public long UnderlyingRepositoryId { get; set; }

        public bool? IsImmutable { get; set; }

        public int? ImmutabilityIntervalDays { get; set; }
    }
}
