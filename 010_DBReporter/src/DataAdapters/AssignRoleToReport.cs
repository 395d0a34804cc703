/*
 * Wraps reporter.AssignRoleToReport with two Int32 inputs, @report and @role. Both are input only,
 * so the class exposes setters and no getters.
 */
namespace DBReporter.DataAdapters{
	/// <summary>
	/// PR adapter for [reporter].AssignRoleToReport
	/// </summary>



	public sealed class AssignRoleToReport : PRBase	{
		public AssignRoleToReport():
			base("reporter.AssignRoleToReport")
		{
			this.AddParameter("@report",					System.Data.ParameterDirection.Input,		"report",					System.Data.DbType.Int32,		10,	0, 0);
			this.AddParameter("@role",					System.Data.ParameterDirection.Input,		"role",					System.Data.DbType.Int32,		10,	0, 0);

		}

		public AssignRoleToReport(Microsoft.Data.SqlClient.SqlConnection connection):
			this()
		{
			this.SetConnection(connection);
		}

		public AssignRoleToReport(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction):
			this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// Registers both parameters through this(connection) before the setters assign report and
		/// role.
		/// </summary>
		public AssignRoleToReport(
			Microsoft.Data.SqlClient.SqlConnection connection,
			int		_report,
			int		_role) :
			this(connection)
		{
			this.report 					= _report;
			this.role 					= _role;

		}

		// method for each parameter
		public	int	report
		{
			 // Write-only; the value goes to SetValue under @report and cannot be read back here.
			 set { SetValue("@report", value); }
		}

		public	int	role
		{
			 set { SetValue("@role", value); }
		}
	}
}
