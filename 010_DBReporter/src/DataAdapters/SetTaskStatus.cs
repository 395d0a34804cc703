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
	public sealed class SetTaskStatus : PRBase
	{
		// constructors

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetTaskStatus"/> class. 
		/// </summary>
		public SetTaskStatus() : 
				base("reporter.SetTaskStatus")
		{
			// The task id and status byte go as inputs only.
			this.AddParameter("@TaskID", ParameterDirection.Input, "TaskID", DbType.Int32, 10, 0, 0);
			// The status byte ranges from 0 to 255 and is not checked against any list here.
			this.AddParameter("@TaskStatus", ParameterDirection.Input, "TaskStatus", DbType.Byte, 3, 0, 0);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetTaskStatus"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		public SetTaskStatus(SqlConnection connection) : this()
		{
			// Binds this command to a connection without a transaction.
			this.SetConnection(connection);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetTaskStatus"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="transction">A <see cref="SqlTransaction"/> object indicating the transaction in which the query runs.</param>
		public SetTaskStatus(SqlConnection connection, SqlTransaction transction) : this()
		{
			// The connection is set before the transaction.
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetTaskStatus"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="_taskID"></param>
		/// <param name="_taskStatus"></param>
		public SetTaskStatus(SqlConnection connection, System.Int32 _taskID, System.Byte _taskStatus) : this(connection)
		{
			this.TaskID = _taskID;
			this.TaskStatus = _taskStatus;
		}

		// properties

		/// <summary>
		/// Sets @TaskID <see cref="System.Int32"/> SQL parameter.
		/// </summary>		
		public System.Int32 TaskID
		{
			set
			{
				this.SetValue("@TaskID", value);
			}
		}

		/// <summary>
		/// Sets @TaskStatus <see cref="System.Byte"/> SQL parameter.
		/// </summary>		
		public System.Byte TaskStatus
		{
			// Write-only. The status code is forwarded unchanged.
			set
			{
				this.SetValue("@TaskStatus", value);
			}
		}
	}
}
