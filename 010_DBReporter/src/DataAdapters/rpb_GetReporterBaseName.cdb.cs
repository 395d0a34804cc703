/*
 * Wraps reporter.rpb_GetReporterBaseName with a single InputOutput string parameter, @DBName. The
 * same property both supplies a name and reads back whatever value the parameter holds afterwards.
 */
namespace DBReporter.DataAdapters
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    using DataSetLib;
    using DBReporter;
    using global::MelneRio.Enums;

    public sealed class rpb_GetReporterBaseName : PRBase
    {
        public rpb_GetReporterBaseName() : base("reporter.rpb_GetReporterBaseName")
        {
			AddParameter("@DBName", ParameterDirection.InputOutput, "DBName", DbType.String, 0, 0, 256);
        }
        
		public rpb_GetReporterBaseName(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}
		public rpb_GetReporterBaseName(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

		public rpb_GetReporterBaseName(SqlConnection connection, string _dbName) : this(connection)
		{
			DBName = _dbName;
		}
		
		
		public string DBName
        {
            // Casts the base value to string. A null passes through, but a value of any other
            // type, such as DBNull, makes the cast throw InvalidCastException.
            get { return (string)GetValue("@DBName"); }
			set { SetValue("@DBName", (object)value); }
		}

	}
}
