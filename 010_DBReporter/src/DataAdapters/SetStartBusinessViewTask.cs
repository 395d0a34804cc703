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
	public sealed class SetStartBusinessViewTask : PRBase
	{
		// constructors

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetStartBusinessViewTask"/> class. 
		/// </summary>
		public SetStartBusinessViewTask() : 
				base("reporter.SetStartBusinessViewTask")
		{
			// One bit flag named @value, sent to reporter.SetStartBusinessViewTask.
			this.AddParameter("@value", ParameterDirection.Input, "value", DbType.Boolean, 0, 0, 0);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetStartBusinessViewTask"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		public SetStartBusinessViewTask(SqlConnection connection) : this()
		{
			// Binds this command to a connection without a transaction.
			this.SetConnection(connection);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetStartBusinessViewTask"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="transction">A <see cref="SqlTransaction"/> object indicating the transaction in which the query runs.</param>
		public SetStartBusinessViewTask(SqlConnection connection, SqlTransaction transction) : this()
		{
			// The connection is set before the transaction.
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetStartBusinessViewTask"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="_value"></param>
		public SetStartBusinessViewTask(SqlConnection connection, System.Boolean _value) : this(connection)
		{
			// The left side is the property, and _value is the argument.
			this.value = _value;
		}

		// properties

		/// <summary>
		/// Sets @value <see cref="System.Boolean"/> SQL parameter.
		/// </summary>		
		public System.Boolean value
		{
			// Here value is the setter's implicit parameter, not the property with the same name.
			set
			{
				this.SetValue("@value", value);
			}
		}
	}
}
