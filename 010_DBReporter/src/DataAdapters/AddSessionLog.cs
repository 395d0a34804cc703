/*
 * Wraps reporter.AddSessionLog with an InputOutput ID and three inputs: SessionID, Details and
 * LogDateTime. The constructors register them, bind a connection or transaction, and optionally
 * fill all four values through the setters.
 */
namespace DBReporter.DataAdapters{
	/// <summary>
	/// PR adapter for [reporter].AddSessionLog
	/// </summary>



	public sealed class AddSessionLog : PRBase	{
		public AddSessionLog():
			base("reporter.AddSessionLog")
		{
			this.AddParameter("@ID",						System.Data.ParameterDirection.InputOutput,	"ID", 						System.Data.DbType.Int32,		10,	0, 0);
			this.AddParameter("@SessionID",					System.Data.ParameterDirection.Input,		"SessionID",					System.Data.DbType.Int32,		10,	0, 0);
			// Details alone carries -1 in the slot where the other string parameters in these
			// adapters give a fixed length.
			this.AddParameter("@Details",					System.Data.ParameterDirection.Input,		"Details",					System.Data.DbType.String,		0,	0, -1);
			this.AddParameter("@LogDateTime",				System.Data.ParameterDirection.Input,		"LogDateTime",				System.Data.DbType.DateTime,	0,	0, 0);

		}

		public AddSessionLog(Microsoft.Data.SqlClient.SqlConnection connection):
			this()
		{
			this.SetConnection(connection);
		}

		public AddSessionLog(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction):
			this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// Values are assigned in registration order after this(connection) has registered the
		/// parameters.
		/// </summary>
		public AddSessionLog(
			Microsoft.Data.SqlClient.SqlConnection connection,
			int		_id,
			int		_sessionID,
			string		_details,
			System.DateTime _logDateTime) :
			this(connection)
		{
			this.ID 					= _id;
			this.SessionID 					= _sessionID;
			this.Details 					= _details;
			this.LogDateTime 				= _logDateTime;

		}

		// method for each parameter
		public	int	ID
		{
			// The cast throws if GetValue yields a value that is not a boxed int.
			get { return (int)GetValue("@ID"); }
			set { SetValue("@ID", value); }
		}

		public	int	SessionID
		{
			 set { SetValue("@SessionID", value); }
		}

		public	string	Details
		{
			 set { SetValue("@Details", value); }
		}

		public	System.DateTime	LogDateTime
		{
			 set { SetValue("@LogDateTime", value); }
		}
	}
}
