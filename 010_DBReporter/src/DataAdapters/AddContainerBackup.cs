/*
 * Wraps the reporter.AddContainerBackup stored procedure as fourteen parameters held by PRBase,
 * registered by the parameterless constructor that every other constructor chains to. The set
 * mirrors AddContainer without the proxy, IsRoot, IsVirtualCenter, ApiVersion and InstanceUuid
 * entries, and it adds an Int32 RootType. Only @ID is InputOutput and only ID has a getter; every
 * other property passes its value to SetValue under the registered name.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;


namespace DBReporter.DataAdapters
{
	/// <summary>
	/// Represents the stored procedure [reporter.AddContainerBackup].
	/// </summary>
    public sealed class AddContainerBackup: PRBase
    {
		/// <summary>
		/// Initialises a new instance of the <see cref="AddContainerBackup"> class. 
		/// </summary>
		public AddContainerBackup()
			: base("reporter.AddContainerBackup")
        {
			AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
			AddParameter("@TaskID", ParameterDirection.Input, "TaskID", DbType.Int32, 10, 0, 0);
			AddParameter("@Server", ParameterDirection.Input, "Server", DbType.String, 0, 0, 255);
			AddParameter("@Port", ParameterDirection.Input, "Port", DbType.Int32, 10, 0, 0);
			AddParameter("@UseSSL", ParameterDirection.Input, "UseSSL", DbType.Boolean, 0, 0, 0);
			AddParameter("@Login", ParameterDirection.Input, "Login", DbType.String, 0, 0, 50);
			AddParameter("@Password", ParameterDirection.Input, "Password", DbType.String, 0, 0, 2048);
			AddParameter("@RootObjectName", ParameterDirection.Input, "RootObjectName", DbType.String, 0, 0, 255);
			AddParameter("@RootObjectKey", ParameterDirection.Input, "RootObjectKey", DbType.String, 0, 0, 300);
			AddParameter("@RootObjectMoRef", ParameterDirection.Input, "RootObjectMoRef", DbType.String, 0, 0, 300);
			AddParameter("@IsDeleted", ParameterDirection.Input, "IsDeleted", DbType.Boolean, 0, 0, 0);
			// RootType is registered as Int32 with 10 in the first numeric argument, unlike the
			// Byte RootType of AddCollectionJobWithName, so its setter takes an Int32.
			AddParameter("@RootType", ParameterDirection.Input, "RootType", DbType.Int32, 10, 0, 0);
			AddParameter("@CreationDate", ParameterDirection.Input, "CreationDate", DbType.DateTime, 0, 0, 0);
			AddParameter("@UseCustomCredentials", ParameterDirection.Input, "UseCustomCredentials", DbType.Boolean, 0, 0, 0);
        }


		public AddContainerBackup(SqlConnection connection)
			: this()
		{
			SetConnection(connection);
		}


		public AddContainerBackup(SqlConnection connection, SqlTransaction transction)
			: this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}


		/// <summary>
		/// Chains to the connection-only overload, so no transaction is attached. Each of the
		/// fourteen arguments is then routed through its setter in registration order.
		/// </summary>
		public AddContainerBackup(SqlConnection connection, Int32 _id, Int32 _taskID, String _server, Int32 _port, Boolean _useSSL, String _login, String _password, String _rootObjectName, String _rootObjectKey, String _rootObjectMoRef, Boolean _isDeleted, Int32 _rootType, DateTime _creationDate, Boolean _useCustomCredentials) : this(connection)
		{
			ID = _id;
			TaskID = _taskID;
			Server = _server;
			Port = _port;
			UseSSL = _useSSL;
			Login = _login;
			Password = _password;
			RootObjectName = _rootObjectName;
			RootObjectKey = _rootObjectKey;
			RootObjectMoRef = _rootObjectMoRef;
			IsDeleted = _isDeleted;
			RootType = _rootType;
			CreationDate = _creationDate;
			UseCustomCredentials = _useCustomCredentials;
		}


		public Int32 ID
		{
			get
			{
				// The unboxing cast throws if GetValue yields null, DBNull or a non-Int32 value,
				// so ID should only be read once the parameter holds an integer.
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

		public Int32 RootType
		{
			set
			{
				SetValue("@RootType", value);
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
    }
}
