/*
 * Wraps reporter.AddTask, the widest adapter here, with twenty parameters. ID is InputOutput; the
 * inputs are six Int32 values counting ID, two Bytes, seven strings, three Booleans and two
 * DateTimes. The constructors register them all, bind a connection or transaction, and the longest
 * one assigns every value through write-only setters. ID is the only value that can be read back.
 */
namespace DBReporter.DataAdapters{
	/// <summary>
	/// PR adapter for [reporter].AddTask
	/// </summary>



	public sealed class AddTask : PRBase	{
		public AddTask():
			base("reporter.AddTask")
		{
			// The AddParameter calls below fix the order that the long constructor's arguments
			// follow.
			this.AddParameter("@ID",						System.Data.ParameterDirection.InputOutput,	"ID", 						System.Data.DbType.Int32,		10,	0, 0);
			// TypeID and TaskStatus are DbType.Byte with 3 in the first numeric slot, where Int32
			// parameters carry 10.
			this.AddParameter("@TypeID",					System.Data.ParameterDirection.Input,		"TypeID",					System.Data.DbType.Byte,		3,	0, 0);
			this.AddParameter("@TaskStatus",				System.Data.ParameterDirection.Input,		"TaskStatus",				System.Data.DbType.Byte,		3,	0, 0);
			this.AddParameter("@Name",					System.Data.ParameterDirection.Input,		"Name",					System.Data.DbType.String,		0,	0, 1024);
			this.AddParameter("@Period",					System.Data.ParameterDirection.Input,		"Period",					System.Data.DbType.Int32,		10,	0, 0);
			// Days, Months, MonthWeekNumbers and MonthDays are strings with lengths 70, 100, 50
			// and 50; the setters pass strings through without checking their length.
			this.AddParameter("@Days",					System.Data.ParameterDirection.Input,		"Days",					System.Data.DbType.String,		0,	0, 70);
			this.AddParameter("@IsDeleted",					System.Data.ParameterDirection.Input,		"IsDeleted",					System.Data.DbType.Boolean,	0,	0, 0);
			// StartDate and CreationDate are both DbType.DateTime inputs; the long constructor
			// fills both from non-nullable System.DateTime arguments.
			this.AddParameter("@StartDate",					System.Data.ParameterDirection.Input,		"StartDate",				System.Data.DbType.DateTime,	0,	0, 0);
			this.AddParameter("@Description",				System.Data.ParameterDirection.Input,		"Description",				System.Data.DbType.String,		0,	0, 200);
			this.AddParameter("@Immediately",				System.Data.ParameterDirection.Input,		"Immediately",				System.Data.DbType.Boolean,	0,	0, 0);
			this.AddParameter("@EmailMessageSettingsID",			System.Data.ParameterDirection.Input,		"EmailMessageSettingsID",			System.Data.DbType.Int32,		10,	0, 0);
			this.AddParameter("@ReportingSettingsID",			System.Data.ParameterDirection.Input,		"ReportingSettingsID",			System.Data.DbType.Int32,		10,	0, 0);
			// TaskType is a separate Int32 parameter from the Byte TypeID above; the two are easy
			// to confuse when editing.
			this.AddParameter("@TaskType",					System.Data.ParameterDirection.Input,		"TaskType",					System.Data.DbType.Int32,		10,	0, 0);
			this.AddParameter("@CreationDate",				System.Data.ParameterDirection.Input,		"CreationDate",				System.Data.DbType.DateTime,	0,	0, 0);
			this.AddParameter("@TaskOptions",				System.Data.ParameterDirection.Input,		"TaskOptions",				System.Data.DbType.Int32,		10,	0, 0);
			this.AddParameter("@Disabled",					System.Data.ParameterDirection.Input,		"Disabled",					System.Data.DbType.Boolean,	0,	0, 0);
			this.AddParameter("@Months",					System.Data.ParameterDirection.Input,		"Months",					System.Data.DbType.String,		0,	0, 100);
			this.AddParameter("@MonthWeekNumbers",				System.Data.ParameterDirection.Input,		"MonthWeekNumbers",				System.Data.DbType.String,		0,	0, 50);
			this.AddParameter("@MonthDays",					System.Data.ParameterDirection.Input,		"MonthDays",					System.Data.DbType.String,		0,	0, 50);
			// TimeZoneID has the shortest string length in this adapter, 32.
			this.AddParameter("@TimeZoneID",				System.Data.ParameterDirection.Input,		"TimeZoneID",				System.Data.DbType.String,		0,	0, 32);

		}

