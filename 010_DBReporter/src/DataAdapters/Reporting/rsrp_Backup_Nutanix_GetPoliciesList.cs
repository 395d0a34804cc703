/*
 * Wrapper around the reporting policies-list routine named in its base call, with three write-only
 * inputs: an Xml @RootIDsXml, a String @SID and an Int32 @TimeZone.
 */
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.Reporting {
	public sealed class rsrp_Backup_Nutanix_GetPoliciesList: PRBase {
		public rsrp_Backup_Nutanix_GetPoliciesList(): base("reporting.rsrp_Backup_Nutanix_GetPoliciesList") {
			// @RootIDsXml is typed DbType.Xml yet set from a string, and it passes -1 as its last
			// number where the String parameter @SID passes 184.
			AddParameter("@RootIDsXml", System.Data.ParameterDirection.Input, "RootIDsXml", System.Data.DbType.Xml, 0, 0, -1);
			AddParameter("@SID", System.Data.ParameterDirection.Input, "SID", System.Data.DbType.String, 0, 0, 184);
			AddParameter("@TimeZone", System.Data.ParameterDirection.Input, "TimeZone", System.Data.DbType.Int32, 10, 0, 0);
		}
		public rsrp_Backup_Nutanix_GetPoliciesList(SqlConnection connection): this() {
			SetConnection(connection);
		}
		public rsrp_Backup_Nutanix_GetPoliciesList(SqlConnection connection, SqlTransaction transction): this() {
			SetConnection(connection);
			SetTransaction(transction);
		}
		/// <summary>
		/// Assigns the three values after the connection constructor has registered them.
		/// </summary>
		public rsrp_Backup_Nutanix_GetPoliciesList(SqlConnection connection, string _rootIDsXml, string _sid, int _timeZone): this(connection) {
			RootIDsXml = _rootIDsXml;
			SID = _sid;
			TimeZone = _timeZone;
		}
		public string RootIDsXml {
			set { SetValue("@RootIDsXml", value); }
		}
		public string SID {
			set { SetValue("@SID", value); }
		}
		public int TimeZone {
			set { SetValue("@TimeZone", value); }
		}
	}
}
