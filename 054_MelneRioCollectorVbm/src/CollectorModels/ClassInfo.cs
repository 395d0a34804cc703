using System.Collections;
using System.Reflection;

namespace MelneRio.Collector.Vbm.CollectorModels
{
    /// <summary>
    /// Describes one record class to the collector: its public properties marked RecordField or
    /// RecordKey become its members, and the RecordKey ones build its keys.
    /// </summary>
    public class ClassInfo : IClass, IEnumerable
    {
        public Guid Id { get; }
        public string Name { get; }
        public string Version => "1.0.0.0";
        public string Scope => "RestApi.Vbm";
        public bool isSingleton => false;
        public IKeyFactory KeyFactory { get; }

        public IReadOnlyCollection<ClassMember> Members { get; }

        public ClassInfo(Guid classId, string recordType, Type recordClrType)
        {
            Id = classId;
            Name = recordType;
            Members = recordClrType.GetProperties()
                .Where(p => p.CanRead && p.GetMethod!.IsPublic &&
                            (p.GetCustomAttribute(typeof(RecordFieldAttribute)) != null ||
                             p.GetCustomAttribute(typeof(RecordKeyAttribute)) != null))
                .Select(p => new ClassMember(p))
                .ToList();

            if (!Members.Any(m => m.isKey))
                throw new ArgumentException($"Record '{recordType}' has no property marked by RecordKeyAttribute");

            KeyFactory = new KeyFactory(classId, Members.Where(m => m.isKey).Select(m => (m.Name, m.PropertyType)).ToArray());
        }

        public IEnumerator GetEnumerator() => Members.Cast<IMember>().GetEnumerator();

        /// <summary>
        /// The key's fields read the record's key properties when the key's uid is first computed.
        /// </summary>
        public Key CreateKey(object obj) => new Key(Id, Members.Where(m => m.isKey).Select(m => m.CreateField(obj)).ToArray());
    }
}
