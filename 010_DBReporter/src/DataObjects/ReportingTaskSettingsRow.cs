/*
 * Holds the settings of one reporting task: whether and where to save reports, a script file name,
 * the kind of object reported, and which dashboard, SSRS report, folder or VMR report it refers
 * to. It also holds the user, an output format, a caption and whether to attach the dashboard.
 * Object references are plain integers, and every string setter checks a maximum length. The full
 * constructor routes all values through the setters, so the same limits hold for new instances.
 */
namespace DBReporter.DataObjects
{
	using System;
	using System.Xml.Serialization;

	public class ReportingTaskSettingsRow: BaseDataObject
	{
		private bool _saveReportsToFolder;
		private string _reportsFolderPath;
		private string _scriptFileName;
		private bool _sendOnlyNonEmpty;
		private int _reportingObjectType;
		private int _dashboard;
		private int _user;
		private int _ssrsReport;
		private int _folder;
		private int _vmrReport;
		private string _ssrsReportFormat;
		private string _reportCaption;
		private bool _attachDashboard;

		
		public bool SaveReportsToFolder
		{
			get { return _saveReportsToFolder; }
			set { _saveReportsToFolder = value; }
		}
		
		public string ReportsFolderPath
		{
			get { return _reportsFolderPath; }
			set 
			{ 
				// A 256-character path is accepted and 257 throws. A null path fails on
				// value.Length, so the constructor needs a non-null path even when
				// SaveReportsToFolder is false.
				if (value.Length > 256)
				{
					throw new Exception("ReportsFolderPath length should be less than 256");
				}
				else
				{
					_reportsFolderPath = value; 
				}
			}
		}
		
		public string ScriptFileName
		{
			get { return _scriptFileName; }
			set 
			{ 
				if (value.Length > 256)
				{
					throw new Exception("ScriptFileName length should be less than 256");
				}
				else
				{
					_scriptFileName = value; 
				}
			}
		}
		
		public bool SendOnlyNonEmpty
		{
			get { return _sendOnlyNonEmpty; }
			set { _sendOnlyNonEmpty = value; }
		}
		
		/// <summary>
		/// Stored as an int with no check against the Dashboard, SSRSReport, Folder or VMRReport
		/// fields; the class does not enforce which of them is filled.
		/// </summary>
		public int ReportingObjectType
		{
			get { return _reportingObjectType; }
			set { _reportingObjectType = value; }
		}
		
		public int Dashboard
		{
			get { return _dashboard; }
			set { _dashboard = value; }
		}
		
		public int User
		{
			get { return _user; }
			set { _user = value; }
		}
		
		public int SSRSReport
		{
			get { return _ssrsReport; }
			set { _ssrsReport = value; }
		}
		
		public int Folder
		{
			get { return _folder; }
			set { _folder = value; }
		}
		
		public int VMRReport
		{
			get { return _vmrReport; }
			set { _vmrReport = value; }
		}
		
		public string SSRSReportFormat
		{
			get { return _ssrsReportFormat; }
			set 
			{ 
				// Only 10 characters are allowed; an 11-character format string throws.
				if (value.Length > 10)
				{
					throw new Exception("SSRSReportFormat length should be less than 10");
				}
				else
				{
					_ssrsReportFormat = value; 
				}
			}
		}
		
		public string ReportCaption
		{
			get { return _reportCaption; }
			set 
			{ 
				if (value.Length > 300)
				{
					throw new Exception("ReportCaption length should be less than 300");
				}
				else
				{
					_reportCaption = value; 
				}
			}
		}
		
		public bool AttachDashboard
		{
			get { return _attachDashboard; }
			set { _attachDashboard = value; }
		}
		public ReportingTaskSettingsRow()
			: base()
		{
			
		}
		/// <summary>
		/// Assignments follow parameter order, so when a late string check such as
		/// _ssrsReportFormat throws, no instance is returned even though earlier setters already
		/// ran.
		/// </summary>
		public ReportingTaskSettingsRow(int _id, bool _saveReportsToFolder, string _reportsFolderPath, string _scriptFileName, bool _sendOnlyNonEmpty, int _reportingObjectType, int _dashboard, int _user, int _ssrsReport, int _folder, int _vmrReport, string _ssrsReportFormat, string _reportCaption, bool _attachDashboard)
			: base()
		{
			this.ID = _id;
			this.SaveReportsToFolder = _saveReportsToFolder;
			this.ReportsFolderPath = _reportsFolderPath;
			this.ScriptFileName = _scriptFileName;
			this.SendOnlyNonEmpty = _sendOnlyNonEmpty;
			this.ReportingObjectType = _reportingObjectType;
			this.Dashboard = _dashboard;
			this.User = _user;
			this.SSRSReport = _ssrsReport;
			this.Folder = _folder;
			this.VMRReport = _vmrReport;
			this.SSRSReportFormat = _ssrsReportFormat;
			this.ReportCaption = _reportCaption;
			this.AttachDashboard = _attachDashboard;
		}


	}
}
