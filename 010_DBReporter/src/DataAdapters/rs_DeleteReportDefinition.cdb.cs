/*
 * Wraps reporter.rs_DeleteReportDefinition with one Int32 input, @Id, registered in the
 * parameterless constructor that the other constructors chain to.
 */
namespace DBReporter.DataAdapters
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    using DataSetLib;
    using DBReporter;
    using global::MelneRio.Enums;

    public sealed class rs_DeleteReportDefinition : PRBase
    {
        public rs_DeleteReportDefinition() : base("reporter.rs_DeleteReportDefinition")
        {
			AddParameter("@Id", ParameterDirection.Input, "Id", DbType.Int32, 10, 0, 0);
        }
        
		public rs_DeleteReportDefinition(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}
		public rs_DeleteReportDefinition(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

		public rs_DeleteReportDefinition(SqlConnection connection, Int32 _id) : this(connection)
		{
			Id = _id;
		}
		
		
		/// <summary>
		/// Write-only and input only, unlike the InputOutput Id in rs_AddReportDefinition, so no
		/// value is read back through this class.
		/// </summary>
		public Int32 Id
        {
            set { SetValue("@Id", (object)value); }
		}


	}
}
