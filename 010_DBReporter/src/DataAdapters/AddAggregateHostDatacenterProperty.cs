	/*
	 * Describes the database call reporter.AddAggregateHostDatacenterProperty for PRBase, with two
	 * Int32 inputs, @SessionID and @AggregatePropertyID. The parameterless constructor registers
	 * them, and every other constructor runs it before attaching a connection, a transaction or
	 * values.
	 */
	using System;
	using System.Data;
	using Microsoft.Data.SqlClient;
	
	namespace DBReporter.DataAdapters
	{
		public sealed class AddAggregateHostDatacenterProperty : PRBase
		{
			#region Constuctors
			public AddAggregateHostDatacenterProperty() : base("reporter.AddAggregateHostDatacenterProperty")
			{
				this.AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
				this.AddParameter("@AggregatePropertyID", ParameterDirection.Input, "AggregatePropertyID", DbType.Int32, 10, 0, 0);
			     }
			
			public AddAggregateHostDatacenterProperty(SqlConnection connection) : this() {
				this.SetConnection(connection);
			}
			
			/// <summary>
			/// Attaches a transaction but no values, so callers set SessionID and
			/// AggregatePropertyID afterwards; the value constructor below sets no transaction.
			/// </summary>
			public AddAggregateHostDatacenterProperty(SqlConnection connection, SqlTransaction transction) : this() {
				this.SetConnection(connection);
				this.SetTransaction(transction);
			}
			
			public AddAggregateHostDatacenterProperty(SqlConnection connection, int _sessionID, int _aggregatePropertyID) : this(connection) {
				this.SessionID = _sessionID;
				this.AggregatePropertyID = _aggregatePropertyID;
			}
			#endregion
			#region Parameters
			
			public int SessionID {
				set { this.SetValue("@SessionID", value); }
			}
			public int AggregatePropertyID {
				set { this.SetValue("@AggregatePropertyID", value); }
			}
			#endregion
		}
	}
