/*
 * Maps an audit description to an object type and a property, identified by the inherited ID.
 */
namespace DBReporter.DataObjects
{
	using System;
	using System.Xml.Serialization;

	public class ObjectAuditPropertyMapRow: BaseDataObject
	{
		private string _objectAuditDescription;
		private byte _objectTypeID;
		private int _propertyID;

		

		public string ObjectAuditDescription
		{
			get { return _objectAuditDescription; }
			set 
			{ 
				// Descriptions of up to 100 characters are kept; longer ones throw and leave the
				// previous value in place.
				if (value.Length > 100)
				{
					throw new Exception("ObjectAuditDescription length should be less than 100");
				}
				else
				{
					_objectAuditDescription = value; 
				}
			}
		}
		
		public byte ObjectTypeID
		{
			get { return _objectTypeID; }
			set { _objectTypeID = value; }
		}
		
		public int PropertyID
		{
			get { return _propertyID; }
			set { _propertyID = value; }
		}
		public ObjectAuditPropertyMapRow()
			: base()
		{
			
		}
		/// <summary>
		/// The ID comes last in this parameter list, unlike the other rows, so callers must pass it
		/// as the fourth argument.
		/// </summary>
		public ObjectAuditPropertyMapRow(string _objectAuditDescription, byte _objectTypeID, int _propertyID, int _id)
			: base()
		{
			this.ObjectAuditDescription = _objectAuditDescription;
			this.ObjectTypeID = _objectTypeID;
			this.PropertyID = _propertyID;
			this.ID = _id;
		}


	}
}
