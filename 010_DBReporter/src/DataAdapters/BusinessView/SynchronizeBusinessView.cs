/*
 * Wraps businessview.SynchronizeBusinessView for PRBase with fourteen inputs covering a server,
 * its login, a proxy, and several flags and type codes. The parameterless constructor declares
 * them, and the other constructors chain to it. The long constructor passes each argument through
 * a write-only property to SetValue in declaration order.
 */
using System;
using System.Data;
using System.Data.Common;
using Cyleno.Reporter.DataSetLib;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView
{
	public sealed class SynchronizeBusinessView : PRBase
	{
		public SynchronizeBusinessView() : base("businessview.SynchronizeBusinessView")
		{		
			AddParameter("@Server", ParameterDirection.Input,"Server", DbType.String, 0, 0, 255);				
			AddParameter("@ApiVersion", ParameterDirection.Input,"ApiVersion", DbType.String, 0, 0, 50);				
			AddParameter("@Login", ParameterDirection.Input,"Login", DbType.String, 0, 0, 50);				
			// Password and ProxyPassword are declared with size 400, larger than the 50 used for
			// the two login names.
			AddParameter("@Password", ParameterDirection.Input,"Password", DbType.String, 0, 0, 400);				
			AddParameter("@Port", ParameterDirection.Input,"Port", DbType.Int32, 10, 0, 0);				
			AddParameter("@UseSSL", ParameterDirection.Input,"UseSSL", DbType.Boolean, 0, 0, 0);				
			AddParameter("@ProxyAddress", ParameterDirection.Input,"ProxyAddress", DbType.String, 0, 0, 255);				
			AddParameter("@ProxyPort", ParameterDirection.Input,"ProxyPort", DbType.Int32, 10, 0, 0);				
			AddParameter("@ProxyLogin", ParameterDirection.Input,"ProxyLogin", DbType.String, 0, 0, 50);				
			AddParameter("@ProxyPassword", ParameterDirection.Input,"ProxyPassword", DbType.String, 0, 0, 400);				
			// Byte parameters put 3 in the fifth slot, the number of digits in the largest byte
			// value 255. Int32 parameters likewise put 10, the digits of 2147483647.
			AddParameter("@ProxyType", ParameterDirection.Input,"ProxyType", DbType.Byte, 3, 0, 0);				
			AddParameter("@ToDelete", ParameterDirection.Input,"ToDelete", DbType.Boolean, 0, 0, 0);				
			AddParameter("@Infrastructure", ParameterDirection.Input,"Infrastructure", DbType.Byte, 3, 0, 0);				
			AddParameter("@HyperVRootType", ParameterDirection.Input,"HyperVRootType", DbType.Int32, 10, 0, 0);			
		}
		
		public SynchronizeBusinessView(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}

		public SynchronizeBusinessView(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}
		
		/// <summary>
		/// The byte arguments for proxy type and infrastructure must already be in the range 0 to
		/// 255; a caller holding a wider integer has to cast it before calling this constructor.
		/// </summary>
		public SynchronizeBusinessView(SqlConnection connection, string _server, string _apiVersion, string _login, string _password, int _port, bool _useSSL, string _proxyAddress, int _proxyPort, string _proxyLogin, string _proxyPassword, byte _proxyType, bool _toDelete, byte _infrastructure, int _hyperVRootType) : this(connection)
		{
			Server = _server;
			ApiVersion = _apiVersion;
			Login = _login;
			Password = _password;
			Port = _port;
			UseSSL = _useSSL;
			ProxyAddress = _proxyAddress;
			ProxyPort = _proxyPort;
			ProxyLogin = _proxyLogin;
			ProxyPassword = _proxyPassword;
			ProxyType = _proxyType;
			// ToDelete is set like any other flag; this class does not branch on it.
			ToDelete = _toDelete;
			Infrastructure = _infrastructure;
			HyperVRootType = _hyperVRootType;
		} 		

		public string Server
		{
			set { SetValue("@Server", value); }
		}

		public string ApiVersion
		{
			set { SetValue("@ApiVersion", value); }
		}

		public string Login
		{
			set { SetValue("@Login", value); }
		}

		/// <summary>
		/// The value goes to SetValue as a plain string; this class does not transform it.
		/// </summary>
		public string Password
		{
			set { SetValue("@Password", value); }
		}

		public int Port
		{
			set { SetValue("@Port", value); }
		}

		public bool UseSSL
		{
			set { SetValue("@UseSSL", value); }
		}

		public string ProxyAddress
		{
			set { SetValue("@ProxyAddress", value); }
		}

		public int ProxyPort
		{
			set { SetValue("@ProxyPort", value); }
		}

		public string ProxyLogin
		{
			set { SetValue("@ProxyLogin", value); }
		}

		public string ProxyPassword
		{
			set { SetValue("@ProxyPassword", value); }
		}

		/// <summary>
		/// Declared as byte to match the DbType.Byte parameter added in the constructor.
		/// </summary>
		public byte ProxyType
		{
			set { SetValue("@ProxyType", value); }
		}

		public bool ToDelete
		{
			set { SetValue("@ToDelete", value); }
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
