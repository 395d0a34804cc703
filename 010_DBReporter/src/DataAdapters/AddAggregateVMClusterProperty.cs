	/*
	 * Describes the database call reporter.AddAggregateVMClusterProperty for PRBase, with Int32
	 * inputs @SessionID and @AggregatePropertyID. Every constructor runs the parameterless one
	 * first, which names the call and registers both keys, so later SetConnection, SetTransaction
	 * and SetValue calls find them in place.
	 */
	using System;
	using System.Data;
	using Microsoft.Data.SqlClient;
	
	namespace DBReporter.DataAdapters
	{
		public sealed class AddAggregateVMClusterProperty : PRBase
		{
			#region Constuctors
			public AddAggregateVMClusterProperty() : base("reporter.AddAggregateVMClusterProperty")
			{
				this.AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
				this.AddParameter("@AggregatePropertyID", ParameterDirection.Input, "AggregatePropertyID", DbType.Int32, 10, 0, 0);
			     }
			
			public AddAggregateVMClusterProperty(SqlConnection connection) : this() {
				this.SetConnection(connection);
			}
			
			public AddAggregateVMClusterProperty(SqlConnection connection, SqlTransaction transction) : this() {
				this.SetConnection(connection);
				this.SetTransaction(transction);
			}
			
			public AddAggregateVMClusterProperty(SqlConnection connection, int _sessionID, int _aggregatePropertyID) : this(connection) {
				this.SessionID = _sessionID;
				this.AggregatePropertyID = _aggregatePropertyID;
			}
			#endregion
			#region Parameters
			
			/// <summary>
			/// Write-only; the setter forwards to SetValue under the same key registered in the
			/// parameterless constructor.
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
