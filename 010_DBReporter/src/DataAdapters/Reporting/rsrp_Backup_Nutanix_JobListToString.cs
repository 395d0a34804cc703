/*
 * Wrapper with one write-only input, @JobList, passed to the reporting routine named in its base
 * call.
 */
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.Reporting {
	public sealed class rsrp_Backup_Nutanix_JobListToString: PRBase {
		public rsrp_Backup_Nutanix_JobListToString(): base("reporting.rsrp_Backup_Nutanix_JobListToString") {
			// @JobList here is AnsiString with 2000 as its last number, whereas the protected-VMs
			// wrappers declare @JobList with -1.
			AddParameter("@JobList", System.Data.ParameterDirection.Input, "JobList", System.Data.DbType.AnsiString, 0, 0, 2000);
		}
		public rsrp_Backup_Nutanix_JobListToString(SqlConnection connection): this() {
			SetConnection(connection);
		}
		public rsrp_Backup_Nutanix_JobListToString(SqlConnection connection, SqlTransaction transction): this() {
			SetConnection(connection);
			SetTransaction(transction);
		}
		public rsrp_Backup_Nutanix_JobListToString(SqlConnection connection, string _jobList): this(connection) {
			JobList = _jobList;
		}
		public string JobList {
			set { SetValue("@JobList", value); }
		}
	}
}
