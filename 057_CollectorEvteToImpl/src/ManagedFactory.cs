/*
 * Provides the collector's object factory as a lazily created singleton, and a settings flag picks
 * either the in-process managed implementation or FactoryClass. The managed objects are simple
 * holders with init-only properties. Fields pair a name with a value, and records hold data fields
 * plus an optional key. A composition set is built by creating a creator, adding composition
 * records to a pooled deque, and then calling Finish, which hands that deque to the set.
 */
using System;
using System.Collections;
using System.Linq;
using CollectorEvteToImmutable;
using MelneRio.Collector;
using MelneRio.Collector.Foundation;
using SelvoVio;

namespace Collector.EvteTo.Impl
{
	internal class ImmutableFactory
	{
		private class Field: MelneRio.Collector.IField
		{
			public string Name { get; init; }
			public object Value { get; init; }
			public object Serialize(MelneRio.Collector.ESerializationMethod method)
			{
				throw new NotSupportedException();
			}
			public MelneRio.Collector.ESerializationMethod Deserialize(object data)
			{
				throw new NotSupportedException();
			}
		}
		
		private class Key: MelneRio.Collector.IKey
		{
            internal object[] Fields { get; init; }

			public Guid Class { get; init; }
			public IEnumerator GetEnumerator()
			{
				return Fields.GetEnumerator();
			}
		}
		
		private class Record: MelneRio.Collector.IRecord
		{
			internal object[] Fields { get; init; }
			public MelneRio.Collector.IKey Key { get; init; }
			public object Field(string name)
			{
				// Data fields are searched before key fields, and every element must be an IField
				// or Cast throws InvalidCastException; if neither list has the name,
				// FileNotFoundException is raised.
				var field = Fields.Cast<MelneRio.Collector.IField>().FirstOrDefault(x => x.Name == name);
				field ??= Key?.Cast<MelneRio.Collector.IField>().FirstOrDefault(x => x.Name == name);
				if (field is null)
				{
					throw new System.IO.FileNotFoundException();
				}
				return field.Value;
			}
			public IEnumerator GetEnumerator()
			{
				return Fields.GetEnumerator();
			}
			public MelneRio.Collector.IMethods Methods => throw new NotSupportedException();
			public void Dispose()
			{}
		}
		
		private class CompositionRecord: MelneRio.Collector.ICompositionRecord
		{
			public MelneRio.Collector.ECompositionRecordKind Kind { get; init; }
			public object Value { get; init; }
		}

		private class CompositionSet : MelneRio.Collector.ICompositionSet
		{
			internal PooledDeque<CompositionRecord> Records { get; init; }
			public Guid Class => throw new NotImplementedException();
			/// <summary>
			/// Size is the number of records added through the creator before Finish.
			/// </summary>
			public int Size => Records.Count;
			public IEnumerator GetEnumerator()
			{
				return Records.GetEnumerator();
			}
			public void Dispose()
			{
				// Disposing the set releases the pooled deque it received from the creator; the
				// null check covers a set built without records.
				Records?.Dispose();
			}
		}
		
		/// <summary>
		/// Collects records into one deque; Finish wraps that same deque, so the finished set owns
		/// it and releases it on disposal.
		/// </summary>
		private class CompositionSetCreator : ICompositionSetCreator
		{
			private readonly PooledDeque<CompositionRecord> _records;
			public CompositionSetCreator(uint count)
			{
				_records = new PooledDeque<CompositionRecord>();
			}
			public void Add(object i_pRecord)
			{
				// Only records made by CreateCompositionRecord here can be added; any other type
				// throws InvalidCastException.
				_records.Add((CompositionRecord)i_pRecord);
			}
			public object Finish()
			{
				return new CompositionSet
				{
					Records = _records
				};
			}
			public void Reserve(uint i_Count)
			{
				throw new NotSupportedException();
			}
		}
		
		private class ManagedFactory : IFactory
		{
			public object CreateField(string i_Name, object i_Value)
			{
				return new Field
				{
					Name = i_Name,
					Value = i_Value
				};
			}
			public object CreateRecord(Guid i_ClassId, object[] i_pKeyFields, object[] i_pFields)
			{
				MelneRio.Collector.IKey key = null;
				// A key is built only when there is a class id or key fields. For example,
				// CreateRecord(Guid.Empty, null, f) gives a null Key, so Field searches only f,
				// while a non-empty class with null key fields gets an empty key array.
				if (i_ClassId != Guid.Empty || i_pKeyFields != null)
					key = new Key
					{
						Class = i_ClassId,
						Fields = i_pKeyFields ?? Array.Empty<object>()
					};
				return new Record
				{
					Key = key,
					Fields = i_pFields
				};
			}
			public RecordCreator CreateRecord2(uint i_KeyFieldReserveSize, uint i_DataFieldReserveSize)
			{
				throw new NotImplementedException();
			}
			public object CreateCompositionRecord(int i_Kind, object i_Value)
			{
				// The integer is cast to the enum without a range check, so any int passes
				// through.
				return new CompositionRecord
				{
					Kind = (MelneRio.Collector.ECompositionRecordKind) i_Kind,
					Value = i_Value
				};
			}
			public object CreateCompositionSet(object i_pClass, uint i_ReserveSize)
			{
				// Only a null class is accepted; any class object makes this throw.
				if (i_pClass is not null)
				{ 
					throw new NotSupportedException();
				}
				return new CompositionSetCreator(i_ReserveSize);
			}
		}

		private static readonly object _instanceLock = new object();
		/// <summary>
		/// volatile, together with the double-checked lock, means only one instance is created and
		/// other threads see it fully built.
		/// </summary>
		private static volatile IFactory _instance = null;
		public static IFactory Instance
		{
			get
			{
				if (_instance is null)
				{
					lock (_instanceLock)
					{
						if (_instance is null)
						{
							// When VwOutofprocCollector is false the managed factory is used;
							// otherwise FactoryClass is created.
							_instance = !MonitorServiceSettings.VwOutofprocCollector
								? new ManagedFactory()
								: new FactoryClass();
						}
					}
				}

				return _instance;
			}
		}
	}
}