		public AddTask(Microsoft.Data.SqlClient.SqlConnection connection):
			this()
		{
			this.SetConnection(connection);
		}

		public AddTask(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction):
			this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// Twenty arguments in registration order; with no transaction overload, transactional
		/// callers use the two-argument constructor and set the properties one by one.
		/// </summary>
		public AddTask(
			Microsoft.Data.SqlClient.SqlConnection connection,
			int		_id,
			byte		_typeID,
			byte		_taskStatus,
			string		_name,
			int		_period,
			string		_days,
			bool		_isDeleted,
			System.DateTime _startDate,
			string		_description,
			bool		_immediately,
			int		_emailMessageSettingsID,
			int		_reportingSettingsID,
			int		_taskType,
			System.DateTime _creationDate,
			int		_taskOptions,
			bool		_disabled,
			string		_months,
			string		_monthWeekNumbers,
			string		_monthDays,
			string		_timeZoneID) :
			this(connection)
		{
			// Each assignment calls SetValue under the matching @-prefixed name, so a renamed
			// parameter must be changed both here and in its AddParameter call.
			this.ID 					= _id;
			this.TypeID 					= _typeID;
			this.TaskStatus 				= _taskStatus;
			this.Name 					= _name;
			this.Period 					= _period;
			this.Days 					= _days;
			this.IsDeleted 					= _isDeleted;
			this.StartDate 					= _startDate;
			this.Description 					= _description;
			this.Immediately 					= _immediately;
			this.EmailMessageSettingsID 				= _emailMessageSettingsID;
			this.ReportingSettingsID 				= _reportingSettingsID;
			this.TaskType 					= _taskType;
			this.CreationDate 					= _creationDate;
			this.TaskOptions 					= _taskOptions;
			this.Disabled 					= _disabled;
			this.Months 					= _months;
			this.MonthWeekNumbers 					= _monthWeekNumbers;
			this.MonthDays 					= _monthDays;
			this.TimeZoneID 					= _timeZoneID;

		}

		// method for each parameter
		public	int	ID
		{
			// Unboxes GetValue's result and throws if it is not a boxed int, for example DBNull.
			get { return (int)GetValue("@ID"); }
			set { SetValue("@ID", value); }
		}

		public	byte	TypeID
		{
			 set { SetValue("@TypeID", value); }
		}

		public	byte	TaskStatus
		{
			 set { SetValue("@TaskStatus", value); }
		}

		public	string	Name
		{
			 set { SetValue("@Name", value); }
		}

		public	int	Period
		{
			 set { SetValue("@Period", value); }
		}

		public	string	Days
		{
			 set { SetValue("@Days", value); }
		}

		public	bool	IsDeleted
		{
			 set { SetValue("@IsDeleted", value); }
		}

		public	System.DateTime	StartDate
		{
			 set { SetValue("@StartDate", value); }
		}

		public	string	Description
		{
			 set { SetValue("@Description", value); }
		}

		public	bool	Immediately
		{
			 set { SetValue("@Immediately", value); }
		}

		public	int	EmailMessageSettingsID
		{
			 set { SetValue("@EmailMessageSettingsID", value); }
		}

		public	int	ReportingSettingsID
		{
			 set { SetValue("@ReportingSettingsID", value); }
		}

		public	int	TaskType
		{
			 set { SetValue("@TaskType", value); }
		}

		public	System.DateTime	CreationDate
		{
			 set { SetValue("@CreationDate", value); }
		}

		public	int	TaskOptions
		{
			 set { SetValue("@TaskOptions", value); }
		}

		public	bool	Disabled
		{
			 // Disabled and IsDeleted are separate Boolean inputs; setting one does not affect the
			 // other in this class.
			 set { SetValue("@Disabled", value); }
		}

		public	string	Months
		{
			 set { SetValue("@Months", value); }
		}

		public	string	MonthWeekNumbers
		{
			 set { SetValue("@MonthWeekNumbers", value); }
		}

		public	string	MonthDays
		{
			 set { SetValue("@MonthDays", value); }
		}

		public	string	TimeZoneID
		{
			 set { SetValue("@TimeZoneID", value); }
		}
	}
}
