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
	public sealed class SetStartAggregatePropertiesTask : PRBase
	{
		// constructors

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetStartAggregatePropertiesTask"/> class. 
		/// </summary>
		public SetStartAggregatePropertiesTask() : 
				base("reporter.SetStartAggregatePropertiesTask")
		{
			// One bit flag named @value, sent to reporter.SetStartAggregatePropertiesTask.
			this.AddParameter("@value", ParameterDirection.Input, "value", DbType.Boolean, 0, 0, 0);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetStartAggregatePropertiesTask"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		public SetStartAggregatePropertiesTask(SqlConnection connection) : this()
		{
			// Binds this command to a connection without a transaction.
			this.SetConnection(connection);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetStartAggregatePropertiesTask"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="transction">A <see cref="SqlTransaction"/> object indicating the transaction in which the query runs.</param>
		public SetStartAggregatePropertiesTask(SqlConnection connection, SqlTransaction transction) : this()
		{
			// The connection is set before the transaction.
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetStartAggregatePropertiesTask"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="_value"></param>
		public SetStartAggregatePropertiesTask(SqlConnection connection, System.Boolean _value) : this(connection)
		{
			// The left-hand value is the property. Inside the setter, value is the C# keyword for
			// the incoming argument.
			this.value = _value;
		}

		// properties

		/// <summary>
		/// Sets @value <see cref="System.Boolean"/> SQL parameter.
		/// </summary>		
		public System.Boolean value
		{
			// Inside this setter, value always means the assigned argument, never the property.
			// Renaming the property will not change that.
			set
			{
				// Sends the bit that was passed in. True and false are the only states.
				this.SetValue("@value", value);
			}
		}
	}
}
