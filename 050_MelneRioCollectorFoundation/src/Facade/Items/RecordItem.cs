/*
 * Holds a record as a key plus named fields; values are looked up by name, and enumeration walks
 * only Fields, not the key.
 */
using System.Collections.Generic;
using System.Linq;
using MelneRio.Collector.Interfaces.Measures;
using MelneRio.Enums;
using MelneRio.Net;

namespace MelneRio.Collector.Foundation.Facade.Items
{
    public class RecordItem : IRecord
    {
        public IKey Key { get; init; } = null;

        public ICollection<IField> Fields { get; set; } = new List<IField>();

        /// <summary>
        /// Fields are searched first, so a name present in both returns the Fields value; a null
        /// Key skips the key search, and a miss in both throws ErrorNotFound.
        /// </summary>
        public object Field(string name) => (Fields.FirstOrDefault(x => x.Name == name) ??
                                             Key
                                                 ?.Cast<IField>()
                                                 .FirstOrDefault(x => x.Name == name) ??
                                             throw new HResultException($"Field '{name}' not found", ErrorCode.ErrorNotFound)).Value;

        public virtual void Dispose() { }

        public virtual IMethods Methods => throw new System.NotSupportedException();

        System.Collections.IEnumerator IRecord.GetEnumerator() => Fields.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => Fields.GetEnumerator();
    }
}
