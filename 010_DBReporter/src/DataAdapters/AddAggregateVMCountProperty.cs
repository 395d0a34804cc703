	/*
	 * Describes the database call reporter.AddAggregateVMCountProperty for PRBase, with Int32
	 * inputs @SessionID and @AggregatePropertyID. They are registered by the parameterless
	 * constructor, which each other constructor chains to before attaching a connection, a
	 * transaction or values.
	 */
	using System;
	using System.Data;
	using Microsoft.Data.SqlClient;
	
	namespace DBReporter.DataAdapters
	{
		public sealed class AddAggregateVMCountProperty : PRBase
		{
			#region Constuctors
			public AddAggregateVMCountProperty() : base("reporter.AddAggregateVMCountProperty")
			{
				this.AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
				this.AddParameter("@AggregatePropertyID", ParameterDirection.Input, "AggregatePropertyID", DbType.Int32, 10, 0, 0);
			     }
			
			public AddAggregateVMCountProperty(SqlConnection connection) : this() {
				this.SetConnection(connection);
			}
			
			public AddAggregateVMCountProperty(SqlConnection connection, SqlTransaction transction) : this() {
				this.SetConnection(connection);
				this.SetTransaction(transction);
			}
			
			/// <summary>
			/// Takes both values up front but attaches no transaction; to get a transaction, use
			/// the two-argument constructor and set the properties afterwards.
			/// </summary>
			public AddAggregateVMCountProperty(SqlConnection connection, int _sessionID, int _aggregatePropertyID) : this(connection) {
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
