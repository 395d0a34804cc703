/*
 * Wraps one CommonOptionsSet so the manager's common defaults can be copied as a unit; Clone
 * copies the set through its own Clone and leaves the original untouched.
 */
using System;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection
{
    public partial class Manager
    {
        protected class CommonOptions
            : ICloneable
        {
            // Constructors
            CommonOptions(CommonOptionsSet set)
            {
                Set = set;
            }
            public CommonOptions()
                : this(new CommonOptionsSet())
            { }

            public CommonOptionsSet Set { get; private set; }

            public object Clone()
            {
                return
                    new CommonOptions(Set.Clone() as CommonOptionsSet);
            }
        }
    }
}
