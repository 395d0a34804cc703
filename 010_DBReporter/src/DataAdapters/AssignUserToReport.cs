/*
 * Wraps reporter.AssignUserToReport with two Int32 inputs, @report and @user. Neither is
 * InputOutput, so only setters are exposed.
 */
namespace DBReporter.DataAdapters{
	/// <summary>
	/// PR adapter for [reporter].AssignUserToReport
	/// </summary>



	public sealed class AssignUserToReport : PRBase	{
		public AssignUserToReport():
			base("reporter.AssignUserToReport")
		{
			this.AddParameter("@report",					System.Data.ParameterDirection.Input,		"report",					System.Data.DbType.Int32,		10,	0, 0);
			this.AddParameter("@user",					System.Data.ParameterDirection.Input,		"user",					System.Data.DbType.Int32,		10,	0, 0);

		}

		public AssignUserToReport(Microsoft.Data.SqlClient.SqlConnection connection):
			this()
		{
			this.SetConnection(connection);
		}

		public AssignUserToReport(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction):
			this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// The parameters are registered through this(connection) before report and user are set,
		/// in registration order.
		/// </summary>
		public AssignUserToReport(
			Microsoft.Data.SqlClient.SqlConnection connection,
			int		_report,
			int		_user) :
			this(connection)
		{
			this.report 					= _report;
			this.user 					= _user;

		}

		// method for each parameter
		public	int	report
		{
			 set { SetValue("@report", value); }
		}

		public	int	user
		{
			 set { SetValue("@user", value); }
		}
	}
}
