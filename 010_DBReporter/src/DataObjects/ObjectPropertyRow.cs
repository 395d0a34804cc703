/*
 * Represents one stored property value of an object, linked by ObjectID, PropertyID and ParentID,
 * with byte type codes for the object and its parent. It has the same columns as
 * LatestObjectPropertyRow plus an inherited ID and an IsDeleted flag. The value is kept as string,
 * long and DateTime side by side. All values pass through the property setters, so constructing an
 * instance enforces the PropKey length rule.
 */
namespace DBReporter.DataObjects
{
	using System;
	using System.Xml.Serialization;

	public class ObjectPropertyRow: BaseDataObject
	{
		private int _objectID;
		private string _propKey;
		private int _creationID;
		private int _modificationID;
		private bool _isDeleted;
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
				// Keys of up to 300 characters are accepted and 301 throws. A null key throws from
				// value.Length, so callers must pass at least an empty string.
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
		
		public bool IsDeleted
		{
			get { return _isDeleted; }
			set { _isDeleted = value; }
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
		/// Ignored by XmlSerializer; a deserialized row has DateTimeValue equal to
		/// DateTime.MinValue.
		/// </summary>
		[XmlIgnore]
		public DateTime DateTimeValue
		{
			get { return _dateTimeValue; }
			set { _dateTimeValue = value; }
		}
		public ObjectPropertyRow()
			: base()
		{
			
		}
		/// <summary>
		/// The parameters follow the column order; an invalid _propKey stops construction after ID
		/// and ObjectID are already set.
		/// </summary>
		public ObjectPropertyRow(int _id, int _objectID, string _propKey, int _creationID, int _modificationID, bool _isDeleted, bool _callout, int _propertyID, string _value, int _parentID, byte _objectTypeID, byte _parentTypeID, long _intValue, DateTime _dateTimeValue)
			: base()
		{
			this.ID = _id;
			this.ObjectID = _objectID;
			this.PropKey = _propKey;
			this.CreationID = _creationID;
			this.ModificationID = _modificationID;
			this.IsDeleted = _isDeleted;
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
