/*
 * Wraps reporter.rs_DeleteReportParameterValue with two Int32 inputs, a report ID and a report
 * parameter ID. Both are registered by the parameterless constructor, which every other
 * constructor chains to before attaching a connection, transaction or values.
 */
namespace DBReporter.DataAdapters
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    using DataSetLib;
    using DBReporter;
    using global::MelneRio.Enums;

    public sealed class rs_DeleteReportParameterValue : PRBase
    {
        public rs_DeleteReportParameterValue() : base("reporter.rs_DeleteReportParameterValue")
        {
			AddParameter("@ReportID", ParameterDirection.Input, "ReportID", DbType.Int32, 10, 0, 0);
			AddParameter("@ReportParameterID", ParameterDirection.Input, "ReportParameterID", DbType.Int32, 10, 0, 0);
        }
        
		public rs_DeleteReportParameterValue(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}
		public rs_DeleteReportParameterValue(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// Both arguments are Int32, so swapping _reportID and _reportParameterID still compiles;
		/// each setter sends its value to the parameter with the matching name.
		/// </summary>
		public rs_DeleteReportParameterValue(SqlConnection connection, Int32 _reportID, Int32 _reportParameterID) : this(connection)
		{
			ReportID = _reportID;
			ReportParameterID = _reportParameterID;
		}
		
		
		public Int32 ReportID
        {
            set { SetValue("@ReportID", (object)value); }
		}
		
		public Int32 ReportParameterID
        {
            set { SetValue("@ReportParameterID", (object)value); }
		}


	}
}
