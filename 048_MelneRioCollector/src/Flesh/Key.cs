/*
 * Pairs a class Guid with a private list of fields and exposes that list only through non-generic
 * enumeration.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace MelneRio.Collector.Flesh
{
	public class Key: IKey, IEnumerable
	{
		#region Public Constructors

		public Key(Guid @class, IEnumerable<IField> fields)
		{
			Class = @class;
			// The List constructor copies the given fields, so later changes to the caller's
			// collection don't affect the key; null gives an empty list.
			m_fields = fields != null ? new List<IField>(fields) : new List<IField>();
		}

		#endregion

		#region IKey

		public Guid Class { get; private set; }		

		#endregion

		#region IEnumerable

		public IEnumerator GetEnumerator()
		{
			// Fields come back as object in their original order.
			return m_fields?.GetEnumerator();
		}

		#endregion

		#region Implementation details

		private List<IField> m_fields;

		#endregion
	}
}
