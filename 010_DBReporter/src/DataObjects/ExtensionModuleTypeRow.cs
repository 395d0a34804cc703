/*
 * Carries the name of an extension module type, keyed by the inherited ID.
 */
namespace DBReporter.DataObjects
{
	using System;
	using System.Xml.Serialization;

	public class ExtensionModuleTypeRow: BaseDataObject
	{
		private string _name;

		

		public string Name
		{
			get { return _name; }
			set 
			{ 
				// Names of up to 300 characters pass and a 301-character name throws; a null name
				// fails at value.Length.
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
		public ExtensionModuleTypeRow()
			: base()
		{
			
		}
		public ExtensionModuleTypeRow(byte _id, string _name)
			: base()
		{
			this.ID = _id;
			this.Name = _name;
		}


	}
}
