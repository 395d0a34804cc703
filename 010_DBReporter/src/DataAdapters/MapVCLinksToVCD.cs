/*
 * Binds reporter.MapVCLinksToVCD, which takes one Int32 input, @SessionID. Every overload chains
 * to the parameterless constructor, so the parameter is registered before a connection, a
 * transaction or the session value is applied.
 */
using System;
using System.Data;

namespace DBReporter.DataAdapters 
{
    public sealed class MapVCLinksToVCD : Cyleno.Reporter.Shared.Data.PRBase
	{
		public MapVCLinksToVCD() : base("reporter.MapVCLinksToVCD")
		{					
			AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
		}
		public MapVCLinksToVCD(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public MapVCLinksToVCD(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
		/// <summary>
		/// Sets SessionID after SetConnection and attaches no transaction. Combine the transaction
		/// overload with the property when both are needed.
		/// </summary>
		public MapVCLinksToVCD(Microsoft.Data.SqlClient.SqlConnection connection, int _sessionID) : this(connection)
		{
			SessionID = _sessionID;			
		}
						
		public int SessionID
		{
			set { SetValue("@SessionID", value); }
		}
		
	}
}
