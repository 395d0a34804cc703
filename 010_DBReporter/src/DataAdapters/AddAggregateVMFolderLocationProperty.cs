	/*
	 * Describes the database call reporter.AddAggregateVMFolderLocationProperty for PRBase, whose
	 * inputs are @SessionID, @RootObjectsXml and @AggregatePropertyID; the XML input is typed
	 * DbType.Xml but set from a string. The parameterless constructor registers all three, and the
	 * other constructors chain to it before attaching a connection, a transaction or values.
	 */
	using System;
	using System.Data;
	using Microsoft.Data.SqlClient;
	
	namespace DBReporter.DataAdapters
	{
		public sealed class AddAggregateVMFolderLocationProperty : PRBase
		{
			#region Constuctors
			public AddAggregateVMFolderLocationProperty() : base("reporter.AddAggregateVMFolderLocationProperty")
			{
				this.AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
				this.AddParameter("@RootObjectsXml", ParameterDirection.Input, "RootObjectsXml", DbType.Xml, 0, 0, -1);
				this.AddParameter("@AggregatePropertyID", ParameterDirection.Input, "AggregatePropertyID", DbType.Int32, 10, 0, 0);
			     }
			
			public AddAggregateVMFolderLocationProperty(SqlConnection connection) : this() {
				this.SetConnection(connection);
			}
			
			public AddAggregateVMFolderLocationProperty(SqlConnection connection, SqlTransaction transction) : this() {
				this.SetConnection(connection);
				this.SetTransaction(transction);
			}
			
			/// <summary>
			/// Goes through this(connection), so the keys and the connection are set before the
			/// values; no transaction is attached on this path.
			/// </summary>
			public AddAggregateVMFolderLocationProperty(SqlConnection connection, int _sessionID, string _rootObjectsXml, int _aggregatePropertyID) : this(connection) {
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
			/// Passed on unchanged; nothing in this class checks that the string is well-formed
			/// XML.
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
