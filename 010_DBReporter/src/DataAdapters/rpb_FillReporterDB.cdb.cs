/*
 * Wraps reporter.rpb_FillReporterDB, which registers no parameters, so the constructors only pass
 * the command name to the base and attach a connection and, optionally, a transaction.
 */
namespace DBReporter.DataAdapters
{
    using Microsoft.Data.SqlClient;
    using DataSetLib;
    using DBReporter;
    using global::MelneRio.Enums;

    public sealed class rpb_FillReporterDB : PRBase
    {
        public rpb_FillReporterDB() : base("reporter.rpb_FillReporterDB")
        {
		}
        
		public rpb_FillReporterDB(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}
		public rpb_FillReporterDB(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

	}
}
