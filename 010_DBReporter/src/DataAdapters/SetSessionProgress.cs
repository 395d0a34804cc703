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
	public sealed class SetSessionProgress : PRBase
	{
		// constructors

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetSessionProgress"/> class. 
		/// </summary>
		public SetSessionProgress() : 
				base("reporter.SetSessionProgress")
		{
			// Identifies the session whose progress is stored.
			this.AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
			// Progress is a Byte of precision 3, so values run 0 to 255. The type itself does not
			// cap it at 100.
			this.AddParameter("@Progress", ParameterDirection.Input, "Progress", DbType.Byte, 3, 0, 0);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetSessionProgress"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		public SetSessionProgress(SqlConnection connection) : this()
		{
			// Binds this command to a connection without a transaction.
			this.SetConnection(connection);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetSessionProgress"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="transction">A <see cref="SqlTransaction"/> object indicating the transaction in which the query runs.</param>
		public SetSessionProgress(SqlConnection connection, SqlTransaction transction) : this()
		{
			// The connection is set before the transaction.
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetSessionProgress"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="_sessionID"></param>
		/// <param name="_progress"></param>
		public SetSessionProgress(SqlConnection connection, System.Int32 _sessionID, System.Byte _progress) : this(connection)
		{
			this.SessionID = _sessionID;
			this.Progress = _progress;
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
		/// Sets @Progress <see cref="System.Byte"/> SQL parameter.
		/// </summary>		
		public System.Byte Progress
		{
			// Write-only. Each call sends one absolute progress value, not an increment.
			set
			{
				this.SetValue("@Progress", value);
			}
		}
	}
}
