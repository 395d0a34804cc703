/*
 * Builds the parameter set for common.AddDefaultCollectionJob. The parameterless constructor
 * registers nine input parameters. The connection and transaction constructors chain to it and
 * then attach the SqlConnection and, when given, the SqlTransaction. The full constructor chains
 * to the connection constructor before assigning every value. Each property is write-only and
 * forwards to SetValue under the matching @-name, so a value can only be set after its parameter
 * has been registered.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.Common {
	public sealed class AddDefaultCollectionJob: PRBase {
		public AddDefaultCollectionJob(): base("common.AddDefaultCollectionJob") {
			// Each AddParameter call passes the @-name, the direction, a source column equal to
			// the name without the @, a DbType and three numbers. String parameters carry a
			// nonzero last number (255, 50 or 2048), Int32 parameters carry 10 in the first slot,
			// and the Byte carries 3 there.
			AddParameter("@Server", System.Data.ParameterDirection.Input, "Server", System.Data.DbType.String, 0, 0, 255);
			AddParameter("@IsVirtualCenter", System.Data.ParameterDirection.Input, "IsVirtualCenter", System.Data.DbType.Boolean, 0, 0, 0);
			AddParameter("@ApiVersion", System.Data.ParameterDirection.Input, "ApiVersion", System.Data.DbType.String, 0, 0, 50);
			AddParameter("@Login", System.Data.ParameterDirection.Input, "Login", System.Data.DbType.String, 0, 0, 50);
			AddParameter("@Password", System.Data.ParameterDirection.Input, "Password", System.Data.DbType.String, 0, 0, 2048);
			AddParameter("@Port", System.Data.ParameterDirection.Input, "Port", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@UseSSL", System.Data.ParameterDirection.Input, "UseSSL", System.Data.DbType.Boolean, 0, 0, 0);
            AddParameter("@Infrastructure", System.Data.ParameterDirection.Input, "Infrastructure", System.Data.DbType.Byte, 3, 0, 0);
            AddParameter("@HyperVRootType", System.Data.ParameterDirection.Input, "HyperVRootType", System.Data.DbType.Int32, 10, 0, 0);
        }
		public AddDefaultCollectionJob(SqlConnection connection): this() {
			SetConnection(connection);
		}
		public AddDefaultCollectionJob(SqlConnection connection, SqlTransaction transction): this() {
			SetConnection(connection);
			SetTransaction(transction);
		}
		/// <summary>
		/// No overload takes both the values and a transaction; to run inside a SqlTransaction, use
		/// the transaction constructor and set the properties afterwards.
		/// </summary>
		public AddDefaultCollectionJob(SqlConnection connection, string _server, bool _isVirtualCenter, string _apiVersion, string _login, string _password, int _port, bool _useSSL, byte _infrastructure, int _hyperVRootType): this(connection) {
			Server = _server;
			IsVirtualCenter = _isVirtualCenter;
			ApiVersion = _apiVersion;
			Login = _login;
			Password = _password;
			Port = _port;
			UseSSL = _useSSL;
            Infrastructure = _infrastructure;
            HyperVRootType = _hyperVRootType;
		}
		public string Server {
			set { SetValue("@Server", value); }
		}
		public bool IsVirtualCenter {
			set { SetValue("@IsVirtualCenter", value); }
		}
		public string ApiVersion {
			set { SetValue("@ApiVersion", value); }
		}
		public string Login {
			set { SetValue("@Login", value); }
		}
		public string Password {
			set { SetValue("@Password", value); }
		}
		public int Port {
			set { SetValue("@Port", value); }
		}
		public bool UseSSL {
			set { SetValue("@UseSSL", value); }
		}
        public byte Infrastructure
        {
            set { SetValue("@Infrastructure", value); }
        }
        public int HyperVRootType
        {
            set { SetValue("@HyperVRootType", value); }
        }
	}
}
