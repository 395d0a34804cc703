#region Using Directives

using System;
using System.Data;
using System.Data.Common;

using Microsoft.Data.SqlClient;

#endregion

namespace DBReporter.DataAdapters
{
	/// <summary>
	/// Represents a procedure.
	/// </summary>
	public sealed class SetUser : PRBase
	{
		// constructors

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetUser"/> class. 
		/// </summary>
		public SetUser() : 
				base("reporter.SetUser")
		{
			// @ID is InputOutput, so the ID getter can read the procedure's value after execution.
			this.AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
			// The lowercase @name and @domain match the procedure's parameter names. Keep the case
			// as it is when editing.
			this.AddParameter("@name", ParameterDirection.Input, "name", DbType.String, 0, 0, 500);
			this.AddParameter("@domain", ParameterDirection.Input, "domain", DbType.String, 0, 0, 500);
			this.AddParameter("@DisplayName", ParameterDirection.Input, "DisplayName", DbType.String, 0, 0, 500);
			// SID is a string of up to 500 characters. Email is shorter, at 256.
			this.AddParameter("@SID", ParameterDirection.Input, "SID", DbType.String, 0, 0, 500);
			this.AddParameter("@Email", ParameterDirection.Input, "Email", DbType.String, 0, 0, 256);
			// IsRole is sent as a bit, so every call marks the row as either a role or not a role.
			this.AddParameter("@IsRole", ParameterDirection.Input, "IsRole", DbType.Boolean, 0, 0, 0);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetUser"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		public SetUser(SqlConnection connection) : this()
		{
			// Binds this command to a connection without a transaction.
			this.SetConnection(connection);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetUser"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="transction">A <see cref="SqlTransaction"/> object indicating the transaction in which the query runs.</param>
		public SetUser(SqlConnection connection, SqlTransaction transction) : this()
		{
			// The connection is set before the transaction.
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetUser"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="_id"></param>
		/// <param name="_name"></param>
		/// <param name="_domain"></param>
		/// <param name="_displayName"></param>
		/// <param name="_sid"></param>
		/// <param name="_email"></param>
		/// <param name="_isRole"></param>
		public SetUser(SqlConnection connection, System.Int32 _id, System.String _name, System.String _domain, System.String _displayName, System.String _sid, System.String _email, System.Boolean _isRole) : this(connection)
		{
			this.ID = _id;
			this.name = _name;
			this.domain = _domain;
			this.DisplayName = _displayName;
			this.SID = _sid;
			this.Email = _email;
			this.IsRole = _isRole;
		}

		// properties

		/// <summary>
		/// Sets or gets a @ID <see cref="System.Int32"/> SQL parameter.
		/// </summary>
		/// <value>The parameter value.</value>		
		public System.Int32 ID
		{
			get
			{
				// The unboxing cast throws if the parameter holds null or DBNull. Read it after
				// execution, once the procedure has set @ID.
				return (System.Int32)this.GetValue("@ID");
			}
			set
			{
				this.SetValue("@ID", value);
			}
		}

		/// <summary>
		/// Sets @name <see cref="System.String"/> SQL parameter.
		/// </summary>		
		public System.String name
		{
			// The lowercase property names match the parameter names @name and @domain.
			set
			{
				this.SetValue("@name", value);
			}
		}

		/// <summary>
		/// Sets @domain <see cref="System.String"/> SQL parameter.
		/// </summary>		
		public System.String domain
		{
			set
			{
				this.SetValue("@domain", value);
			}
		}

		/// <summary>
		/// Sets @DisplayName <see cref="System.String"/> SQL parameter.
		/// </summary>		
		public System.String DisplayName
		{
			set
			{
				this.SetValue("@DisplayName", value);
			}
		}

		/// <summary>
		/// Sets @SID <see cref="System.String"/> SQL parameter.
		/// </summary>		
		public System.String SID
		{
			set
			{
				this.SetValue("@SID", value);
			}
		}

		/// <summary>
		/// Sets @Email <see cref="System.String"/> SQL parameter.
		/// </summary>		
		public System.String Email
		{
			set
			{
				this.SetValue("@Email", value);
			}
		}

		/// <summary>
		/// Sets @IsRole <see cref="System.Boolean"/> SQL parameter.
		/// </summary>		
		public System.Boolean IsRole
		{
			set
			{
				this.SetValue("@IsRole", value);
			}
		}
	}
}
