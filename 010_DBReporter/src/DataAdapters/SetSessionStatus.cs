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
	public sealed class SetSessionStatus : PRBase
	{
		// constructors

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetSessionStatus"/> class. 
		/// </summary>
		public SetSessionStatus() : 
				base("reporter.SetSessionStatus")
		{
			// The session id and status are sent together. Both are inputs, so the new status is
			// not read back.
			this.AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
			// Status is a byte code from 0 to 255, passed unchecked.
			this.AddParameter("@StatusID", ParameterDirection.Input, "StatusID", DbType.Byte, 3, 0, 0);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetSessionStatus"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		public SetSessionStatus(SqlConnection connection) : this()
		{
			// Binds this command to a connection without a transaction.
			this.SetConnection(connection);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetSessionStatus"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="transction">A <see cref="SqlTransaction"/> object indicating the transaction in which the query runs.</param>
		public SetSessionStatus(SqlConnection connection, SqlTransaction transction) : this()
		{
			// The connection is set before the transaction.
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetSessionStatus"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="_sessionID"></param>
		/// <param name="_statusID"></param>
		public SetSessionStatus(SqlConnection connection, System.Int32 _sessionID, System.Byte _statusID) : this(connection)
		{
			this.SessionID = _sessionID;
			this.StatusID = _statusID;
		}

		// properties

		/// <summary>
		/// Sets @SessionID <see cref="System.Int32"/> SQL parameter.
		/// </summary>		
		public System.Int32 SessionID
		{
			set
			{
				this.SetValue("@SessionID", value);
			}
		}

		/// <summary>
		/// Sets @StatusID <see cref="System.Byte"/> SQL parameter.
		/// </summary>		
		public System.Byte StatusID
		{
			// Write-only. The code numbers are defined by the procedure, not here.
			set
			{
				this.SetValue("@StatusID", value);
			}
		}
	}
}
