/*
 * Wrapper for reporting.ObjectEntityPropertyRelationsStagingProcessing. Its parameters match the
 * metrics staging wrapper except that the batch input is @BatchesPerCall instead of @BatchSize.
 * @ProcessedRows and @RestOfRows are InputOutput and readable through GetValue, while
 * @BatchesPerCall and @KeepProcessed are write-only inputs.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.Reporting {
	public sealed class ObjectEntityPropertyRelationsStagingProcessing: PRBase {
		public ObjectEntityPropertyRelationsStagingProcessing(): base("reporting.ObjectEntityPropertyRelationsStagingProcessing") {
			AddParameter("@BatchesPerCall", System.Data.ParameterDirection.Input, "BatchesPerCall", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@ProcessedRows", System.Data.ParameterDirection.InputOutput, "ProcessedRows", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@RestOfRows", System.Data.ParameterDirection.InputOutput, "RestOfRows", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@KeepProcessed", System.Data.ParameterDirection.Input, "KeepProcessed", System.Data.DbType.Boolean, 0, 0, 0);
		}
		public ObjectEntityPropertyRelationsStagingProcessing(SqlConnection connection): this() {
			SetConnection(connection);
		}
		public ObjectEntityPropertyRelationsStagingProcessing(SqlConnection connection, SqlTransaction transction): this() {
			SetConnection(connection);
			SetTransaction(transction);
		}
		/// <summary>
		/// Chains to the connection constructor first so all four parameters are registered before
		/// the setters call SetValue; no overload combines values with a transaction.
		/// </summary>
		public ObjectEntityPropertyRelationsStagingProcessing(SqlConnection connection, int _batchesPerCall, int _processedRows, int _restOfRows, bool _keepProcessed): this(connection) {
			BatchesPerCall = _batchesPerCall;
			ProcessedRows = _processedRows;
			RestOfRows = _restOfRows;
			KeepProcessed = _keepProcessed;
		}
		public int BatchesPerCall {
			set { SetValue("@BatchesPerCall", value); }
		}
		public int ProcessedRows {
			// The int cast assumes a boxed int from GetValue; a null or DBNull.Value there throws.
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
