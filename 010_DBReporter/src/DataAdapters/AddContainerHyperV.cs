/*
 * Wraps the reporter.AddContainerHyperV stored procedure as fifteen parameters held by PRBase. The
 * list matches AddContainerBackup plus one extra input, @ApiVersion, so the constructors and
 * setters follow the same pattern. The parameterless constructor registers everything, and the
 * other constructors chain to it before attaching a connection, a transaction or a value for every
 * parameter. @ID alone is InputOutput and alone has a getter.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;


namespace DBReporter.DataAdapters
{
	/// <summary>
	/// Represents the stored procedure [reporter.AddContainerHyperV].
	/// </summary>
    public sealed class AddContainerHyperV: PRBase
    {
		/// <summary>
		/// Initialises a new instance of the <see cref="AddContainerHyperV"> class. 
		/// </summary>
		public AddContainerHyperV()
			: base("reporter.AddContainerHyperV")
        {
			// The InputOutput direction on @ID lets one parameter both send the value assigned
			// through the setter and hold the value that the ID getter later reads.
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
			AddParameter("@RootType", ParameterDirection.Input, "RootType", DbType.Int32, 10, 0, 0);
			// ApiVersion is the one parameter not present in AddContainerBackup. Its last numeric
			// argument of 50 matches the Login entry.
			AddParameter("@ApiVersion", ParameterDirection.Input, "ApiVersion", DbType.String, 0, 0, 50);
			AddParameter("@CreationDate", ParameterDirection.Input, "CreationDate", DbType.DateTime, 0, 0, 0);
			AddParameter("@UseCustomCredentials", ParameterDirection.Input, "UseCustomCredentials", DbType.Boolean, 0, 0, 0);
        }


		public AddContainerHyperV(SqlConnection connection)
			: this()
		{
			SetConnection(connection);
		}


		public AddContainerHyperV(SqlConnection connection, SqlTransaction transction)
			: this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}


		/// <summary>
		/// The argument order follows the registration order, with _apiVersion placed between
		/// _rootType and _creationDate. Swapping two arguments of the same type, such as _login and
		/// _password, still compiles but sends each value to the other parameter.
		/// </summary>
		public AddContainerHyperV(SqlConnection connection, Int32 _id, Int32 _taskID, String _server, Int32 _port, Boolean _useSSL, String _login, String _password, String _rootObjectName, String _rootObjectKey, String _rootObjectMoRef, Boolean _isDeleted, Int32 _rootType, String _apiVersion, DateTime _creationDate, Boolean _useCustomCredentials) : this(connection)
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
			ApiVersion = _apiVersion;
			CreationDate = _creationDate;
			UseCustomCredentials = _useCustomCredentials;
		}


		public Int32 ID
		{
			get
			{
				// Unboxes the stored value, so a null, DBNull or non-Int32 result from GetValue
				// makes the cast throw.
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
    }
}
