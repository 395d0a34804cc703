/*
 * Identifies a record by class id and an ordered set of fields. The Uid comes from the fields'
 * values, computed on first read and cached.
 */
using System.Collections;
using MelneRio.Collector.Vbm.Util;

namespace MelneRio.Collector.Vbm.CollectorModels
{
    public class Key : IKey, IEnumerable
    {
        public Guid Class { get; }

        private static readonly Guid UidNamespace = Guid.Parse("551172E6-B2F3-41B2-8FF0-5EDB20D8E53B");

        /// <summary>
        /// A single Guid, or a single string that parses as one, is used as the Uid directly. Any
        /// other input goes to UidGenerator.Generate with the fixed namespace above.
        /// </summary>
        internal static Guid CreateUid(params object[] names)
        {
            if (names.Length == 1)
            {
                if (names[0] is Guid guid)
                    return guid;
                if (names[0] is string s && Guid.TryParse(s, out var parsed))
                    return parsed;
            }
            return UidGenerator.Generate(UidNamespace, names);
        }

        private readonly Field[] _fields;

        public Key(Guid classId, params Field[] keys)
        {
            Class = classId;
            _fields = keys;
        }

        private Guid? _uid = null;
        /// <summary>
        /// Cached after the first read, so later changes to the values the fields return do not
        /// alter the Uid.
        /// </summary>
        public Guid Uid => _uid ??= CreateUid(_fields.Select(f => f.Value).ToArray());

        public IEnumerator GetEnumerator()
        {
            return _fields.GetEnumerator();
        }
    }
}
