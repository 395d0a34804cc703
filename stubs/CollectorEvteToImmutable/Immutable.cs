// Stand-in for the CollectorEvteToImmutable COM library: the factory of immutable records, fields and composition sets that the out-of-process collector host hands to the EvteTo collector (057), as managed objects, and the collector's class pool.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MelneRio.Collector;

namespace CollectorEvteToImmutable
{
    /// <summary>
    /// Makes immutable fields, records (class, key fields, data fields), composition records (a kind and a record)
    /// and composition sets (through a creator that collects composition records until Finish).
    /// </summary>
    public interface IFactory
    {
        object CreateField(string i_Name, object i_Value);
        object CreateRecord(Guid i_ClassId, object[] i_pKeyFields, object[] i_pFields);
        RecordCreator CreateRecord2(uint i_KeyFieldReserveSize, uint i_DataFieldReserveSize);
        object CreateCompositionRecord(int i_Kind, object i_Value);
        object CreateCompositionSet(object i_pClass, uint i_ReserveSize);
    }

    public interface ICompositionSetCreator
    {
        void Add(object i_pRecord);
        object Finish();
        void Reserve(uint i_Count);
    }

    /// <summary>
    /// A record built field by field; the collector names it and calls none of its members.
    /// </summary>
    public interface RecordCreator
    {
    }

    public class FactoryClass : IFactory
    {
        public object CreateField(string i_Name, object i_Value) => new Field(i_Name, i_Value);

        public object CreateRecord(Guid i_ClassId, object[] i_pKeyFields, object[] i_pFields) =>
            new Record(i_ClassId == Guid.Empty && i_pKeyFields == null ? null : new Key(i_ClassId, i_pKeyFields ?? Array.Empty<object>()),
                i_pFields ?? Array.Empty<object>());

        public RecordCreator CreateRecord2(uint i_KeyFieldReserveSize, uint i_DataFieldReserveSize) =>
            throw new NotSupportedException("Records are made whole by CreateRecord.");

        public object CreateCompositionRecord(int i_Kind, object i_Value) => new CompositionRecord((ECompositionRecordKind)i_Kind, i_Value);

        /// <summary>
        /// A set of a class holds that class's records; the collector's sets have none (null).
        /// </summary>
        public object CreateCompositionSet(object i_pClass, uint i_ReserveSize) =>
            new CompositionSetCreator((i_pClass as IClass)?.Id ?? Guid.Empty, (int)i_ReserveSize);

        private sealed record Field(string Name, object Value) : IField
        {
            public object Serialize(ESerializationMethod method) => throw new NotSupportedException();
            public ESerializationMethod Deserialize(object data) => throw new NotSupportedException();
        }

        private sealed class Key(Guid i_Class, object[] i_Fields) : IKey
        {
            public Guid Class => i_Class;
            public IEnumerator GetEnumerator() => i_Fields.GetEnumerator();
        }

        private sealed class Record(IKey i_Key, object[] i_Fields) : IRecord
        {
            public IKey Key => i_Key;

            /// <summary>
            /// The value of the data field of that name, else of the key field; an unknown name is an error.
            /// </summary>
            public object Field(string name) =>
                (i_Fields.Cast<IField>().FirstOrDefault(f => f.Name == name) ?? i_Key?.Cast<IField>().FirstOrDefault(f => f.Name == name)
                    ?? throw new KeyNotFoundException($"The record has no field '{name}'.")).Value;

            public IMethods Methods => null;
            public IEnumerator GetEnumerator() => i_Fields.GetEnumerator();
            public void Dispose() { }
        }

        private sealed record CompositionRecord(ECompositionRecordKind Kind, object Value) : ICompositionRecord;

        private sealed class CompositionSetCreator(Guid i_Class, int i_Reserve) : ICompositionSetCreator
        {
            private List<ICompositionRecord> m_Records = new(i_Reserve);

            public void Add(object i_pRecord) =>
                (m_Records ?? throw new InvalidOperationException("The set is finished.")).Add((ICompositionRecord)i_pRecord);

            public void Reserve(uint i_Count) => m_Records.Capacity = Math.Max(m_Records.Capacity, m_Records.Count + (int)i_Count);

            /// <summary>
            /// The set is immutable: records added after Finish are refused.
            /// </summary>
            public object Finish()
            {
                var set = new CompositionSet(i_Class, m_Records.ToArray());
                m_Records = null;
                return set;
            }
        }

        private sealed class CompositionSet(Guid i_Class, ICompositionRecord[] i_Records) : ICompositionSet
        {
            public Guid Class => i_Class;
            public int Size => i_Records.Length;
            public IEnumerator GetEnumerator() => i_Records.GetEnumerator();
        }
    }

    /// <summary>
    /// The collector's classes by id. Deploying a class resource creates its class and adds it.
    /// </summary>
    public class ClassPoolClass : IClassPool
    {
        private readonly Dictionary<Guid, IClass> m_Classes = new();

        public Guid Uid { get; } = Guid.NewGuid();
        public string Name => "ClassPool";
        public EDeploymentTarget TargetType => EDeploymentTarget.ClassPool;

        public IClass this[Guid id]
        {
            get
            {
                lock (m_Classes)
                    return m_Classes.TryGetValue(id, out var found) ? found : throw new KeyNotFoundException($"No class {id} in the pool.");
            }
        }

        public IEnumerator GetEnumerator()
        {
            lock (m_Classes)
                return m_Classes.Values.ToList().GetEnumerator();
        }

        public object Deploy(object resource, IDeploymentData data)
        {
            var created = (resource as IClassResource ?? throw new ArgumentException("Only class resources are deployed to a class pool.", nameof(resource))).Create();
            lock (m_Classes)
                m_Classes[created.Id] = created;
            return created;
        }
    }
}
