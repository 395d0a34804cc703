	/*
	 * Describes the database call reporter.AddBusinessViewItemsNew for PRBase, with a single Int32
	 * input, @SessionID. The parameterless constructor registers it, and the other constructors
	 * chain to it before attaching a connection, a transaction or a value.
	 */
	using System;
	using System.Data;
	using Microsoft.Data.SqlClient;
	
	namespace DBReporter.DataAdapters
	{
		public sealed class AddBusinessViewItemsNew : PRBase
		{
			#region Constuctors
			public AddBusinessViewItemsNew() : base("reporter.AddBusinessViewItemsNew")
			{
				this.AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
			     }
			
			public AddBusinessViewItemsNew(SqlConnection connection) : this() {
				this.SetConnection(connection);
			}
			
			public AddBusinessViewItemsNew(SqlConnection connection, SqlTransaction transction) : this() {
				this.SetConnection(connection);
				this.SetTransaction(transction);
			}
			
			/// <summary>
			/// Sets the session only after this(connection) has registered the key; this
			/// constructor attaches no transaction.
			/// </summary>
			public AddBusinessViewItemsNew(SqlConnection connection, int _sessionID) : this(connection) {
				this.SessionID = _sessionID;
			}
			#endregion
			#region Parameters
			
			public int SessionID {
				set { this.SetValue("@SessionID", value); }
			}
			#endregion
		}
	}
