/*
 * An abstract instance that represents a host, with its name and whether it is local.
 */
using System;
using MelneRio.Collector.Foundation.Apus.Resource;

namespace MelneRio.Collector.Foundation.Apus.Instance
{
    public abstract class Host : Instance
    {
        public abstract String Name { get; }

        public abstract Boolean IsLocal { get; }
    }
}
