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
	public sealed class SetImmediatelyFlag : PRBase
	{
		// constructors

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetImmediatelyFlag"/> class. 
		/// </summary>
		public SetImmediatelyFlag() : 
				base("reporter.SetImmediatelyFlag")
		{
			// The three parameters go to reporter.SetImmediatelyFlag as inputs only, so nothing is
			// read back after execution.
			this.AddParameter("@TaskID", ParameterDirection.Input, "TaskID", DbType.Int32, 10, 0, 0);
			this.AddParameter("@Immediately", ParameterDirection.Input, "Immediately", DbType.Boolean, 0, 0, 0);
			// @TaskOptions travels as a plain Int32. Its values are passed through here unchecked.
			this.AddParameter("@TaskOptions", ParameterDirection.Input, "TaskOptions", DbType.Int32, 10, 0, 0);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetImmediatelyFlag"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		public SetImmediatelyFlag(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetImmediatelyFlag"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="transction">A <see cref="SqlTransaction"/> object indicating the transaction in which the query runs.</param>
		public SetImmediatelyFlag(SqlConnection connection, SqlTransaction transction) : this()
		{
			// The connection is set before the transaction so the command and the transaction
			// share a connection.
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetImmediatelyFlag"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="_taskID"></param>
		/// <param name="_immediately"></param>
		/// <param name="_taskOptions"></param>
		public SetImmediatelyFlag(SqlConnection connection, System.Int32 _taskID, System.Boolean _immediately, System.Int32 _taskOptions) : this(connection)
		{
			this.TaskID = _taskID;
			this.Immediately = _immediately;
			this.TaskOptions = _taskOptions;
		}

		// properties

		/// <summary>
		/// Sets @TaskID <see cref="System.Int32"/> SQL parameter.
		/// </summary>		
		public System.Int32 TaskID
		{
			// The properties are write-only. Values live only in the parameter store of the base
			// class.
			set
			{
				this.SetValue("@TaskID", value);
			}
		}

		/// <summary>
		/// Sets @Immediately <see cref="System.Boolean"/> SQL parameter.
		/// </summary>		
		public System.Boolean Immediately
		{
			set
			{
				this.SetValue("@Immediately", value);
			}
		}

		/// <summary>
		/// Sets @TaskOptions <see cref="System.Int32"/> SQL parameter.
		/// </summary>		
		public System.Int32 TaskOptions
		{
			set
			{
				this.SetValue("@TaskOptions", value);
			}
		}
	}
}
