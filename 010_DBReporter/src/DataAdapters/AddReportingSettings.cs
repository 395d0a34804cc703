/*
 * Wraps reporter.AddReportingSettings and registers thirteen parameters: ID as InputOutput, plus
 * six Int32 inputs, four strings and two Booleans. Callers either pass every value to the long
 * constructor, or build the object with a connection or transaction and assign the write-only
 * properties. ID is the only value readable through a getter.
 */
namespace DBReporter.DataAdapters{
	/// <summary>
	/// PR adapter for [reporter].AddReportingSettings
	/// </summary>



	public sealed class AddReportingSettings : PRBase	{
		public AddReportingSettings():
			base("reporter.AddReportingSettings")
		{
			// Registration order here is the order the long constructor assigns values in; keep
			// the two lists aligned when adding a parameter.
			this.AddParameter("@ID",						System.Data.ParameterDirection.InputOutput,	"ID", 						System.Data.DbType.Int32,		10,	0, 0);
			this.AddParameter("@ReportsFolderPath",				System.Data.ParameterDirection.Input,		"ReportsFolderPath",				System.Data.DbType.String,		0,	0, 256);
			this.AddParameter("@ScriptFileName",				System.Data.ParameterDirection.Input,		"ScriptFileName",				System.Data.DbType.String,		0,	0, 256);
			// Boolean parameters carry 0 in all three numeric slots, as DateTime ones do
			// elsewhere; only Int32, Byte and string parameters put a non-zero number there.
			this.AddParameter("@SendOnlyNonEmpty",				System.Data.ParameterDirection.Input,		"SendOnlyNonEmpty",				System.Data.DbType.Boolean,	0,	0, 0);
			this.AddParameter("@ReportingObjectType",			System.Data.ParameterDirection.Input,		"ReportingObjectType",			System.Data.DbType.Int32,		10,	0, 0);
			this.AddParameter("@Dashboard",					System.Data.ParameterDirection.Input,		"Dashboard",					System.Data.DbType.Int32,		10,	0, 0);
			this.AddParameter("@User",					System.Data.ParameterDirection.Input,		"User",					System.Data.DbType.Int32,		10,	0, 0);
			this.AddParameter("@SSRSReport",				System.Data.ParameterDirection.Input,		"SSRSReport",				System.Data.DbType.Int32,		10,	0, 0);
			this.AddParameter("@Folder",					System.Data.ParameterDirection.Input,		"Folder",					System.Data.DbType.Int32,		10,	0, 0);
			this.AddParameter("@VMRReport",					System.Data.ParameterDirection.Input,		"VMRReport",					System.Data.DbType.Int32,		10,	0, 0);
			// SSRSReportFormat has the shortest declared length in this adapter, 10, against 256
			// and 300 for the other strings.
			this.AddParameter("@SSRSReportFormat",				System.Data.ParameterDirection.Input,		"SSRSReportFormat",				System.Data.DbType.String,		0,	0, 10);
			this.AddParameter("@ReportCaption",				System.Data.ParameterDirection.Input,		"ReportCaption",				System.Data.DbType.String,		0,	0, 300);
			this.AddParameter("@AttachDashboard",				System.Data.ParameterDirection.Input,		"AttachDashboard",				System.Data.DbType.Boolean,	0,	0, 0);

		}

		public AddReportingSettings(Microsoft.Data.SqlClient.SqlConnection connection):
			this()
		{
			this.SetConnection(connection);
		}

		public AddReportingSettings(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction):
			this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// Takes the thirteen values in registration order but no transaction, so transactional
		/// callers use the two-argument overload and set properties afterwards.
		/// </summary>
		public AddReportingSettings(
			Microsoft.Data.SqlClient.SqlConnection connection,
			int		_id,
			string		_reportsFolderPath,
			string		_scriptFileName,
			bool		_sendOnlyNonEmpty,
			int		_reportingObjectType,
			int		_dashboard,
			int		_user,
			int		_ssrsReport,
			int		_folder,
			int		_vmrReport,
			string		_ssrsReportFormat,
			string		_reportCaption,
			bool		_attachDashboard) :
			this(connection)
		{
			// Each assignment goes through a setter, so ID is sent as an input as well, even
			// though its direction lets the procedure write to it.
			this.ID 					= _id;
			this.ReportsFolderPath 					= _reportsFolderPath;
			this.ScriptFileName 					= _scriptFileName;
			this.SendOnlyNonEmpty 					= _sendOnlyNonEmpty;
			this.ReportingObjectType 				= _reportingObjectType;
			this.Dashboard 					= _dashboard;
			this.User 					= _user;
			this.SSRSReport 				= _ssrsReport;
			this.Folder 					= _folder;
			this.VMRReport 					= _vmrReport;
			this.SSRSReportFormat 					= _ssrsReportFormat;
			this.ReportCaption 					= _reportCaption;
			this.AttachDashboard 					= _attachDashboard;

		}

		// method for each parameter
		public	int	ID
		{
			// The cast throws if GetValue yields anything but a boxed int, for example DBNull.
			get { return (int)GetValue("@ID"); }
			set { SetValue("@ID", value); }
		}

		public	string	ReportsFolderPath
		{
			 set { SetValue("@ReportsFolderPath", value); }
		}

		public	string	ScriptFileName
		{
			 set { SetValue("@ScriptFileName", value); }
		}

		public	bool	SendOnlyNonEmpty
		{
			 set { SetValue("@SendOnlyNonEmpty", value); }
		}

		public	int	ReportingObjectType
		{
			 set { SetValue("@ReportingObjectType", value); }
		}

		public	int	Dashboard
		{
			 set { SetValue("@Dashboard", value); }
		}

		/// <summary>
		/// Like the other Int32 settings, User is write-only; a value assigned here cannot be
		/// checked back through this class.
		/// </summary>
		public	int	User
		{
			 set { SetValue("@User", value); }
		}

		public	int	SSRSReport
		{
			 set { SetValue("@SSRSReport", value); }
		}

		public	int	Folder
		{
			 set { SetValue("@Folder", value); }
		}

		public	int	VMRReport
		{
			 set { SetValue("@VMRReport", value); }
		}

		public	string	SSRSReportFormat
		{
			 set { SetValue("@SSRSReportFormat", value); }
		}

		public	string	ReportCaption
		{
			 set { SetValue("@ReportCaption", value); }
		}

		public	bool	AttachDashboard
		{
			 set { SetValue("@AttachDashboard", value); }
		}
	}
}
