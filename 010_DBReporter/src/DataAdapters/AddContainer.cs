using System;
using System.Data;
using Microsoft.Data.SqlClient;


namespace DBReporter.DataAdapters
{
	/// <summary>
	/// Represents the stored procedure [reporter.AddContainer].
	/// </summary>
    public sealed class AddContainer: PRBase
    {
		/// <summary>
		/// Initialises a new instance of the <see cref="AddContainer"> class. 
		/// </summary>
		public AddContainer()
			: base("reporter.AddContainer")
        {
			// The InputOutput direction lets @ID both carry the value assigned through the setter
			// and hold a value that the ID getter reads later through GetValue.
			AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
			AddParameter("@TaskID", ParameterDirection.Input, "TaskID", DbType.Int32, 10, 0, 0);
			AddParameter("@Server", ParameterDirection.Input, "Server", DbType.String, 0, 0, 255);
			AddParameter("@Port", ParameterDirection.Input, "Port", DbType.Int32, 10, 0, 0);
			AddParameter("@UseSSL", ParameterDirection.Input, "UseSSL", DbType.Boolean, 0, 0, 0);
			AddParameter("@Login", ParameterDirection.Input, "Login", DbType.String, 0, 0, 50);
			AddParameter("@Password", ParameterDirection.Input, "Password", DbType.String, 0, 0, 2048);
			AddParameter("@ProxyAddress", ParameterDirection.Input, "ProxyAddress", DbType.String, 0, 0, 255);
			AddParameter("@ProxyPort", ParameterDirection.Input, "ProxyPort", DbType.Int32, 10, 0, 0);
			AddParameter("@ProxyLogin", ParameterDirection.Input, "ProxyLogin", DbType.String, 0, 0, 50);
			AddParameter("@ProxyPassword", ParameterDirection.Input, "ProxyPassword", DbType.String, 0, 0, 2048);
			AddParameter("@ProxyType", ParameterDirection.Input, "ProxyType", DbType.Byte, 3, 0, 0);
			AddParameter("@IsRoot", ParameterDirection.Input, "IsRoot", DbType.Boolean, 0, 0, 0);
			AddParameter("@RootObjectName", ParameterDirection.Input, "RootObjectName", DbType.String, 0, 0, 255);
			// RootObjectKey and RootObjectMoRef carry 300 in the last numeric argument, more than
			// the 255 used for Server, ProxyAddress and RootObjectName.
			AddParameter("@RootObjectKey", ParameterDirection.Input, "RootObjectKey", DbType.String, 0, 0, 300);
			AddParameter("@RootObjectMoRef", ParameterDirection.Input, "RootObjectMoRef", DbType.String, 0, 0, 300);
			AddParameter("@IsDeleted", ParameterDirection.Input, "IsDeleted", DbType.Boolean, 0, 0, 0);
			AddParameter("@IsVirtualCenter", ParameterDirection.Input, "IsVirtualCenter", DbType.Boolean, 0, 0, 0);
			AddParameter("@ApiVersion", ParameterDirection.Input, "ApiVersion", DbType.String, 0, 0, 50);
			AddParameter("@CreationDate", ParameterDirection.Input, "CreationDate", DbType.DateTime, 0, 0, 0);
			AddParameter("@UseCustomCredentials", ParameterDirection.Input, "UseCustomCredentials", DbType.Boolean, 0, 0, 0);
			AddParameter("@InstanceUuid", ParameterDirection.Input, "InstanceUuid", DbType.String, 0, 0, 38);
        }


		public AddContainer(SqlConnection connection)
			: this()
		{
			SetConnection(connection);
		}


		/// <summary>
		/// Sets the connection before the transaction, and both calls run after the parameterless
		/// constructor has registered every parameter.
		/// </summary>
		public AddContainer(SqlConnection connection, SqlTransaction transction)
			: this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}


		public AddContainer(SqlConnection connection, Int32 _id, Int32 _taskID, String _server, Int32 _port, Boolean _useSSL, String _login, String _password, String _proxyAddress, Int32 _proxyPort, String _proxyLogin, String _proxyPassword, Byte _proxyType, Boolean _isRoot, String _rootObjectName, String _rootObjectKey, String _rootObjectMoRef, Boolean _isDeleted, Boolean _isVirtualCenter, String _apiVersion, DateTime _creationDate, Boolean _useCustomCredentials, String _instanceUuid) : this(connection)
		{
			ID = _id;
			TaskID = _taskID;
			Server = _server;
			Port = _port;
			UseSSL = _useSSL;
			Login = _login;
			Password = _password;
			ProxyAddress = _proxyAddress;
			ProxyPort = _proxyPort;
			ProxyLogin = _proxyLogin;
			ProxyPassword = _proxyPassword;
			ProxyType = _proxyType;
			IsRoot = _isRoot;
			RootObjectName = _rootObjectName;
			RootObjectKey = _rootObjectKey;
			RootObjectMoRef = _rootObjectMoRef;
			IsDeleted = _isDeleted;
			IsVirtualCenter = _isVirtualCenter;
			ApiVersion = _apiVersion;
			CreationDate = _creationDate;
			UseCustomCredentials = _useCustomCredentials;
			InstanceUuid = _instanceUuid;
		}


		public Int32 ID
		{
			get
			{
				// The value from GetValue is unboxed to Int32. If GetValue returns null the cast
				// throws NullReferenceException, and if it returns DBNull or a boxed value of
				// another type it throws InvalidCastException.
				return (Int32)GetValue("@ID");
			}
			set
			{
				SetValue("@ID", value);
			}
		}

		public Int32 TaskID
		{
			set
			{
				SetValue("@TaskID", value);
			}
		}

		public String Server
		{
			set
			{
				SetValue("@Server", value);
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

		public String Login
		{
			set
			{
				SetValue("@Login", value);
			}
		}

		public String Password
		{
			set
			{
				SetValue("@Password", value);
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

		public Boolean IsRoot
		{
			set
			{
				SetValue("@IsRoot", value);
			}
		}

		public String RootObjectName
		{
			set
			{
				SetValue("@RootObjectName", value);
			}
		}

		public String RootObjectKey
		{
			set
			{
				SetValue("@RootObjectKey", value);
			}
		}

		public String RootObjectMoRef
		{
			set
			{
				SetValue("@RootObjectMoRef", value);
			}
		}

		public Boolean IsDeleted
		{
			set
			{
				SetValue("@IsDeleted", value);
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

		public DateTime CreationDate
		{
			set
			{
				SetValue("@CreationDate", value);
			}
		}

		public Boolean UseCustomCredentials
		{
			set
			{
				SetValue("@UseCustomCredentials", value);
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
