/*
 * Wrapper whose only parameter is the InputOutput Boolean @Result, which is both set and read back
 * through the Result property.
 */
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.Common {
	public sealed class IsContainersExistsInAllMelneRio: PRBase {
		public IsContainersExistsInAllMelneRio(): base("common.IsContainersExistsInAllMelneRio") {
			AddParameter("@Result", System.Data.ParameterDirection.InputOutput, "Result", System.Data.DbType.Boolean, 0, 0, 0);
		}
		public IsContainersExistsInAllMelneRio(SqlConnection connection): this() {
			SetConnection(connection);
		}
		public IsContainersExistsInAllMelneRio(SqlConnection connection, SqlTransaction transction): this() {
			SetConnection(connection);
			SetTransaction(transction);
		}
		public IsContainersExistsInAllMelneRio(SqlConnection connection, bool _result): this(connection) {
			Result = _result;
		}
		public bool Result {
			// Casting to bool requires a boxed bool from GetValue; a null or DBNull.Value result
			// throws, so read it only after the parameter holds a value.
			get { return (bool)GetValue("@Result"); }
			set { SetValue("@Result", value); }
		}
	}
}
