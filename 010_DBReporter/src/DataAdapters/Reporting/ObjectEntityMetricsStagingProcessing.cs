/*
 * Wrapper for reporting.ObjectEntityMetricsStagingProcessing with inputs @BatchSize and
 * @KeepProcessed and two InputOutput counters, @ProcessedRows and @RestOfRows. The counters have
 * getters that read back through GetValue, so a caller can inspect them after execution, while the
 * inputs are write-only.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.Reporting {
	public sealed class ObjectEntityMetricsStagingProcessing: PRBase {
		public ObjectEntityMetricsStagingProcessing(): base("reporting.ObjectEntityMetricsStagingProcessing") {
			AddParameter("@BatchSize", System.Data.ParameterDirection.Input, "BatchSize", System.Data.DbType.Int32, 10, 0, 0);
			// Both counters are InputOutput, so the value-setting constructor has to supply
			// starting values for them even though their results are read afterwards.
			AddParameter("@ProcessedRows", System.Data.ParameterDirection.InputOutput, "ProcessedRows", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@RestOfRows", System.Data.ParameterDirection.InputOutput, "RestOfRows", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@KeepProcessed", System.Data.ParameterDirection.Input, "KeepProcessed", System.Data.DbType.Boolean, 0, 0, 0);
		}
		public ObjectEntityMetricsStagingProcessing(SqlConnection connection): this() {
			SetConnection(connection);
		}
		public ObjectEntityMetricsStagingProcessing(SqlConnection connection, SqlTransaction transction): this() {
			SetConnection(connection);
			SetTransaction(transction);
		}
		/// <summary>
		/// Sets the four values in the order they were registered, after the connection constructor
		/// has created every parameter.
		/// </summary>
		public ObjectEntityMetricsStagingProcessing(SqlConnection connection, int _batchSize, int _processedRows, int _restOfRows, bool _keepProcessed): this(connection) {
			BatchSize = _batchSize;
			ProcessedRows = _processedRows;
			RestOfRows = _restOfRows;
			KeepProcessed = _keepProcessed;
		}
		public int BatchSize {
			set { SetValue("@BatchSize", value); }
		}
		public int ProcessedRows {
			// Unboxing to int requires GetValue to return a boxed int; null or DBNull.Value throws
			// here.
			get { return (int)GetValue("@ProcessedRows"); }
			set { SetValue("@ProcessedRows", value); }
		}
		public int RestOfRows {
			get { return (int)GetValue("@RestOfRows"); }
			set { SetValue("@RestOfRows", value); }
		}
		public bool KeepProcessed {
			set { SetValue("@KeepProcessed", value); }
		}
	}
}
