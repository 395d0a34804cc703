/*
 * Wrapper for reporting.ObjectEntityPropertyStagingProcessing with five parameters:
 * @BatchesPerCall, @KeepProcessed and @FillLegacySchema as inputs, and the InputOutput counters
 * @ProcessedRows and @RestOfRows. It mirrors the relations staging wrapper plus @FillLegacySchema,
 * and only the two counters have getters, which read through GetValue.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.Reporting {
	public sealed class ObjectEntityPropertyStagingProcessing: PRBase {
		public ObjectEntityPropertyStagingProcessing(): base("reporting.ObjectEntityPropertyStagingProcessing") {
			AddParameter("@BatchesPerCall", System.Data.ParameterDirection.Input, "BatchesPerCall", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@ProcessedRows", System.Data.ParameterDirection.InputOutput, "ProcessedRows", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@RestOfRows", System.Data.ParameterDirection.InputOutput, "RestOfRows", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@KeepProcessed", System.Data.ParameterDirection.Input, "KeepProcessed", System.Data.DbType.Boolean, 0, 0, 0);
			AddParameter("@FillLegacySchema", System.Data.ParameterDirection.Input, "FillLegacySchema", System.Data.DbType.Boolean, 0, 0, 0);
		}
		public ObjectEntityPropertyStagingProcessing(SqlConnection connection): this() {
			SetConnection(connection);
		}
		public ObjectEntityPropertyStagingProcessing(SqlConnection connection, SqlTransaction transction): this() {
			SetConnection(connection);
			SetTransaction(transction);
		}
		/// <summary>
		/// The five values are assigned in registration order after chaining to the connection
		/// constructor, which has already created every parameter; FillLegacySchema comes last.
		/// </summary>
		public ObjectEntityPropertyStagingProcessing(SqlConnection connection, int _batchesPerCall, int _processedRows, int _restOfRows, bool _keepProcessed, bool _fillLegacySchema): this(connection) {
			BatchesPerCall = _batchesPerCall;
			ProcessedRows = _processedRows;
			RestOfRows = _restOfRows;
			KeepProcessed = _keepProcessed;
			FillLegacySchema = _fillLegacySchema;
		}
		/// <summary>
		/// BatchesPerCall is write-only, so callers cannot read back what they sent.
		/// </summary>
		public int BatchesPerCall {
			set { SetValue("@BatchesPerCall", value); }
		}
		public int ProcessedRows {
			// Unboxing needs a boxed int from GetValue; null or DBNull.Value throws.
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
		public bool FillLegacySchema {
			set { SetValue("@FillLegacySchema", value); }
		}
	}
}
