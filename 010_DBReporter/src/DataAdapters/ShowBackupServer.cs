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
	public sealed class ShowBackupServer : PRBase
	{
		// constructors

		/// <summary>		
		/// Initializes a new instance of the <see cref="ShowBackupServer"/> class. 
		/// </summary>
		public ShowBackupServer() : 
				base("reporter.ShowBackupServer")
		{
			// The server name is limited to 255 characters, the same limit used by
			// StopServerCollection.
			this.AddParameter("@Server", ParameterDirection.Input, "Server", DbType.String, 0, 0, 255);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="ShowBackupServer"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		public ShowBackupServer(SqlConnection connection) : this()
		{
			// Binds this command to a connection without a transaction.
			this.SetConnection(connection);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="ShowBackupServer"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="transction">A <see cref="SqlTransaction"/> object indicating the transaction in which the query runs.</param>
		public ShowBackupServer(SqlConnection connection, SqlTransaction transction) : this()
		{
			// The connection is set before the transaction.
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="ShowBackupServer"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="_server"></param>
		public ShowBackupServer(SqlConnection connection, System.String _server) : this(connection)
		{
			this.Server = _server;
		}

		// properties

		/// <summary>
		/// Sets @Server <see cref="System.String"/> SQL parameter.
		/// </summary>		
		public System.String Server
		{
			// Write-only. Setting it again before execution replaces the earlier name.
			set
			{
				this.SetValue("@Server", value);
			}
		}
	}
}
