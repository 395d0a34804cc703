/*
 * Exposes the storage descriptor a collector uses.
 */
using MelneRio.Collector.Data;

namespace MelneRio.Collector.Internal;

internal interface ICollector
{
    Descriptor StorageDescriptor { get; }
}
