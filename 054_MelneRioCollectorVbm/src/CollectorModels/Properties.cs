using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using MelneRio.Collector.Interfaces;
using MelneRio.Enums;

namespace MelneRio.Collector.Vbm.CollectorModels
{
	/// <summary>
	/// The base class for properties collection implementation.
	/// </summary>
	public class Properties : IProperties
	{

		/// <summary>
		/// Properties constructor.
		/// </summary>
		public Properties()
		{
		}

		/// <summary>
		/// Returns properties collection enumerator.
		/// </summary>
		/// <returns>The collection enumerator.</returns>
		public IEnumerator GetEnumerator()
		{
			// Enumerates the wrappers, not the raw values; the concurrent dictionary allows
			// enumeration while other threads add or remove entries.
			return _values.Values.GetEnumerator();
		}

		/// <summary>
		/// Gets the value of a property with a specified name. Sets the value of a property with a specified name.
		/// </summary>
		/// <returns>The value of a property with a specified name.</returns>
		public object this[string name]
		{
			get
			{
				IProperty value;

				// A missing name yields null, the same result as a stored null would give; callers
				// cannot tell the two apart.
				if (!_values.TryGetValue(name, out value))
				{
					return null;
				}

				return value?.Value;
			}
			set
			{
				// If value is null, remove property
				if (value == null)
				{
					// Assigning null deletes the entry instead of storing it, so enumeration never
					// yields a wrapper holding null.
					_values.TryRemove(name, out _);
					return;
				}

				// Each write stores a fresh wrapper rather than mutating the existing one, so an
				// enumerator already handed out keeps the wrapper it saw.
				_values.AddOrUpdate(name, new PropertyImpl(name, value), (xKey, xCurrentValue) => new PropertyImpl(name, value));
			}
		}
		#region Members
		/// <summary>
		/// Property values.
		/// </summary>
		readonly ConcurrentDictionary<string, IProperty> _values = new ConcurrentDictionary<string, IProperty>();
		#endregion

		/// <summary>
		/// Implement light wait object for property wrapper.
		/// </summary>
		private class PropertyImpl : IProperty
		{
			#region Properties

			/// <summary>
			/// Property name.
			/// </summary>
			public string Name { get; }

			/// <summary>
			/// Property value.
			/// </summary>
			public object Value { get; set; }

			/// <summary>
			/// Returns true if object is readable.
			/// </summary>
			public bool CanRead => true;

			/// <summary>
			/// Returns true if object is writable.
			/// </summary>
			public bool CanWrite => true;

			/// <summary>
			/// Returns property uid.
			/// </summary>
			public System.Guid Uid => throw new System.NotSupportedException();

			/// <summary>
			/// Returns property type.
			/// </summary>
			public EPropertyType Type => throw new System.NotSupportedException();

			/// <summary>
			/// Returns true if object is array.
			/// </summary>
			public bool IsArray => throw new System.NotSupportedException();

			/// <summary>
			/// Returns or sets default property value.
			/// </summary>
			public object Default => throw new System.NotSupportedException();

			/// <summary>
			/// Returns true is property is default.
			/// </summary>
			public bool IsDefault => throw new System.NotSupportedException();

			#endregion

			/// <summary>
			/// Only Name and Value are supported on this wrapper; every other member throws.
			/// </summary>
			public void Reset()
			{
				throw new System.NotSupportedException();
			}

			/// <summary>
			/// Class constructor. Initializes property wrapper.
			/// </summary>
			/// <param name="name">Property name.</param>
			/// <param name="value">Property value.</param>
			public PropertyImpl(string name, object value)
			{
				Name = name;
				Value = value;
			}
		}
	}
}
