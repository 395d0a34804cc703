/*
 * Binds reporter.MapVmLinksToVCloudVApps, which takes one Int32 input, @SessionID. Every
 * constructor chains to the parameterless one, so the parameter exists before SetValue is called
 * on it.
 */
using System;
using System.Data;

namespace DBReporter.DataAdapters 
{
    public sealed class MapVmLinksToVCloudVApps : Cyleno.Reporter.Shared.Data.PRBase
	{
		public MapVmLinksToVCloudVApps() : base("reporter.MapVmLinksToVCloudVApps")
		{					
			AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
		}
		public MapVmLinksToVCloudVApps(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public MapVmLinksToVCloudVApps(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
		/// <summary>
		/// Sets the session after the connection and attaches no transaction. To run inside a
		/// transaction, take the transaction overload and then assign SessionID.
		/// </summary>
		public MapVmLinksToVCloudVApps(Microsoft.Data.SqlClient.SqlConnection connection, int _sessionID) : this(connection)
		{
			SessionID = _sessionID;			
		}
						
		public int SessionID
		{
			set { SetValue("@SessionID", value); }
		}
		
	}
}
