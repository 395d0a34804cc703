/*
 * Represents one property value of an object, with creation and modification IDs, a parent link
 * and byte type codes for the object and its parent. The value is held in three forms side by
 * side: string Value, long IntValue and DateTimeValue. It has no base class, so its only
 * identifiers are the ones declared here. The full constructor runs each value through the
 * property setters, so the PropKey length check applies there too.
 */
namespace DBReporter.DataObjects
{
	using System;
	using System.Xml.Serialization;

	public class LatestObjectPropertyRow
	{
		private int _objectID;
		private string _propKey;
		private int _creationID;
		private int _modificationID;
		private bool _callout;
		private int _propertyID;
		private string _value;
		private int _parentID;
		private byte _objectTypeID;
		private byte _parentTypeID;
		private long _intValue;
		private DateTime _dateTimeValue;

		
		public int ObjectID
		{
			get { return _objectID; }
			set { _objectID = value; }
		}
		
		public string PropKey
		{
			get { return _propKey; }
			set 
			{ 
				// PropKey accepts up to 300 characters; a null key throws NullReferenceException
				// here, including when it comes from the constructor.
				if (value.Length > 300)
				{
					throw new Exception("PropKey length should be less than 300");
				}
				else
				{
					_propKey = value; 
				}
			}
		}
		
		public int CreationID
		{
			get { return _creationID; }
			set { _creationID = value; }
		}
		
		public int ModificationID
		{
			get { return _modificationID; }
			set { _modificationID = value; }
		}
		
		public bool Callout
		{
			get { return _callout; }
			set { _callout = value; }
		}
		
		public int PropertyID
		{
			get { return _propertyID; }
			set { _propertyID = value; }
		}
		
		public string Value
		{
			get { return _value; }
			set { _value = value; }
		}
		
		public int ParentID
		{
			get { return _parentID; }
			set { _parentID = value; }
		}
		
		public byte ObjectTypeID
		{
			get { return _objectTypeID; }
			set { _objectTypeID = value; }
		}
		
		public byte ParentTypeID
		{
			get { return _parentTypeID; }
			set { _parentTypeID = value; }
		}
		
		public long IntValue
		{
			get { return _intValue; }
			set { _intValue = value; }
		}
		
		/// <summary>
		/// Excluded from XML output by XmlSerializer; after deserialization it stays
		/// DateTime.MinValue.
		/// </summary>
		[XmlIgnore]
		public DateTime DateTimeValue
		{
			get { return _dateTimeValue; }
			set { _dateTimeValue = value; }
		}
		public LatestObjectPropertyRow()
		{
			
		}
		/// <summary>
		/// Assigns in parameter order, so an oversized _propKey throws after ObjectID is already
		/// set, and no instance is returned.
		/// </summary>
		public LatestObjectPropertyRow(int _objectID, string _propKey, int _creationID, int _modificationID, bool _callout, int _propertyID, string _value, int _parentID, byte _objectTypeID, byte _parentTypeID, long _intValue, DateTime _dateTimeValue)
		{
			this.ObjectID = _objectID;
			this.PropKey = _propKey;
			this.CreationID = _creationID;
			this.ModificationID = _modificationID;
			this.Callout = _callout;
			this.PropertyID = _propertyID;
			this.Value = _value;
			this.ParentID = _parentID;
			this.ObjectTypeID = _objectTypeID;
			this.ParentTypeID = _parentTypeID;
			this.IntValue = _intValue;
			this.DateTimeValue = _dateTimeValue;
		}


	}
}
