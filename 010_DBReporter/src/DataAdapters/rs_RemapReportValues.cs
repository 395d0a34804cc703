/*
 * Passes an old and a new Int32 parameter id to reporter.rs_RemapReportValues. Registration
 * happens in the parameterless constructor, which every other constructor reaches first; the two
 * write-only properties then forward their values to SetValue.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Data;


namespace DBReporter.DataAdapters {


	public sealed class rs_RemapReportValues : PRBase {


		public rs_RemapReportValues() : base("reporter.rs_RemapReportValues") {
			
			AddParameter("@OldParamID", ParameterDirection.Input, "OldParamID", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@NewParamID", ParameterDirection.Input, "NewParamID", System.Data.DbType.Int32, 10, 0, 0);
		}


		public rs_RemapReportValues( SqlConnection connection ) : this() {
			SetConnection(connection);
		}

		public rs_RemapReportValues( SqlConnection connection, SqlTransaction transction ) : this() {
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// Sets OldParamID before NewParamID. Both are ints, so neither can be passed as null
		/// through this overload.
		/// </summary>
		public rs_RemapReportValues( SqlConnection connection, int _oldParamID, int _newParamID ) : this(connection) {
			this.OldParamID = _oldParamID;
			this.NewParamID = _newParamID;
		}



		
		public int	OldParamID {
			set {
			    SetValue("@OldParamID" , value );
			}
		}
		public int	NewParamID {
			set {
			    SetValue("@NewParamID" , value );
			}
		}
	}
}
