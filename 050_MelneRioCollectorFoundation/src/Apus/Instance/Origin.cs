/*
 * An abstract description of where an instance comes from: a unique Guid, a name, an availability
 * flag, a resource and a descriptor.
 */
using System;
using MelneRio.Collector.Foundation.Apus.Resource;

namespace MelneRio.Collector.Foundation.Apus.Instance
{
    public abstract class Origin
    {
        public abstract Guid Uid { get; }

        public abstract String Name { get; }

        public abstract Boolean IsAvailable { get; }

        public abstract Resource.Resource Resource { get; }

        public abstract Descriptor Descriptor { get; }
    }
}
