/*
 * Wraps the reporter.AddContainerVCloud stored procedure as eight parameters held by PRBase. It is
 * a reduced form of the AddContainer set, with no port, SSL, proxy or root-object entries. The
 * parameterless constructor registers them, and the other constructors chain to it before
 * attaching a connection, a transaction, or a value for each parameter. Each property passes its
 * value to SetValue under the registered name.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;


namespace DBReporter.DataAdapters
{
	/// <summary>
	/// Represents the stored procedure [reporter.AddContainerVCloud].
	/// </summary>
    public sealed class AddContainerVCloud: PRBase
    {
		/// <summary>
		/// Initialises a new instance of the <see cref="AddContainerVCloud"> class. 
		/// </summary>
		public AddContainerVCloud()
			: base("reporter.AddContainerVCloud")
        {
			// Only @ID is InputOutput, and ID is the only property with a getter.
			AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
			AddParameter("@TaskID", ParameterDirection.Input, "TaskID", DbType.Int32, 10, 0, 0);
			AddParameter("@Server", ParameterDirection.Input, "Server", DbType.String, 0, 0, 255);
			AddParameter("@Login", ParameterDirection.Input, "Login", DbType.String, 0, 0, 50);
			AddParameter("@Password", ParameterDirection.Input, "Password", DbType.String, 0, 0, 2048);
			AddParameter("@IsDeleted", ParameterDirection.Input, "IsDeleted", DbType.Boolean, 0, 0, 0);
			AddParameter("@CreationDate", ParameterDirection.Input, "CreationDate", DbType.DateTime, 0, 0, 0);
			AddParameter("@UseCustomCredentials", ParameterDirection.Input, "UseCustomCredentials", DbType.Boolean, 0, 0, 0);
        }


		public AddContainerVCloud(SqlConnection connection)
			: this()
		{
			SetConnection(connection);
		}


		public AddContainerVCloud(SqlConnection connection, SqlTransaction transction)
			: this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}


		public AddContainerVCloud(SqlConnection connection, Int32 _id, Int32 _taskID, String _server, String _login, String _password, Boolean _isDeleted, DateTime _creationDate, Boolean _useCustomCredentials) : this(connection)
		{
			ID = _id;
			TaskID = _taskID;
			Server = _server;
			Login = _login;
			Password = _password;
			IsDeleted = _isDeleted;
			CreationDate = _creationDate;
			UseCustomCredentials = _useCustomCredentials;
		}


		public Int32 ID
		{
			get
			{
				// The unboxing cast throws if GetValue returns null, DBNull or a non-Int32 value.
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

		public Boolean IsDeleted
		{
			set
			{
				SetValue("@IsDeleted", value);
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
