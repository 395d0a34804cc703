/*
 * Binds the schema-qualified name reporter.CheckUntrustedConstraints to a PRBase subclass; the
 * connection-taking constructors first chain to the parameterless one, so the base receives the
 * name before SetConnection and then SetTransaction run.
 */
using DBReporter.DataObjects;

namespace DBReporter.DataAdapters
{
	public sealed class CheckUntrustedConstraints : DBReporter.DataAdapters.PRBase
	{
		public CheckUntrustedConstraints() : base("reporter.CheckUntrustedConstraints")
		{
		}

		public CheckUntrustedConstraints(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{
			SetConnection(connection);
		}

		public CheckUntrustedConstraints(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}
	}

}
