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
	public sealed class SetServiceBusyState : PRBase
	{
		// constructors

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetServiceBusyState"/> class. 
		/// </summary>
		public SetServiceBusyState() : 
				base("reporter.SetServiceBusyState")
		{
			// The procedure's only parameter is a DateTime. Being non-nullable, it always carries
			// a value.
			this.AddParameter("@SpecialDate", ParameterDirection.Input, "SpecialDate", DbType.DateTime, 0, 0, 0);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetServiceBusyState"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		public SetServiceBusyState(SqlConnection connection) : this()
		{
			// Binds this command to a connection without a transaction.
			this.SetConnection(connection);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetServiceBusyState"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="transction">A <see cref="SqlTransaction"/> object indicating the transaction in which the query runs.</param>
		public SetServiceBusyState(SqlConnection connection, SqlTransaction transction) : this()
		{
			// The connection is set before the transaction.
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetServiceBusyState"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="_specialDate"></param>
		public SetServiceBusyState(SqlConnection connection, System.DateTime _specialDate) : this(connection)
		{
			this.SpecialDate = _specialDate;
		}

		// properties

		/// <summary>
		/// Sets @SpecialDate <see cref="System.DateTime"/> SQL parameter.
		/// </summary>		
		public System.DateTime SpecialDate
		{
			// Write-only. The value stays until it is overwritten or the command runs.
			set
			{
				this.SetValue("@SpecialDate", value);
			}
		}
	}
}
