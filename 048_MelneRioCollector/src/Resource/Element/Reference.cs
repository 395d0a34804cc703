/*
 * Describes one reference from an element: whether it found a target, whether it is direct, and
 * the target's Resource, Uid and Name.
 */
using System;

namespace MelneRio.Collector.Resource.Element
{
    public abstract class Reference
    {
        public abstract Boolean IsDirect { get; }

        public abstract Boolean Resolved { get; }

        public abstract Resource? Resource { get; }

        public abstract Guid? Uid { get; }

        public abstract String Name { get; }
    }
}
