/*
 * Describes one object: its key string, a byte type code, creation and deletion IDs, and the
 * inherited ID.
 */
namespace DBReporter.DataObjects
{
	using System;
	using System.Xml.Serialization;

	public class ObjectRow: BaseDataObject
	{
		private string _objectKey;
		private byte _typeID;
		private int _creationID;
		private int _deletionID;

		
		public string ObjectKey
		{
			get { return _objectKey; }
			set 
			{ 
				// Keys of up to 1024 characters pass and a 1025-character key throws; null fails
				// on value.Length.
				if (value.Length > 1024)
				{
					throw new Exception("ObjectKey length should be less than 1024");
				}
				else
				{
					_objectKey = value; 
				}
			}
		}
		
		public byte TypeID
		{
			get { return _typeID; }
			set { _typeID = value; }
		}
		
		public int CreationID
		{
			get { return _creationID; }
			set { _creationID = value; }
		}
		
		public int DeletionID
		{
			get { return _deletionID; }
			set { _deletionID = value; }
		}
		public ObjectRow()
			: base()
		{
			
		}
		/// <summary>
		/// ObjectKey is set through its property, so this constructor enforces the same length
		/// limit.
		/// </summary>
		public ObjectRow(int _id, string _objectKey, byte _typeID, int _creationID, int _deletionID)
			: base()
		{
			this.ID = _id;
			this.ObjectKey = _objectKey;
			this.TypeID = _typeID;
			this.CreationID = _creationID;
			this.DeletionID = _deletionID;
		}


	}
}
