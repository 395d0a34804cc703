/*
 * Holds one resource file: a byte type code, a file name, the file contents as a byte array, a
 * deletion timestamp and an extension module number.
 */
namespace DBReporter.DataObjects
{
	using System;
	using System.Xml.Serialization;

	public class ResourceLibraryRow: BaseDataObject
	{
		private int _id;
		private byte _resourceType;
		private string _filename;
		private byte[] _data;
		private DateTime _deleted;
		private int _extensionModule;

		
		/// <summary>
		/// This Id field is separate from the inherited ID member, and the constructor fills only
		/// this one.
		/// </summary>
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		public byte ResourceType
		{
			get { return _resourceType; }
			set { _resourceType = value; }
		}
		
		public string Filename
		{
			get { return _filename; }
			set 
			{ 
				// File names of up to 1024 characters pass; 1025 throws.
				if (value.Length > 1024)
				{
					throw new Exception("Filename length should be less than 1024");
				}
				else
				{
					_filename = value; 
				}
			}
		}
		
		public byte[] Data
		{
			get { return _data; }
			set { _data = value; }
		}
		
		/// <summary>
		/// XmlSerializer skips Deleted, so deserialized rows read DateTime.MinValue.
		/// </summary>
		[XmlIgnore]
		public DateTime Deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		
		public int ExtensionModule
		{
			get { return _extensionModule; }
			set { _extensionModule = value; }
		}
		public ResourceLibraryRow()
			: base()
		{
			
		}
		public ResourceLibraryRow(int _id, byte _resourceType, string _filename, byte[] _data, DateTime _deleted, int _extensionModule)
			: base()
		{
			this.Id = _id;
			this.ResourceType = _resourceType;
			this.Filename = _filename;
			this.Data = _data;
			this.Deleted = _deleted;
			this.ExtensionModule = _extensionModule;
		}


	}
}
