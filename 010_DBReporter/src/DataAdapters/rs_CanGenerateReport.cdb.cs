/*
 * Wraps reporter.rs_CanGenerateReport, which registers no parameters; its constructors only name
 * the command for the base and attach a connection and, optionally, a transaction.
 */
namespace DBReporter.DataAdapters
{
    using Microsoft.Data.SqlClient;
    using DataSetLib;
    using DBReporter;
    using global::MelneRio.Enums;

    public sealed class rs_CanGenerateReport : PRBase
    {
        public rs_CanGenerateReport() : base("reporter.rs_CanGenerateReport")
        {
		}
        
		public rs_CanGenerateReport(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}
		public rs_CanGenerateReport(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

	}
}
