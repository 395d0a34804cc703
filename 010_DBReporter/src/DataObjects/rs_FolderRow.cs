/*
 * Describes a folder: its name, parent folder ID, a child-schedule override flag, a deletion
 * timestamp, a system flag, the user ID and a tenant SID, keyed by the inherited ID.
 */
namespace DBReporter.DataObjects
{
	using System;
	using System.Xml.Serialization;

	public class rs_FolderRow: BaseDataObject
	{
		private string _name;
		private int _parent;
		private bool _overwriteChildSchedule;
		private DateTime _deleted;
		private bool _isSystem;
		private int _user;
		private string _tenantSID;

		
		public string Name
		{
			get { return _name; }
			set 
			{ 
				if (value.Length > 400)
				{
					throw new Exception("Name length should be less than 400");
				}
				else
				{
					_name = value; 
				}
			}
		}
		
		/// <summary>
		/// Parent is stored as a plain int with no check.
		/// </summary>
		public int Parent
		{
			get { return _parent; }
			set { _parent = value; }
		}
		
		public bool OverwriteChildSchedule
		{
			get { return _overwriteChildSchedule; }
			set { _overwriteChildSchedule = value; }
		}
		
		[XmlIgnore]
		public DateTime Deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		
		public bool IsSystem
		{
			get { return _isSystem; }
			set { _isSystem = value; }
		}
		
		public int User
		{
			get { return _user; }
			set { _user = value; }
		}
		
		public string TenantSID
		{
			get { return _tenantSID; }
			set 
			{ 
				// TenantSID allows 300 characters. A null SID fails on value.Length, so the
				// constructor needs a non-null value.
				if (value.Length > 300)
				{
					throw new Exception("TenantSID length should be less than 300");
				}
				else
				{
					_tenantSID = value; 
				}
			}
		}
		public rs_FolderRow()
			: base()
		{
			
		}
		/// <summary>
		/// Name is checked before TenantSID, so a 401-character name throws before the tenant SID
		/// is examined.
		/// </summary>
		public rs_FolderRow(int _id, string _name, int _parent, bool _overwriteChildSchedule, DateTime _deleted, bool _isSystem, int _user, string _tenantSID)
			: base()
		{
			this.ID = _id;
			this.Name = _name;
			this.Parent = _parent;
			this.OverwriteChildSchedule = _overwriteChildSchedule;
			this.Deleted = _deleted;
			this.IsSystem = _isSystem;
			this.User = _user;
			this.TenantSID = _tenantSID;
		}


	}
}
