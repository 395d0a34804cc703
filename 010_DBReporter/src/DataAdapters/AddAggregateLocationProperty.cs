	/*
	 * Describes the database call reporter.AddAggregateLocationProperty for PRBase: two Int32
	 * inputs plus @RootObjectsXml, which is typed DbType.Xml but supplied as a string.
	 * Registration happens once in the parameterless constructor, and the other constructors chain
	 * to it before setting a connection, a transaction or values.
	 */
	using System;
	using System.Data;
	using Microsoft.Data.SqlClient;
	
	namespace DBReporter.DataAdapters
	{
		public sealed class AddAggregateLocationProperty : PRBase
		{
			#region Constuctors
			public AddAggregateLocationProperty() : base("reporter.AddAggregateLocationProperty")
			{
				this.AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
				this.AddParameter("@RootObjectsXml", ParameterDirection.Input, "RootObjectsXml", DbType.Xml, 0, 0, -1);
				this.AddParameter("@AggregatePropertyID", ParameterDirection.Input, "AggregatePropertyID", DbType.Int32, 10, 0, 0);
			     }
			
			public AddAggregateLocationProperty(SqlConnection connection) : this() {
				this.SetConnection(connection);
			}
			
			public AddAggregateLocationProperty(SqlConnection connection, SqlTransaction transction) : this() {
				this.SetConnection(connection);
				this.SetTransaction(transction);
			}
			
			/// <summary>
			/// Chains through the connection constructor, so the parameters and the connection
			/// exist before the three setters run; this path attaches no transaction.
			/// </summary>
			public AddAggregateLocationProperty(SqlConnection connection, int _sessionID, string _rootObjectsXml, int _aggregatePropertyID) : this(connection) {
				this.SessionID = _sessionID;
				this.RootObjectsXml = _rootObjectsXml;
				this.AggregatePropertyID = _aggregatePropertyID;
			}
			#endregion
			#region Parameters
			
			public int SessionID {
				set { this.SetValue("@SessionID", value); }
			}
			
			/// <summary>
			/// The string goes to SetValue as given; nothing in this class parses it as XML.
			/// </summary>
			public string RootObjectsXml {
				set { this.SetValue("@RootObjectsXml", value); }
			}
			public int AggregatePropertyID {
				set { this.SetValue("@AggregatePropertyID", value); }
			}
			#endregion
		}
	}
