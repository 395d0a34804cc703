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
	public sealed class SetRootObjectVisibility : PRBase
	{
		// constructors

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetRootObjectVisibility"/> class. 
		/// </summary>
		public SetRootObjectVisibility() : 
				base("reporter.SetRootObjectVisibility")
		{
			// Parameters for reporter.SetRootObjectVisibility: the object id and a visibility bit.
			this.AddParameter("@ObjectID", ParameterDirection.Input, "ObjectID", DbType.Int32, 10, 0, 0);
			// A non-nullable Boolean, so the call can show or hide an object but cannot clear the
			// flag.
			this.AddParameter("@Visible", ParameterDirection.Input, "Visible", DbType.Boolean, 0, 0, 0);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetRootObjectVisibility"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		public SetRootObjectVisibility(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetRootObjectVisibility"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="transction">A <see cref="SqlTransaction"/> object indicating the transaction in which the query runs.</param>
		public SetRootObjectVisibility(SqlConnection connection, SqlTransaction transction) : this()
		{
			// The connection is set before the transaction.
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetRootObjectVisibility"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="_objectID"></param>
		/// <param name="_visible"></param>
		public SetRootObjectVisibility(SqlConnection connection, System.Int32 _objectID, System.Boolean _visible) : this(connection)
		{
			this.ObjectID = _objectID;
			this.Visible = _visible;
		}

		// properties

		/// <summary>
		/// Sets @ObjectID <see cref="System.Int32"/> SQL parameter.
		/// </summary>		
		public System.Int32 ObjectID
		{
			// Write-only. Setting it again before execution replaces the earlier value.
			set
			{
				this.SetValue("@ObjectID", value);
			}
		}

		/// <summary>
		/// Sets @Visible <see cref="System.Boolean"/> SQL parameter.
		/// </summary>		
		public System.Boolean Visible
		{
			set
			{
				this.SetValue("@Visible", value);
			}
		}
	}
}
