/*
 * Binds one Int32 input parameter, @nodeID, to reporter.rs_GetReportHistory. The constructors
 * chain so the parameter is registered before a connection, transaction or value is applied, and
 * the write-only nodeID property forwards to SetValue.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Data;


namespace DBReporter.DataAdapters {


	public sealed class rs_GetReportHistory : PRBase {


		public rs_GetReportHistory() : base("reporter.rs_GetReportHistory") {
			
			AddParameter("@nodeID", ParameterDirection.Input, "nodeID", System.Data.DbType.Int32, 10, 0, 0);
		}


		public rs_GetReportHistory( SqlConnection connection ) : this() {
			SetConnection(connection);
		}

		public rs_GetReportHistory( SqlConnection connection, SqlTransaction transction ) : this() {
			SetConnection(connection);
			SetTransaction(transction);
		}

		public rs_GetReportHistory( SqlConnection connection, int _nodeID ) : this(connection) {
			this.nodeID = _nodeID;
		}



		
		public int	nodeID {
			set {
			    SetValue("@nodeID" , value );
			}
		}
	}
}
