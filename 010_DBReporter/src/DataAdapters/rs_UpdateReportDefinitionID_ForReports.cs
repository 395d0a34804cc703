/*
 * Passes an old and a new report-definition id, both Int32, to
 * reporter.rs_UpdateReportDefinitionID_ForReports. Registration happens in the parameterless
 * constructor that every other constructor calls first, and the two write-only properties then
 * forward their values to SetValue.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Data;


namespace DBReporter.DataAdapters {


	public sealed class rs_UpdateReportDefinitionID_ForReports : PRBase {


		public rs_UpdateReportDefinitionID_ForReports() : base("reporter.rs_UpdateReportDefinitionID_ForReports") {
			
			AddParameter("@OldReportDefinitionID", ParameterDirection.Input, "OldReportDefinitionID", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@NewReportDefinitionID", ParameterDirection.Input, "NewReportDefinitionID", System.Data.DbType.Int32, 10, 0, 0);
		}


		public rs_UpdateReportDefinitionID_ForReports( SqlConnection connection ) : this() {
			SetConnection(connection);
		}

		public rs_UpdateReportDefinitionID_ForReports( SqlConnection connection, SqlTransaction transction ) : this() {
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// Sets the old id before the new one. Both are ints, so this overload never passes a null
		/// id, and swapping the two arguments would still compile.
		/// </summary>
		public rs_UpdateReportDefinitionID_ForReports( SqlConnection connection, int _oldReportDefinitionID, int _newReportDefinitionID ) : this(connection) {
			this.OldReportDefinitionID = _oldReportDefinitionID;
			this.NewReportDefinitionID = _newReportDefinitionID;
		}



		
		public int	OldReportDefinitionID {
			set {
			    SetValue("@OldReportDefinitionID" , value );
			}
		}
		public int	NewReportDefinitionID {
			set {
			    SetValue("@NewReportDefinitionID" , value );
			}
		}
	}
}
