/*
 * An abstract user instance with a name, a settable password, and the instance it is scoped to.
 */
using System;
using MelneRio.Collector.Foundation.Apus.Resource;

namespace MelneRio.Collector.Foundation.Apus.Instance
{
    public abstract class User : Instance
    {
        public abstract String Name { get; }

        public abstract String Password { get; set; }

        public abstract Instance Scope { get; }
    }
}
