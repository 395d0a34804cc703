/*
 * Wraps reporter.rpb_RemoveReporterDB, which registers no parameters; the constructors only name
 * the command and attach a connection and, with the second overload, a transaction.
 */
namespace DBReporter.DataAdapters
{
    using Microsoft.Data.SqlClient;
    using DataSetLib;
    using DBReporter;
    using global::MelneRio.Enums;

    public sealed class rpb_RemoveReporterDB : PRBase
    {
        public rpb_RemoveReporterDB() : base("reporter.rpb_RemoveReporterDB")
        {
		}
        
		public rpb_RemoveReporterDB(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}
		public rpb_RemoveReporterDB(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

	}
}
