/*
 * Wraps reporter.AddReportTag with two inputs, a string Tag and an Int32 rs_ReportDefinition. The
 * constructors register them and bind a connection or transaction, and the longest one also sets
 * both values.
 */
namespace DBReporter.DataAdapters{
	/// <summary>
	/// PR adapter for [reporter].AddReportTag
	/// </summary>



	public sealed class AddReportTag : PRBase	{
		public AddReportTag():
			base("reporter.AddReportTag")
		{
			// Tag carries 2048 in the last numeric slot, more than any other string parameter in
			// these adapters.
			this.AddParameter("@Tag",					System.Data.ParameterDirection.Input,		"Tag",					System.Data.DbType.String,		0,	0, 2048);
			this.AddParameter("@rs_ReportDefinition",			System.Data.ParameterDirection.Input,		"rs_ReportDefinition",			System.Data.DbType.Int32,		10,	0, 0);

		}

		public AddReportTag(Microsoft.Data.SqlClient.SqlConnection connection):
			this()
		{
			this.SetConnection(connection);
		}

		public AddReportTag(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction):
			this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		public AddReportTag(
			Microsoft.Data.SqlClient.SqlConnection connection,
			string		_tag,
			int		_rs_ReportDefinition) :
			this(connection)
		{
			this.Tag 					= _tag;
			// The property keeps the rs_ spelling of its parameter; the string inside the setter
			// must stay identical to the AddParameter name.
			this.rs_ReportDefinition 					= _rs_ReportDefinition;

		}

		// method for each parameter
		public	string	Tag
		{
			 set { SetValue("@Tag", value); }
		}

		public	int	rs_ReportDefinition
		{
			 set { SetValue("@rs_ReportDefinition", value); }
		}
	}
}
