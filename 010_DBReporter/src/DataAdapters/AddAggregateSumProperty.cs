	/*
	 * Describes the database call reporter.AddAggregateSumProperty for PRBase, with three Int32
	 * inputs: @SessionID, @PropertyID and @AggregatePropertyID. The parameterless constructor
	 * registers all three, and every other constructor chains to it, so the keys exist before a
	 * connection, a transaction or a value is set.
	 */
	using System;
	using System.Data;
	using Microsoft.Data.SqlClient;
	
	namespace DBReporter.DataAdapters
	{
		public sealed class AddAggregateSumProperty : PRBase
		{
			#region Constuctors
			public AddAggregateSumProperty() : base("reporter.AddAggregateSumProperty")
			{
				this.AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
				this.AddParameter("@PropertyID", ParameterDirection.Input, "PropertyID", DbType.Int32, 10, 0, 0);
				this.AddParameter("@AggregatePropertyID", ParameterDirection.Input, "AggregatePropertyID", DbType.Int32, 10, 0, 0);
			     }
			
			public AddAggregateSumProperty(SqlConnection connection) : this() {
				this.SetConnection(connection);
			}
			
			public AddAggregateSumProperty(SqlConnection connection, SqlTransaction transction) : this() {
				this.SetConnection(connection);
				this.SetTransaction(transction);
			}
			
			/// <summary>
			/// Sets the values only after this(connection) has registered the keys and set the
			/// connection; this constructor attaches no transaction.
			/// </summary>
			public AddAggregateSumProperty(SqlConnection connection, int _sessionID, int _propertyID, int _aggregatePropertyID) : this(connection) {
				this.SessionID = _sessionID;
				this.PropertyID = _propertyID;
				this.AggregatePropertyID = _aggregatePropertyID;
			}
			#endregion
			#region Parameters
			
			public int SessionID {
				set { this.SetValue("@SessionID", value); }
			}
			public int PropertyID {
				set { this.SetValue("@PropertyID", value); }
			}
			public int AggregatePropertyID {
				set { this.SetValue("@AggregatePropertyID", value); }
			}
			#endregion
		}
	}
