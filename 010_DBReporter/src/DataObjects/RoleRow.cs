/*
 * Describes a role with a name, a description and a deletion timestamp, keyed by the inherited ID.
 */
namespace DBReporter.DataObjects
{
	using System;
	using System.Xml.Serialization;

	public class RoleRow: BaseDataObject
	{
		private string _name;
		private string _description;
		private DateTime _deleted;

		
		public string Name
		{
			get { return _name; }
			set 
			{ 
				if (value.Length > 340)
				{
					throw new Exception("Name length should be less than 340");
				}
				else
				{
					_name = value; 
				}
			}
		}
		
		public string Description
		{
			get { return _description; }
			set 
			{ 
				// A description of 500 characters is kept and 501 throws; null throws from
				// value.Length.
				if (value.Length > 500)
				{
					throw new Exception("Description length should be less than 500");
				}
				else
				{
					_description = value; 
				}
			}
		}
		
		/// <summary>
		/// Ignored by XmlSerializer, so Deleted is DateTime.MinValue after deserialization.
		/// </summary>
		[XmlIgnore]
		public DateTime Deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		public RoleRow()
			: base()
		{
			
		}
		public RoleRow(int _id, string _name, string _description, DateTime _deleted)
			: base()
		{
			this.ID = _id;
			this.Name = _name;
			this.Description = _description;
			this.Deleted = _deleted;
		}


	}
}
