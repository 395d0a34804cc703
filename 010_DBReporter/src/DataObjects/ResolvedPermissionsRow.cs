/*
 * Holds one resolved access entry as a SID, an object ID, two parent IDs and an access level. It
 * has no base class and matches ResolvedPermissionsBufferRow member for member.
 */
namespace DBReporter.DataObjects
{
	using System;
	using System.Xml.Serialization;

	public class ResolvedPermissionsRow
	{
		private string _sid;
		private long _objectID;
		private long _techParentId;
		private long _vcdParentId;
		private int _accessLevel;

		
		public string SID
		{
			get { return _sid; }
			set 
			{ 
				// Accepts a SID of at most 184 characters; longer or null values throw before the
				// field is set.
				if (value.Length > 184)
				{
					throw new Exception("SID length should be less than 184");
				}
				else
				{
					_sid = value; 
				}
			}
		}
		
		public long ObjectID
		{
			get { return _objectID; }
			set { _objectID = value; }
		}
		
		public long TechParentId
		{
			get { return _techParentId; }
			set { _techParentId = value; }
		}
		
		public long VcdParentId
		{
			get { return _vcdParentId; }
			set { _vcdParentId = value; }
		}
		
		public int AccessLevel
		{
			get { return _accessLevel; }
			set { _accessLevel = value; }
		}
		public ResolvedPermissionsRow()
		{
			
		}
		/// <summary>
		/// Only SID is checked here; the IDs and the access level are copied as given.
		/// </summary>
		public ResolvedPermissionsRow(string _sid, long _objectID, long _techParentId, long _vcdParentId, int _accessLevel)
		{
			this.SID = _sid;
			this.ObjectID = _objectID;
			this.TechParentId = _techParentId;
			this.VcdParentId = _vcdParentId;
			this.AccessLevel = _accessLevel;
		}


	}
}
