/*
 * Binds a single Int32 input, @ReportID, to reporter.rs_GetReportParameterValues. The
 * parameterless constructor registers it, the other constructors chain to it, and the write-only
 * ReportID property passes its value to SetValue under the same name.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Data;


namespace DBReporter.DataAdapters {


	public sealed class rs_GetReportParameterValues : PRBase {


		public rs_GetReportParameterValues() : base("reporter.rs_GetReportParameterValues") {
			
			AddParameter("@ReportID", ParameterDirection.Input, "ReportID", System.Data.DbType.Int32, 10, 0, 0);
		}


		public rs_GetReportParameterValues( SqlConnection connection ) : this() {
			SetConnection(connection);
		}

		public rs_GetReportParameterValues( SqlConnection connection, SqlTransaction transction ) : this() {
			SetConnection(connection);
			SetTransaction(transction);
		}

		public rs_GetReportParameterValues( SqlConnection connection, int _reportID ) : this(connection) {
			this.ReportID = _reportID;
		}



		
		public int	ReportID {
			set {
			    SetValue("@ReportID" , value );
			}
		}
	}
}
