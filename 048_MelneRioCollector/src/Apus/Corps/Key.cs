/*
 * Abstract key that lists Field values and reports its Class, and its non-generic enumerator
 * forwards to the generic one.
 */
using System.Collections;
using System.Collections.Generic;

namespace MelneRio.Collector.Apus.Corps
{
    public abstract class Key: IEnumerable<Field>
    {
        #region IEnumerable
        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
        #endregion

        public abstract Class Class { get; }

        public abstract IEnumerator<Field> GetEnumerator();
    }
}
