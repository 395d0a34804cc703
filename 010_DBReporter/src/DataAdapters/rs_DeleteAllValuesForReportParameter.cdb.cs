/*
 * Wraps reporter.rs_DeleteAllValuesForReportParameter with a single Int32 input,
 * @ReportParameterID, registered by the parameterless constructor that every other constructor
 * chains to. Unlike rs_DeleteReportParameterValue, it takes no report ID.
 */
namespace DBReporter.DataAdapters
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    using DataSetLib;
    using DBReporter;
    using global::MelneRio.Enums;

    public sealed class rs_DeleteAllValuesForReportParameter : PRBase
    {
        public rs_DeleteAllValuesForReportParameter() : base("reporter.rs_DeleteAllValuesForReportParameter")
        {
			AddParameter("@ReportParameterID", ParameterDirection.Input, "ReportParameterID", DbType.Int32, 10, 0, 0);
        }
        
		public rs_DeleteAllValuesForReportParameter(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}
		public rs_DeleteAllValuesForReportParameter(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// Chains through the connection constructor and then sets the ID; this overload attaches
		/// no transaction.
		/// </summary>
		public rs_DeleteAllValuesForReportParameter(SqlConnection connection, Int32 _reportParameterID) : this(connection)
		{
			ReportParameterID = _reportParameterID;
		}
		
		
		public Int32 ReportParameterID
        {
            set { SetValue("@ReportParameterID", (object)value); }
		}


	}
}
