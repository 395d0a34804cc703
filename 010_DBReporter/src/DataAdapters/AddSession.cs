/*
 * Wraps reporter.AddSession, registering ID as InputOutput and five inputs: TaskID, Manually,
 * StartDate, Visible and ParentSessionID. The constructors register these parameters, bind a
 * connection or transaction, and optionally set every value. ID is the only value with a getter.
 */
namespace DBReporter.DataAdapters{
	/// <summary>
	/// PR adapter for [reporter].AddSession
	/// </summary>



	public sealed class AddSession : PRBase	{
		public AddSession():
			base("reporter.AddSession")
		{
			this.AddParameter("@ID",						System.Data.ParameterDirection.InputOutput,	"ID", 						System.Data.DbType.Int32,		10,	0, 0);
			this.AddParameter("@TaskID",					System.Data.ParameterDirection.Input,		"TaskID",					System.Data.DbType.Int32,		10,	0, 0);
			this.AddParameter("@Manually",					System.Data.ParameterDirection.Input,		"Manually",					System.Data.DbType.Boolean,	0,	0, 0);
			// StartDate is registered as DbType.DateTime with zeros in the numeric slots, like the
			// Boolean parameters.
			this.AddParameter("@StartDate",					System.Data.ParameterDirection.Input,		"StartDate",				System.Data.DbType.DateTime,	0,	0, 0);
			this.AddParameter("@Visible",					System.Data.ParameterDirection.Input,		"Visible",					System.Data.DbType.Boolean,	0,	0, 0);
			// ParentSessionID is a plain Int32 input, and the property below is a non-nullable
			// int, so no null can be passed through this class.
			this.AddParameter("@ParentSessionID",				System.Data.ParameterDirection.Input,		"ParentSessionID",				System.Data.DbType.Int32,		10,	0, 0);

		}

		public AddSession(Microsoft.Data.SqlClient.SqlConnection connection):
			this()
		{
			this.SetConnection(connection);
		}

		public AddSession(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction):
			this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// _startDate is a non-nullable System.DateTime, so this constructor always passes a date
		/// to the StartDate setter.
		/// </summary>
		public AddSession(
			Microsoft.Data.SqlClient.SqlConnection connection,
			int		_id,
			int		_taskID,
			bool		_manually,
			System.DateTime _startDate,
			bool		_visible,
			int		_parentSessionID) :
			this(connection)
		{
			this.ID 					= _id;
			this.TaskID 					= _taskID;
			this.Manually 					= _manually;
			this.StartDate 					= _startDate;
			this.Visible 					= _visible;
			this.ParentSessionID 					= _parentSessionID;

		}

		// method for each parameter
		public	int	ID
		{
			// The cast throws if GetValue returns anything but a boxed int.
			get { return (int)GetValue("@ID"); }
			set { SetValue("@ID", value); }
		}

		public	int	TaskID
		{
			 set { SetValue("@TaskID", value); }
		}

		public	bool	Manually
		{
			 set { SetValue("@Manually", value); }
		}

		public	System.DateTime	StartDate
		{
			 set { SetValue("@StartDate", value); }
		}

		public	bool	Visible
		{
			 set { SetValue("@Visible", value); }
		}

		public	int	ParentSessionID
		{
			 set { SetValue("@ParentSessionID", value); }
		}
	}
}
