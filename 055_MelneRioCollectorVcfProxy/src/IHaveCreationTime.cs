/*
 * Exposes one read-only creation time expressed in UTC.
 */
using System;

namespace MelneRio.Collector.Vcf.Proxy;

public interface IHaveCreationTime
{
    DateTime CreationTimeUtc { get; }
}
