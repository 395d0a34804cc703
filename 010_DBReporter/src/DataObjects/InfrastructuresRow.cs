/*
 * Holds an infrastructure record: the inherited ID plus a name whose length the setter limits.
 */
namespace DBReporter.DataObjects
{
	using System;
	using System.Xml.Serialization;

	public class InfrastructuresRow: BaseDataObject
	{
		private string _name;

		

		public string Name
		{
			get { return _name; }
			set 
			{ 
				// A 255-character name is stored; 256 characters throw before the field changes.
				if (value.Length > 255)
				{
					throw new Exception("Name length should be less than 255");
				}
				else
				{
					_name = value; 
				}
			}
		}
		public InfrastructuresRow()
			: base()
		{
			
		}
		public InfrastructuresRow(int _id, string _name)
			: base()
		{
			this.ID = _id;
			this.Name = _name;
		}


	}
}
