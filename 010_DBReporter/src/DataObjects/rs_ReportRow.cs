using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects
{
	/// <summary>
	/// Object which wraps rs_Report table
	/// </summary>
	public class rs_ReportRow:BaseDataObject
	{
		#region Members
		
		/// <summary>
		/// Mirrors the rs_Report columns one-to-one; no field is validated, so any length or null
		/// is accepted here and column limits are left to the storage layer.
		/// </summary>
		private string _definition;
		private int _rs_ReportDefinition;
		/// <summary>
		/// Holds default(DateTime) until assigned, so a row that was never marked has
		/// DateTime.MinValue here.
		/// </summary>
		private DateTime _deleted;
		private int _rs_ReportOwner;
		private string _author;
		private string _description;
		private string _displayName;
		private string _reportID;
		private int _rs_Folder;
		private string _sampleSignature;
		private string _sid;
		private bool _publish;
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Serialized report definition.
		/// </summary>
		public string Definition
		{
			get { return _definition; }
			set { _definition = value; }
		}

		/// <summary>
		/// Report definition key.
		/// </summary>
		public int rs_ReportDefinition
		{
			get { return _rs_ReportDefinition; }
			set { _rs_ReportDefinition = value; }
		}

		/// <summary>
		/// Indicates that report has been scheduled for deletion.
		/// </summary>
		[XmlIgnore]
		public DateTime Deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

		/// <summary>
		/// Determines the owner of a report.
		/// </summary>
		public int rs_ReportOwner
		{
			get { return _rs_ReportOwner; }
			set { _rs_ReportOwner = value; }
		}

		/// <summary>
		/// Report author friendly name.
		/// </summary>
		public string Author
		{
			get { return _author; }
			set { _author = value; }
		}

		/// <summary>
		/// Contains report description.
		/// </summary>
		public string Description
		{
			get { return _description; }
			set { _description = value; }
		}

		/// <summary>
		/// Friendly name of the report.
		/// </summary>
		public string DisplayName
		{
			get { return _displayName; }
			set { _displayName = value; }
		}

		/// <summary>
		/// Instance id of the report.
		/// </summary>
		public string ReportID
		{
			get { return _reportID; }
			set { _reportID = value; }
		}

		/// <summary>
		/// Key of the parrent folder.
		/// </summary>
		public int rs_Folder
		{
			get { return _rs_Folder; }
			set { _rs_Folder = value; }
		}

		public string SampleSignature
		{
			get { return _sampleSignature; }
			set { _sampleSignature = value; }
		}

		/// <summary>
		/// Security ID which contains report.
		/// </summary>
		public string SID
		{
			get { return _sid; }
			set { _sid = value; }
		}

		/// <summary>
		/// Indicates that report is in publish state.
		/// </summary>
		public bool Publish
		{
			get { return _publish; }
			set { _publish = value; }
		}
		#endregion

		#region Constructors
		
		/// <summary>
		/// Creates empty instance of <see cref="rs_ReportRow"/>.
		/// </summary>
		public rs_ReportRow()
		{
		}

		/// <summary>
		/// Creates filled in instance of <see cref="rs_ReportRow"/>.
		/// </summary>
		public rs_ReportRow(int _id, string _definition, int _rs_ReportDefinition, DateTime _deleted, int _rs_ReportOwner, string _author, string _description, string _displayName, string _reportID, int _rs_Folder, string _sampleSignature, string _sid, bool _publish)
		{
			// Every argument is assigned through its property; none of these setters check
			// anything, so nulls pass straight through.
			ID = _id;
			Definition = _definition;
			rs_ReportDefinition = _rs_ReportDefinition;
			Deleted = _deleted;
			rs_ReportOwner = _rs_ReportOwner;
			Author = _author;
			Description = _description;
			DisplayName = _displayName;
			ReportID = _reportID;
			rs_Folder = _rs_Folder;
			SampleSignature = _sampleSignature;
			SID = _sid;
			Publish = _publish;
		}
		
		#endregion
	}
}
