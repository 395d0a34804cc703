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
	public sealed class StartUserPermissionsResolving : PRBase
	{
		// constructors

		/// <summary>		
		/// Initializes a new instance of the <see cref="StartUserPermissionsResolving"/> class. 
		/// </summary>
		public StartUserPermissionsResolving() : 
				base("reporter.StartUserPermissionsResolving")
		{
			// The user name has size -1, which SqlClient uses for a MAX-length string, so no fixed
			// length applies.
			this.AddParameter("@UserName", ParameterDirection.Input, "UserName", DbType.String, 0, 0, -1);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="StartUserPermissionsResolving"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		public StartUserPermissionsResolving(SqlConnection connection) : this()
		{
			// Binds this command to a connection without a transaction.
			this.SetConnection(connection);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="StartUserPermissionsResolving"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="transction">A <see cref="SqlTransaction"/> object indicating the transaction in which the query runs.</param>
		public StartUserPermissionsResolving(SqlConnection connection, SqlTransaction transction) : this()
		{
			// The connection is set before the transaction.
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="StartUserPermissionsResolving"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="_userName"></param>
		public StartUserPermissionsResolving(SqlConnection connection, System.String _userName) : this(connection)
		{
			this.UserName = _userName;
		}

		// properties

		/// <summary>
		/// Sets @UserName <see cref="System.String"/> SQL parameter.
		/// </summary>		
		public System.String UserName
		{
			// Write-only. Only the last value set before execution is sent.
			set
			{
				this.SetValue("@UserName", value);
			}
		}
	}
}
