/*
 * Wrapper for reporting.ObjectEntityMetricsRollUp with one input, @StageGranularity, set through a
 * write-only property once the parameterless constructor has registered it.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.Reporting {
	public sealed class ObjectEntityMetricsRollUp: PRBase {
		public ObjectEntityMetricsRollUp(): base("reporting.ObjectEntityMetricsRollUp") {
			// Declared as AnsiString rather than String, with 25 as the last number, unlike the
			// String parameters in the common wrappers.
			AddParameter("@StageGranularity", System.Data.ParameterDirection.Input, "StageGranularity", System.Data.DbType.AnsiString, 0, 0, 25);
		}
		public ObjectEntityMetricsRollUp(SqlConnection connection): this() {
			SetConnection(connection);
		}
		public ObjectEntityMetricsRollUp(SqlConnection connection, SqlTransaction transction): this() {
			SetConnection(connection);
			SetTransaction(transction);
		}
		public ObjectEntityMetricsRollUp(SqlConnection connection, string _stageGranularity): this(connection) {
			StageGranularity = _stageGranularity;
		}
		public string StageGranularity {
			set { SetValue("@StageGranularity", value); }
		}
	}
}
