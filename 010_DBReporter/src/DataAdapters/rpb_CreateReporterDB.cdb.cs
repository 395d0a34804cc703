/*
 * Wraps reporter.rpb_CreateReporterDB with one string input, @DBName, registered by the
 * parameterless constructor that the connection, transaction and value constructors all chain to.
 */
namespace DBReporter.DataAdapters
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    using DataSetLib;
    using DBReporter;
    using global::MelneRio.Enums;

    public sealed class rpb_CreateReporterDB : PRBase
    {
        public rpb_CreateReporterDB() : base("reporter.rpb_CreateReporterDB")
        {
			AddParameter("@DBName", ParameterDirection.Input, "DBName", DbType.String, 0, 0, 256);
        }
        
		public rpb_CreateReporterDB(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}
		public rpb_CreateReporterDB(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

		public rpb_CreateReporterDB(SqlConnection connection, string _dbName) : this(connection)
		{
			DBName = _dbName;
		}
		
		
		/// <summary>
		/// Write-only and input only, unlike rpb_GetReporterBaseName, whose DBName parameter is
		/// InputOutput and can be read back.
		/// </summary>
		public string DBName
        {
            set { SetValue("@DBName", (object)value); }
		}


	}
}
