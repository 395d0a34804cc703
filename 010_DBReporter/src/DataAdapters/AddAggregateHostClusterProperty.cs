	/*
	 * Describes the database call reporter.AddAggregateHostClusterProperty for PRBase. The
	 * parameterless constructor names that call and registers two Int32 inputs, @SessionID and
	 * @AggregatePropertyID. Each other constructor chains to it first, so both keys exist before a
	 * connection, a transaction or any value is attached.
	 */
	using System;
	using System.Data;
	using Microsoft.Data.SqlClient;
	
	namespace DBReporter.DataAdapters
	{
		public sealed class AddAggregateHostClusterProperty : PRBase
		{
			#region Constuctors
			public AddAggregateHostClusterProperty() : base("reporter.AddAggregateHostClusterProperty")
			{
				this.AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
				this.AddParameter("@AggregatePropertyID", ParameterDirection.Input, "AggregatePropertyID", DbType.Int32, 10, 0, 0);
			     }
			
			public AddAggregateHostClusterProperty(SqlConnection connection) : this() {
				this.SetConnection(connection);
			}
			
			public AddAggregateHostClusterProperty(SqlConnection connection, SqlTransaction transction) : this() {
				this.SetConnection(connection);
				this.SetTransaction(transction);
			}
			
			public AddAggregateHostClusterProperty(SqlConnection connection, int _sessionID, int _aggregatePropertyID) : this(connection) {
				this.SessionID = _sessionID;
				this.AggregatePropertyID = _aggregatePropertyID;
			}
			#endregion
			#region Parameters
			
			/// <summary>
			/// Write-only: the key must match the AddParameter key character for character, and the
			/// value cannot be read back through this property.
			/// </summary>
			public int SessionID {
				set { this.SetValue("@SessionID", value); }
			}
			public int AggregatePropertyID {
				set { this.SetValue("@AggregatePropertyID", value); }
			}
			#endregion
		}
	}
