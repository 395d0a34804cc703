/*
 * Wrapper for the summary reporting routine named in its base call. Its eight inputs, their types
 * and their trailing numbers match the protected-VMs wrapper exactly, so the two differ only in
 * the target name. Every property is a write-only setter over SetValue.
 */
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.Reporting {
	public sealed class rsrp_Backup_Nutanix_ProtectedVMs_Summary: PRBase {
		public rsrp_Backup_Nutanix_ProtectedVMs_Summary(): base("reporting.rsrp_Backup_Nutanix_ProtectedVMs_Summary") {
			AddParameter("@RootIDsXml", System.Data.ParameterDirection.Input, "RootIDsXml", System.Data.DbType.Xml, 0, 0, -1);
			AddParameter("@Interval", System.Data.ParameterDirection.Input, "Interval", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@IntervalPeriod", System.Data.ParameterDirection.Input, "IntervalPeriod", System.Data.DbType.String, 0, 0, 20);
			// @ExcludeMask is String and @JobList is AnsiString; both pass -1 as the last number,
			// so the two text parameters differ only in DbType.
			AddParameter("@ExcludeMask", System.Data.ParameterDirection.Input, "ExcludeMask", System.Data.DbType.String, 0, 0, -1);
			AddParameter("@JobList", System.Data.ParameterDirection.Input, "JobList", System.Data.DbType.AnsiString, 0, 0, -1);
			AddParameter("@SID", System.Data.ParameterDirection.Input, "SID", System.Data.DbType.String, 0, 0, 184);
			AddParameter("@UseSingleTransaction", System.Data.ParameterDirection.Input, "UseSingleTransaction", System.Data.DbType.Boolean, 0, 0, 0);
			AddParameter("@TimeZone", System.Data.ParameterDirection.Input, "TimeZone", System.Data.DbType.Int32, 10, 0, 0);
		}
		public rsrp_Backup_Nutanix_ProtectedVMs_Summary(SqlConnection connection): this() {
			SetConnection(connection);
		}
		/// <summary>
		/// The transaction constructor calls no setter, so values must be assigned through the
		/// properties afterwards.
		/// </summary>
		public rsrp_Backup_Nutanix_ProtectedVMs_Summary(SqlConnection connection, SqlTransaction transction): this() {
			SetConnection(connection);
			SetTransaction(transction);
		}
		/// <summary>
		/// Assigns the eight values in registration order after the connection constructor has
		/// added the parameters.
		/// </summary>
		public rsrp_Backup_Nutanix_ProtectedVMs_Summary(SqlConnection connection, string _rootIDsXml, int _interval, string _intervalPeriod, string _excludeMask, string _jobList, string _sid, bool _useSingleTransaction, int _timeZone): this(connection) {
			RootIDsXml = _rootIDsXml;
			Interval = _interval;
			IntervalPeriod = _intervalPeriod;
			ExcludeMask = _excludeMask;
			JobList = _jobList;
			SID = _sid;
			UseSingleTransaction = _useSingleTransaction;
			TimeZone = _timeZone;
		}
		public string RootIDsXml {
			set { SetValue("@RootIDsXml", value); }
		}
		public int Interval {
			set { SetValue("@Interval", value); }
		}
		public string IntervalPeriod {
			set { SetValue("@IntervalPeriod", value); }
		}
		public string ExcludeMask {
			set { SetValue("@ExcludeMask", value); }
		}
		public string JobList {
			set { SetValue("@JobList", value); }
		}
		public string SID {
			set { SetValue("@SID", value); }
		}
		public bool UseSingleTransaction {
			set { SetValue("@UseSingleTransaction", value); }
		}
		public int TimeZone {
			set { SetValue("@TimeZone", value); }
		}
	}
}
