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
	public sealed class SetSetupDataSSRSConnectionString : PRBase
	{
		// constructors

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetSetupDataSSRSConnectionString"/> class. 
		/// </summary>
		public SetSetupDataSSRSConnectionString() : 
				base("reporter.SetSetupDataSSRSConnectionString")
		{
			// The connection string takes size -1, which SqlClient uses for a MAX-length string,
			// so long strings are not cut to a fixed size.
			this.AddParameter("@SSRSConnectionString", ParameterDirection.Input, "SSRSConnectionString", DbType.String, 0, 0, -1);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetSetupDataSSRSConnectionString"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		public SetSetupDataSSRSConnectionString(SqlConnection connection) : this()
		{
			// Binds this command to a connection without a transaction.
			this.SetConnection(connection);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetSetupDataSSRSConnectionString"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="transction">A <see cref="SqlTransaction"/> object indicating the transaction in which the query runs.</param>
		public SetSetupDataSSRSConnectionString(SqlConnection connection, SqlTransaction transction) : this()
		{
			// The connection is set before the transaction.
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetSetupDataSSRSConnectionString"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="_ssrsConnectionString"></param>
		public SetSetupDataSSRSConnectionString(SqlConnection connection, System.String _ssrsConnectionString) : this(connection)
		{
			this.SSRSConnectionString = _ssrsConnectionString;
		}

		// properties

		/// <summary>
		/// Sets @SSRSConnectionString <see cref="System.String"/> SQL parameter.
		/// </summary>		
		public System.String SSRSConnectionString
		{
			// Write-only. The value cannot be read back through this class.
			set
			{
				this.SetValue("@SSRSConnectionString", value);
			}
		}
	}
}
