/*
 * Builds keys for one class from named, typed members whose values are set one at a time; names
 * match without regard to case. Create returns a Key whose fields read the factory's current
 * values through delegates, so the factory should stay unchanged until the key's Uid has been
 * read.
 */
using System.Collections;

namespace MelneRio.Collector.Vbm.CollectorModels
{
    public class KeyFactory : IKeyFactory, IEnumerable
    {
        private class KeyFactoryField : IKeyFactoryField
        {
            public string Name { get; set; }
            public object Value { get; set; }
            public Type Type { get; set; }
        }

        private readonly Guid _classId;
        /// <summary>
        /// Compares names with OrdinalIgnoreCase, so "Id" and "ID" refer to the same member.
        /// </summary>
        private readonly Dictionary<string, KeyFactoryField> _fields = new(StringComparer.OrdinalIgnoreCase);
        public KeyFactory(Guid classId, params (string Name, Type Type)[] keyMembersNames)
        {
            _classId = classId;
            foreach (var member in keyMembersNames)
            {
                var (name, type) = member;
                // Names that differ only in case overwrite each other, so the last name and type
                // given win.
                _fields[name] = new() { Name = name, Type = type };
            }
        }
        public IKey Create()
        {
            // Each field reads its factory entry on every access, so Set, Reset or Clear after
            // Create changes what the key's fields return.
            return new Key(_classId, _fields.Select(p => new Field(p.Value.Name, () => p.Value.Value)).ToArray());
        }

        public IPartialKey CreatePartial()
        {
            throw new NotSupportedException();
        }
        public void Set(string name, object value)
        {
            // An unknown name throws KeyNotFoundException. The value is converted with invariant
            // culture, so "42" for an int member is stored as 42; a value that cannot be converted
            // throws.
            _fields[name].Value = Convert.ChangeType(value, _fields[name].Type, System.Globalization.CultureInfo.InvariantCulture);
        }

        public void Reset(string name)
        {
            _fields[name].Value = null;
        }

        /// <summary>
        /// Only values are cleared; names and types stay for the next key.
        /// </summary>
        public void Clear()
        {
            foreach (var p in _fields.Values)
                p.Value = null;
        }

        /// <summary>
        /// Enumerates the KeyFactoryField entries holding name, type and current value.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return _fields.Values.GetEnumerator();
        }
    }
}
