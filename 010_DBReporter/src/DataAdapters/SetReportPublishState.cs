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
	public sealed class SetReportPublishState : PRBase
	{
		// constructors

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetReportPublishState"/> class. 
		/// </summary>
		public SetReportPublishState() : 
				base("reporter.SetReportPublishState")
		{
			// The two parameters identify a report by @ID and set its publish flag.
			this.AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
			// The Boolean goes as a bit, so the flag has only two states and no null.
			this.AddParameter("@Publish", ParameterDirection.Input, "Publish", DbType.Boolean, 0, 0, 0);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetReportPublishState"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		public SetReportPublishState(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetReportPublishState"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="transction">A <see cref="SqlTransaction"/> object indicating the transaction in which the query runs.</param>
		public SetReportPublishState(SqlConnection connection, SqlTransaction transction) : this()
		{
			// The connection is set before the transaction.
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetReportPublishState"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="_id"></param>
		/// <param name="_publish"></param>
		public SetReportPublishState(SqlConnection connection, System.Int32 _id, System.Boolean _publish) : this(connection)
		{
			this.ID = _id;
			this.Publish = _publish;
		}

		// properties

		/// <summary>
		/// Sets @ID <see cref="System.Int32"/> SQL parameter.
		/// </summary>		
		public System.Int32 ID
		{
			// The property is write-only and has no getter to read the id back.
			set
			{
				this.SetValue("@ID", value);
			}
		}

		/// <summary>
		/// Sets @Publish <see cref="System.Boolean"/> SQL parameter.
		/// </summary>		
		public System.Boolean Publish
		{
			set
			{
				this.SetValue("@Publish", value);
			}
		}
	}
}
