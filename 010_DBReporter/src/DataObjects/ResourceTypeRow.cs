/*
 * Describes a resource type with a name and a MIME type, keyed by the inherited ID.
 */
namespace DBReporter.DataObjects
{
	using System;
	using System.Xml.Serialization;

	public class ResourceTypeRow: BaseDataObject
	{
		private string _name;
		private string _mimeType;

		
		public string Name
		{
			get { return _name; }
			set 
			{ 
				if (value.Length > 150)
				{
					throw new Exception("Name length should be less than 150");
				}
				else
				{
					_name = value; 
				}
			}
		}
		
		public string MIMEType
		{
			get { return _mimeType; }
			set 
			{ 
				if (value.Length > 250)
				{
					throw new Exception("MIMEType length should be less than 250");
				}
				else
				{
					_mimeType = value; 
				}
			}
		}
		public ResourceTypeRow()
			: base()
		{
			
		}
		/// <summary>
		/// Takes a byte id, so only values from 0 to 255 can be passed. Name (150 characters) and
		/// MIMEType (250 characters) are checked in that order.
		/// </summary>
		public ResourceTypeRow(byte _id, string _name, string _mimeType)
			: base()
		{
			this.ID = _id;
			this.Name = _name;
			this.MIMEType = _mimeType;
		}


	}
}
