/*
 * Wraps the reporter.AddCollectionJobWithName stored procedure as sixteen input parameters held by
 * the PRBase base class. The parameterless constructor registers every parameter by name,
 * direction, source column and DbType. The other constructors first chain to it and then attach a
 * connection, a connection plus transaction, or a connection plus a value for every parameter.
 * Each property is write-only and passes its value to SetValue under the same name used at
 * registration, so a caller fills in values after construction.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;


namespace DBReporter.DataAdapters
{
	/// <summary>
	/// Represents the stored procedure [reporter.AddCollectionJobWithName].
	/// </summary>
    public sealed class AddCollectionJobWithName: PRBase
    {
		/// <summary>
		/// Initialises a new instance of the <see cref="AddCollectionJobWithName"> class. 
		/// </summary>
		public AddCollectionJobWithName()
			: base("reporter.AddCollectionJobWithName")
        {
			// Each setter below passes the same "@..." string to SetValue, so a name changed here
			// but not there leaves the setter pointing at a parameter that was never registered.
			// The trailing numbers follow one pattern in this file: 10 for Int32 entries, 3 for
			// Byte entries, and a value in the last numeric argument for String entries (255, 50,
			// 2048 or 38), with zeros elsewhere.
			AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, 255);
			AddParameter("@Server", ParameterDirection.Input, "Server", DbType.String, 0, 0, 255);
			AddParameter("@IsVirtualCenter", ParameterDirection.Input, "IsVirtualCenter", DbType.Boolean, 0, 0, 0);
			AddParameter("@ApiVersion", ParameterDirection.Input, "ApiVersion", DbType.String, 0, 0, 50);
			AddParameter("@Login", ParameterDirection.Input, "Login", DbType.String, 0, 0, 50);
			AddParameter("@Password", ParameterDirection.Input, "Password", DbType.String, 0, 0, 2048);
			AddParameter("@Port", ParameterDirection.Input, "Port", DbType.Int32, 10, 0, 0);
			AddParameter("@UseSSL", ParameterDirection.Input, "UseSSL", DbType.Boolean, 0, 0, 0);
			AddParameter("@ProxyAddress", ParameterDirection.Input, "ProxyAddress", DbType.String, 0, 0, 255);
			AddParameter("@ProxyPort", ParameterDirection.Input, "ProxyPort", DbType.Int32, 10, 0, 0);
			AddParameter("@ProxyLogin", ParameterDirection.Input, "ProxyLogin", DbType.String, 0, 0, 50);
			AddParameter("@ProxyPassword", ParameterDirection.Input, "ProxyPassword", DbType.String, 0, 0, 2048);
			AddParameter("@ProxyType", ParameterDirection.Input, "ProxyType", DbType.Byte, 3, 0, 0);
			AddParameter("@Infrastructure", ParameterDirection.Input, "Infrastructure", DbType.Byte, 3, 0, 0);
			AddParameter("@RootType", ParameterDirection.Input, "RootType", DbType.Byte, 3, 0, 0);
			AddParameter("@InstanceUuid", ParameterDirection.Input, "InstanceUuid", DbType.String, 0, 0, 38);
        }


		/// <summary>
		/// Chains to the parameterless constructor first, so the parameter set exists before the
		/// connection is attached.
		/// </summary>
		public AddCollectionJobWithName(SqlConnection connection)
			: this()
		{
			SetConnection(connection);
		}


		/// <summary>
		/// The connection is set before the transaction, and both calls run only after every
		/// parameter has been registered.
		/// </summary>
		public AddCollectionJobWithName(SqlConnection connection, SqlTransaction transction)
			: this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}


		/// <summary>
		/// Takes a connection but no transaction, because it chains through the connection-only
		/// overload. The assignments then run through the property setters in registration order,
		/// so each of the sixteen parameters receives a value.
		/// </summary>
		public AddCollectionJobWithName(SqlConnection connection, String _name, String _server, Boolean _isVirtualCenter, String _apiVersion, String _login, String _password, Int32 _port, Boolean _useSSL, String _proxyAddress, Int32 _proxyPort, String _proxyLogin, String _proxyPassword, Byte _proxyType, Byte _infrastructure, Byte _rootType, String _instanceUuid) : this(connection)
		{
			Name = _name;
			Server = _server;
			IsVirtualCenter = _isVirtualCenter;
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
			Infrastructure = _infrastructure;
			RootType = _rootType;
			InstanceUuid = _instanceUuid;
		}


		public String Name
		{
			set
			{
				SetValue("@Name", value);
			}
		}

		public String Server
		{
			set
			{
				SetValue("@Server", value);
			}
		}

		public Boolean IsVirtualCenter
		{
			set
			{
				SetValue("@IsVirtualCenter", value);
			}
		}

		public String ApiVersion
		{
			set
			{
				SetValue("@ApiVersion", value);
			}
		}

		public String Login
		{
			set
			{
				SetValue("@Login", value);
			}
		}

		/// <summary>
		/// Password and ProxyPassword both carry 2048 in the last numeric argument of their
		/// registration, the largest value given to any string parameter in this file.
		/// </summary>
		public String Password
		{
			set
			{
				SetValue("@Password", value);
			}
		}

		public Int32 Port
		{
			set
			{
				SetValue("@Port", value);
			}
		}

		public Boolean UseSSL
		{
			set
			{
				SetValue("@UseSSL", value);
			}
		}

		public String ProxyAddress
		{
			set
			{
				SetValue("@ProxyAddress", value);
			}
		}

		public Int32 ProxyPort
		{
			set
			{
				SetValue("@ProxyPort", value);
			}
		}

		public String ProxyLogin
		{
			set
			{
				SetValue("@ProxyLogin", value);
			}
		}

		public String ProxyPassword
		{
			set
			{
				SetValue("@ProxyPassword", value);
			}
		}

		public Byte ProxyType
		{
			set
			{
				SetValue("@ProxyType", value);
			}
		}

		public Byte Infrastructure
		{
			set
			{
				SetValue("@Infrastructure", value);
			}
		}

		public Byte RootType
		{
			set
			{
				SetValue("@RootType", value);
			}
		}

		public String InstanceUuid
		{
			set
			{
				SetValue("@InstanceUuid", value);
			}
		}
    }
}
