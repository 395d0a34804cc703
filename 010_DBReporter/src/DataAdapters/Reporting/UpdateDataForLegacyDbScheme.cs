/*
 * Wrapper for reporting.UpdateDataForLegacyDbScheme taking a DateTime @StartDate and a Boolean
 * @CreateNewSessions, both write-only inputs with no values read back.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.Reporting {
	public sealed class UpdateDataForLegacyDbScheme: PRBase {
		public UpdateDataForLegacyDbScheme(): base("reporting.UpdateDataForLegacyDbScheme") {
			// The DateTime and Boolean parameters pass zeros for all three trailing numbers, as
			// the Boolean parameters in the other wrappers do.
			AddParameter("@StartDate", System.Data.ParameterDirection.Input, "StartDate", System.Data.DbType.DateTime, 0, 0, 0);
			AddParameter("@CreateNewSessions", System.Data.ParameterDirection.Input, "CreateNewSessions", System.Data.DbType.Boolean, 0, 0, 0);
		}
		public UpdateDataForLegacyDbScheme(SqlConnection connection): this() {
			SetConnection(connection);
		}
		public UpdateDataForLegacyDbScheme(SqlConnection connection, SqlTransaction transction): this() {
			SetConnection(connection);
			SetTransaction(transction);
		}
		/// <summary>
		/// Unlike the other wrappers, this constructor's parameter names carry no leading
		/// underscore; it still chains to the connection constructor before setting values.
		/// </summary>
		public UpdateDataForLegacyDbScheme(SqlConnection connection, System.DateTime startDate, bool createNewSessions): this(connection) {
			StartDate = startDate;
			CreateNewSessions = createNewSessions;
		}
		public System.DateTime StartDate {
			set { SetValue("@StartDate", value); }
		}
		public bool CreateNewSessions {
			set { SetValue("@CreateNewSessions", value); }
		}
	}
}
