/*
 * Records a dashboard permission entry that links a user, a role and a dashboard by integer IDs,
 * with a permission level and a deletion timestamp.
 */
namespace DBReporter.DataObjects
{
	using System;
	using System.Xml.Serialization;

	public class PermissionDashboardRow: BaseDataObject
	{
		private int _user;
		private int _role;
		private int _dashboard;
		private DateTime _deleted;
		private int _permissionLevel;

		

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
		
		public int Dashboard
		{
			get { return _dashboard; }
			set { _dashboard = value; }
		}
		
		/// <summary>
		/// Left out of XML serialization, so a deserialized entry always reads DateTime.MinValue
		/// here.
		/// </summary>
		[XmlIgnore]
		public DateTime Deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		
		/// <summary>
		/// Stored as given, with no range check.
		/// </summary>
		public int PermissionLevel
		{
			get { return _permissionLevel; }
			set { _permissionLevel = value; }
		}
		public PermissionDashboardRow()
			: base()
		{
			
		}
		public PermissionDashboardRow(int _id, int _user, int _role, int _dashboard, DateTime _deleted, int _permissionLevel)
			: base()
		{
			this.ID = _id;
			this.User = _user;
			this.Role = _role;
			this.Dashboard = _dashboard;
			this.Deleted = _deleted;
			this.PermissionLevel = _permissionLevel;
		}


	}
}
