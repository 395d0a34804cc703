/*
 * Abstract Right that can test divergence from an element Resource and merge one in.
 */
using System;
using MelneRio.Collector.Common;

namespace MelneRio.Collector.Resource
{
    public abstract class Resource : Right
    {
        public abstract Boolean DivergeFrom(Element.Resource resource);

        public abstract void Merge(Element.Resource resource);
    }
}
