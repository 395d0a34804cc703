/*
 * Declares an abstract source that exposes its tables as an enumerable collection indexed by table
 * name.
 */
using System.Collections;
using System.Collections.Generic;

namespace MelneRio.Collector.Foundation.Apus;

public abstract class Source 
{
    public abstract class TableCollection : IEnumerable<Table>
    {
        public abstract Table this[string name] { get; }

        public abstract IEnumerator<Table> GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public TableCollection Tables { get; }
}
