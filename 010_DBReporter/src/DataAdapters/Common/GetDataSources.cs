/*
 * Wrapper for common.GetDataSources with a single input, @Name, a String with 512 as its last
 * number, set through the write-only Name property.
 */
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.Common {
	public sealed class GetDataSources: PRBase {
		public GetDataSources(): base("common.GetDataSources") {
			AddParameter("@Name", System.Data.ParameterDirection.Input, "Name", System.Data.DbType.String, 0, 0, 512);
		}
		public GetDataSources(SqlConnection connection): this() {
			SetConnection(connection);
		}
		public GetDataSources(SqlConnection connection, SqlTransaction transction): this() {
			SetConnection(connection);
			SetTransaction(transction);
		}
		public GetDataSources(SqlConnection connection, string _name): this(connection) {
			Name = _name;
		}
		public string Name {
			set { SetValue("@Name", value); }
		}
	}
}
