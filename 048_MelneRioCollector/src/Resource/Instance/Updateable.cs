/*
 * Contract for updatable instances: report whether they diverge from an element Resource, and
 * merge one in.
 */
using System;
using MelneRio.Collector.Common;
using MelneRio.Collector.Resource.Element;

namespace MelneRio.Collector.Resource.Instance
{
    public abstract class Updateable : Right
    {
        public abstract Boolean DivergeFrom(Element.Resource resource);

        public abstract void Merge(Element.Resource resource);
    }
}
