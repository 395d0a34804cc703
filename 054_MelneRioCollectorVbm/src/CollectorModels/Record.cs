/*
 * Builds a record's key and field list from its class info and exposes them for enumeration and
 * lookup by name. The constructor asks each member of the class info to create one field bound to
 * this record, and the key is made from the same instance. GetStableHashCode folds the field
 * hashes together once and caches the result, so it depends on the fields' own stable hashes
 * rather than on process-specific object identity.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MelneRio.Collector.Interfaces;

namespace MelneRio.Collector.Vbm.CollectorModels
{
	[JsonObject]
	public abstract class Record : IRecord
	{
		#region IRecord
		[JsonIgnore]
		public Guid Class { get; }
		#endregion

		#region IRecord R/O Properties
		[JsonIgnore]
		public Key Key { get; }
		#endregion

		#region IRecord R/W Properties
		[JsonIgnore]
		public Guid? ParentKey { get; set; }
		#endregion

		#region IRecord Properties
		[JsonIgnore]
		public DateTimeOffset SourceDate { get; protected set; } = DateTimeOffset.Now;
		#endregion

		#region Implementation
		/// <summary>
		/// Cache for GetStableHashCode; null until the first call, and that first result is
		/// returned on every later call.
		/// </summary>
		private int? _hash;

		protected Record(ClassInfo classInfo)
		{
			var members = classInfo.Members;

			Class = classInfo.Id;
			// The key is created before _fields is assigned, so CreateKey receives a record whose
			// field list is still null.
			Key = classInfo.CreateKey(this);
			_fields = members.Select(m => m.CreateField(this)).ToList();
		}

		/// <summary>
		/// D-tors.
		/// </summary>
		public virtual void Dispose()
		{
		}

		/// <summary>
		/// Compute hash that is stable across application runs.
		/// </summary>
		public int GetStableHashCode()
		{
			if (_hash == null)
			{
				// Starting from 0, each field hash is mixed in as hash * 397 XOR fieldHash; with
				// field hashes 3 and 5 this gives 3, then 3 * 397 = 1191 XOR 5 = 1186. The
				// multiplication wraps on overflow in the default unchecked context, and a record
				// with no fields hashes to 0.
				_hash = 0;
				if (_fields != null && _fields.Count > 0)
				{
					foreach (var field in _fields)
					{
						_hash = (_hash * 397) ^ field.GetStableHashCode();
					}
				}
			}

			return _hash.Value;
		}
		#endregion

		private readonly ICollection<Field> _fields;

		IKey IRecord.Key => Key;

		[JsonIgnore]
		public bool SourceIsDeleted { get; protected set; }

		[JsonIgnore]
		public long? ETag { get; protected set; }

		public IEnumerator GetEnumerator()
		{
			return _fields.GetEnumerator();
		}

		object IRecord.Field(string name)
		{
			// Matches names ignoring case and takes the first match; returns null when no field
			// has that name or when the matching field's value is null.
			return _fields.FirstOrDefault(f => string.Equals(f.Name, name, System.StringComparison.OrdinalIgnoreCase))?.Value;
		}

		IMethods IRecord.Methods => throw new System.NotSupportedException();
	}
}
