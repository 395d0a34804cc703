/*
 * Enumerable of references whose non-generic enumerator forwards to the generic one that a
 * subclass supplies.
 */
using System.Collections;
using System.Collections.Generic;

namespace MelneRio.Collector.Resource.Element
{
    public abstract class References : IEnumerable<Reference>
    {
        public abstract IEnumerator<Reference> GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
