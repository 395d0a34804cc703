/*
 * Records an object permission entry that links a user and a role to an object by integer IDs,
 * with a deletion timestamp.
 */
namespace DBReporter.DataObjects
{
	using System;
	using System.Xml.Serialization;

	public class PermissionObjectRow: BaseDataObject
	{
		private int _user;
		private int _role;
		private int _object;
		private DateTime _deleted;

		

		public int User
		{
			get { return _user; }
			set { _user = value; }
		}
		
		public int Role
		{
			get { return _role; }
			set { _role = value; }
		}
		
		public int Object
		{
			get { return _object; }
			set { _object = value; }
		}
		
		/// <summary>
		/// XmlSerializer ignores this timestamp, so it is lost on an XML round trip.
		/// </summary>
		[XmlIgnore]
		public DateTime Deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		public PermissionObjectRow()
			: base()
		{
			
		}
		public PermissionObjectRow(int _id, int _user, int _role, int _object, DateTime _deleted)
			: base()
		{
			this.ID = _id;
			this.User = _user;
			this.Role = _role;
			this.Object = _object;
			this.Deleted = _deleted;
		}


	}
}
