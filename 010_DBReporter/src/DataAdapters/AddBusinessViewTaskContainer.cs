	/*
	 * Describes the database call reporter.AddBusinessViewTaskContainer for PRBase, with one
	 * DbType.String input, @SiteName. It is registered in the parameterless constructor, which
	 * each other constructor chains to before attaching a connection, a transaction or a value.
	 */
	using System;
	using System.Data;
	using Microsoft.Data.SqlClient;
	
	namespace DBReporter.DataAdapters
	{
		public sealed class AddBusinessViewTaskContainer : PRBase
		{
			#region Constuctors
			public AddBusinessViewTaskContainer() : base("reporter.AddBusinessViewTaskContainer")
			{
				this.AddParameter("@SiteName", ParameterDirection.Input, "SiteName", DbType.String, 0, 0, 1024);
			     }
			
			public AddBusinessViewTaskContainer(SqlConnection connection) : this() {
				this.SetConnection(connection);
			}
			
			public AddBusinessViewTaskContainer(SqlConnection connection, SqlTransaction transction) : this() {
				this.SetConnection(connection);
				this.SetTransaction(transction);
			}
			
			public AddBusinessViewTaskContainer(SqlConnection connection, string _siteName) : this(connection) {
				this.SiteName = _siteName;
			}
			#endregion
			#region Parameters
			
			/// <summary>
			/// Write-only; the string reaches SetValue with no length or null check in this class.
			/// </summary>
			public string SiteName {
				set { this.SetValue("@SiteName", value); }
			}
			#endregion
		}
	}
