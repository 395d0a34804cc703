/*
 * Holds one extension item record as a plain property bag whose ID comes from BaseDataObject. The
 * full constructor copies each column value into the matching property, and the Deleted timestamp
 * is left out of XML serialization.
 */
namespace DBReporter.DataObjects
{
	using System;
	using System.Xml.Serialization;

	public class ExtensionItemRow: BaseDataObject
	{
		private int _extensionModule;
		private DateTime _deleted;
		private bool _sidVisibility;
		private byte _objectType;
		private bool _freeVersion;

		

		public int ExtensionModule
		{
			get { return _extensionModule; }
			set { _extensionModule = value; }
		}
		
		/// <summary>
		/// XmlSerializer skips this property, so a round trip through XML leaves Deleted at
		/// DateTime.MinValue.
		/// </summary>
		[XmlIgnore]
		public DateTime Deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		
		public bool SIDVisibility
		{
			get { return _sidVisibility; }
			set { _sidVisibility = value; }
		}
		
		public byte ObjectType
		{
			get { return _objectType; }
			set { _objectType = value; }
		}
		
		public bool FreeVersion
		{
			get { return _freeVersion; }
			set { _freeVersion = value; }
		}
		public ExtensionItemRow()
			: base()
		{
			
		}
		public ExtensionItemRow(int _id, int _extensionModule, DateTime _deleted, bool _sidVisibility, byte _objectType, bool _freeVersion)
			: base()
		{
			this.ID = _id;
			this.ExtensionModule = _extensionModule;
			this.Deleted = _deleted;
			this.SIDVisibility = _sidVisibility;
			this.ObjectType = _objectType;
			this.FreeVersion = _freeVersion;
		}


	}
}
