/*
 * Binds reporter.MapVmLinksToVCloudVAppTemplates, which takes one Int32 input, @SessionID. The
 * parameterless constructor registers it, and every other overload chains to it first.
 */
using System;
using System.Data;

namespace DBReporter.DataAdapters 
{
    public sealed class MapVmLinksToVCloudVAppTemplates : Cyleno.Reporter.Shared.Data.PRBase
	{
		public MapVmLinksToVCloudVAppTemplates() : base("reporter.MapVmLinksToVCloudVAppTemplates")
		{					
			AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
		}
		public MapVmLinksToVCloudVAppTemplates(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public MapVmLinksToVCloudVAppTemplates(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
		/// <summary>
		/// Runs the connection-only overload and then assigns the session, so no transaction is
		/// set. For a transaction, use the two-argument transaction overload followed by the
		/// SessionID setter.
		/// </summary>
		public MapVmLinksToVCloudVAppTemplates(Microsoft.Data.SqlClient.SqlConnection connection, int _sessionID) : this(connection)
		{
			SessionID = _sessionID;			
		}
						
		public int SessionID
		{
			set { SetValue("@SessionID", value); }
		}
		
	}
}
