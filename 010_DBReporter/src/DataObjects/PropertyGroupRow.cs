/*
 * Names a property group. The group number lives in this class's own id field, which the
 * constructor fills instead of the inherited ID.
 */
namespace DBReporter.DataObjects
{
	using System;
	using System.Xml.Serialization;

	public class PropertyGroupRow: BaseDataObject
	{
		private int _id;
		private string _name;

		

		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		public string Name
		{
			get { return _name; }
			set 
			{ 
				// Names of 300 characters or fewer are stored; longer ones throw.
				if (value.Length > 300)
				{
					throw new Exception("Name length should be less than 300");
				}
				else
				{
					_name = value; 
				}
			}
		}
		public PropertyGroupRow()
			: base()
		{
			
		}
		public PropertyGroupRow(int _id, string _name)
			: base()
		{
			this.id = _id;
			this.Name = _name;
		}


	}
}
