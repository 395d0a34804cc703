/*
 * Fills the fifteen input parameters of the reporter.AddDefaultCollectionJob routine. The
 * parameters describe a collection source: server address, credentials, port, SSL, proxy settings
 * and a few byte-coded kinds. Every constructor first chains to the parameterless one, so all
 * parameters are registered before a connection is set or any value is written. No parameter is
 * InputOutput, so nothing can be read back through this class.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
	/// <summary>
	/// Performs "AddDefaultCollectionJob" function
	/// </summary>
	public sealed class AddDefaultCollectionJob: PRBase
	{
		public AddDefaultCollectionJob():base("reporter.AddDefaultCollectionJob")
		{
			// For string parameters only the last numeric argument is set. It is the text length,
			// so Server allows 255 while ApiVersion and Login allow 50.
			AddParameter("@Server", ParameterDirection.Input, "Server", DbType.String, 0, 0, 255);
			AddParameter("@IsVirtualCenter", ParameterDirection.Input, "IsVirtualCenter", DbType.Boolean, 0, 0, 0);
			AddParameter("@ApiVersion", ParameterDirection.Input, "ApiVersion", DbType.String, 0, 0, 50);
			AddParameter("@Login", ParameterDirection.Input, "Login", DbType.String, 0, 0, 50);
			AddParameter("@Password", ParameterDirection.Input, "Password", DbType.String, 0, 0, 2048);
			// For Int32 parameters the first numeric argument is 10, the digit count of the
			// largest int (2147483647).
			AddParameter("@Port", ParameterDirection.Input, "Port", DbType.Int32, 10, 0, 0);
			AddParameter("@UseSSL", ParameterDirection.Input, "UseSSL", DbType.Boolean, 0, 0, 0);
			AddParameter("@ProxyAddress", ParameterDirection.Input, "ProxyAddress", DbType.String, 0, 0, 255);
			AddParameter("@ProxyPort", ParameterDirection.Input, "ProxyPort", DbType.Int32, 10, 0, 0);
			AddParameter("@ProxyLogin", ParameterDirection.Input, "ProxyLogin", DbType.String, 0, 0, 50);
			AddParameter("@ProxyPassword", ParameterDirection.Input, "ProxyPassword", DbType.String, 0, 0, 2048);
			// Byte parameters carry 3, the digit count of 255, so ProxyType, Infrastructure and
			// RootType can only hold 0 to 255.
			AddParameter("@ProxyType", ParameterDirection.Input, "ProxyType", DbType.Byte, 3, 0, 0);
			AddParameter("@Infrastructure", ParameterDirection.Input, "Infrastructure", DbType.Byte, 3, 0, 0);
			AddParameter("@RootType", ParameterDirection.Input, "RootType", DbType.Byte, 3, 0, 0);
			AddParameter("@InstanceUuid", ParameterDirection.Input, "InstanceUuid", DbType.String, 0, 0, 38);
		}

		public AddDefaultCollectionJob(SqlConnection connection):this()
		{
			SetConnection(connection);
		}

		/// <summary>
		/// Use this overload when the call must join an open transaction. It sets no values, so the
		/// caller assigns each property afterward. The all-values constructor takes no transaction.
		/// </summary>
		public AddDefaultCollectionJob(SqlConnection connection, SqlTransaction transction):this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// Chains through this(connection) and from there to this(), so registration and
		/// SetConnection both run before these assignments. Many neighbouring arguments share a
		/// type (string, int, bool, byte), so swapped arguments still compile and go to the wrong
		/// parameter.
		/// </summary>
		public AddDefaultCollectionJob(
			SqlConnection connection, 
			string _server, 
			bool _isVirtualCenter, 
			string _apiVersion, 
			string _login, 
			string _password, 
			int _port, 
			bool _useSSL, 
			string _proxyAddress, 
			int _proxyPort, 
			string _proxyLogin, 
			string _proxyPassword, 
			byte _proxyType, 
			byte _infrastructure, 
			byte _rootType, 
			string _instanceUuid
			):this(connection)
		{
			this.Server = _server;
			this.IsVirtualCenter = _isVirtualCenter;
			this.ApiVersion = _apiVersion;
			this.Login = _login;
			this.Password = _password;
			this.Port = _port;
			this.UseSSL = _useSSL;
			this.ProxyAddress = _proxyAddress;
			this.ProxyPort = _proxyPort;
			this.ProxyLogin = _proxyLogin;
			this.ProxyPassword = _proxyPassword;
			this.ProxyType = _proxyType;
			this.Infrastructure = _infrastructure;
			this.RootType = _rootType;
			this.InstanceUuid = _instanceUuid;
		}

		#region Properties
		/// <summary>
		/// Every property here is write-only. Each setter forwards straight to SetValue under the
		/// same "@" name used when the parameter was registered, so a rename must change both
		/// places.
		/// </summary>
		public string Server
		{
			set
			{
				SetValue("@Server", value);
			}
		}

		public bool IsVirtualCenter
		{
			set
			{
				SetValue("@IsVirtualCenter", value);
			}
		}

		public string ApiVersion
		{
			set
			{
				SetValue("@ApiVersion", value);
			}
		}

		public string Login
		{
			set
			{
				SetValue("@Login", value);
			}
		}

		public string Password
		{
			set
			{
				SetValue("@Password", value);
			}
		}

		public int Port
		{
			set
			{
				SetValue("@Port", value);
			}
		}

		public bool UseSSL
		{
			set
			{
				SetValue("@UseSSL", value);
			}
		}

		public string ProxyAddress
		{
			set
			{
				SetValue("@ProxyAddress", value);
			}
		}

		public int ProxyPort
		{
			set
			{
				SetValue("@ProxyPort", value);
			}
		}

		public string ProxyLogin
		{
			set
			{
				SetValue("@ProxyLogin", value);
			}
		}

		public string ProxyPassword
		{
			set
			{
				SetValue("@ProxyPassword", value);
			}
		}

		public byte ProxyType
		{
			set
			{
				SetValue("@ProxyType", value);
			}
		}

		public byte Infrastructure
		{
			set
			{
				SetValue("@Infrastructure", value);
			}
		}

		public byte RootType
		{
			set
			{
				SetValue("@RootType", value);
			}
		}

		public string InstanceUuid
		{
			set
			{
				SetValue("@InstanceUuid", value);
			}
		}

		#endregion
	}
}
