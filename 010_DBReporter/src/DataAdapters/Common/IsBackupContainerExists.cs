/*
 * Wrapper for common.IsBackupContainerExists with inputs @Server and @Type and an InputOutput
 * @Result. Server and Type are write-only, while Result can also be read back through GetValue
 * after the call.
 */
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.Common {
	public sealed class IsBackupContainerExists: PRBase {
		public IsBackupContainerExists(): base("common.IsBackupContainerExists") {
			AddParameter("@Server", System.Data.ParameterDirection.Input, "Server", System.Data.DbType.String, 0, 0, 255);
			AddParameter("@Type", System.Data.ParameterDirection.Input, "Type", System.Data.DbType.Int32, 10, 0, 0);
			// Because @Result is InputOutput, the value-setting constructor also has to send an
			// initial bool for it.
			AddParameter("@Result", System.Data.ParameterDirection.InputOutput, "Result", System.Data.DbType.Boolean, 0, 0, 0);
		}
		public IsBackupContainerExists(SqlConnection connection): this() {
			SetConnection(connection);
		}
		public IsBackupContainerExists(SqlConnection connection, SqlTransaction transction): this() {
			SetConnection(connection);
			SetTransaction(transction);
		}
		public IsBackupContainerExists(SqlConnection connection, string _server, int _type, bool _result): this(connection) {
			Server = _server;
			Type = _type;
			Result = _result;
		}
		public string Server {
			set { SetValue("@Server", value); }
		}
		public int Type {
			set { SetValue("@Type", value); }
		}
		public bool Result {
			// The unboxing cast needs GetValue to return a boxed bool; null or DBNull.Value throws
			// here.
			get { return (bool)GetValue("@Result"); }
			set { SetValue("@Result", value); }
		}
	}
}
