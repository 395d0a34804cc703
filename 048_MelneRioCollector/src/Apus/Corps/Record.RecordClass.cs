/*
 * Abstract record that lists its Field values, reports its Class and produces a Key. It also lets
 * callers fetch one field by numeric id or by name.
 */
using System.Collections;
using System.Collections.Generic;

namespace MelneRio.Collector.Apus.Corps
{
    public abstract class Record: IEnumerable<Field>
    {
        #region IEnumerable
        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
        #endregion

        public abstract Class Class { get; }

        public abstract Key GetKey();

        public abstract IEnumerator<Field> GetEnumerator();

        public abstract Field this[uint id] { get; }
        public abstract Field this[string name] { get; }
    }
}
