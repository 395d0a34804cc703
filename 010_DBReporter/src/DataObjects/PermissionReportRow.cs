/*
 * Records a report permission entry that links a user and a role to a report by integer IDs, plus
 * a deletion timestamp.
 */
namespace DBReporter.DataObjects
{
	using System;
	using System.Xml.Serialization;

	public class PermissionReportRow: BaseDataObject
	{
		private int _user;
		private int _role;
		private int _report;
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
		
		public int Report
		{
			get { return _report; }
			set { _report = value; }
		}
		
		/// <summary>
		/// Skipped by XmlSerializer; after deserialization Deleted holds DateTime.MinValue.
		/// </summary>
		[XmlIgnore]
		public DateTime Deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		public PermissionReportRow()
			: base()
		{
			
		}
		public PermissionReportRow(int _id, int _user, int _role, int _report, DateTime _deleted)
			: base()
		{
			this.ID = _id;
			this.User = _user;
			this.Role = _role;
			this.Report = _report;
			this.Deleted = _deleted;
		}


	}
}
