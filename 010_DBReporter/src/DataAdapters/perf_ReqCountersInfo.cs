/*
 * Binds reporter.perf_ReqCountersInfo, which takes one input, @requestXML, registered as
 * DbType.Xml. Every overload chains to the parameterless constructor, so the parameter exists
 * before a connection, a transaction or the XML text is applied.
 */
using System.Data;

namespace DBReporter.DataAdapters 
{
    public sealed class perf_ReqCountersInfo : Cyleno.Reporter.Shared.Data.PRBase
	{
		public perf_ReqCountersInfo() : base("reporter.perf_ReqCountersInfo")
		{					
			AddParameter("@requestXML", ParameterDirection.Input, "requestXML", DbType.Xml, 0, 0, -1);			
		}
		public perf_ReqCountersInfo(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public perf_ReqCountersInfo(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
		/// <summary>
		/// Assigns the XML after SetConnection and sets no transaction.
		/// </summary>
		public perf_ReqCountersInfo(Microsoft.Data.SqlClient.SqlConnection connection, string _requestXML) : this(connection)
		{
			requestXML = _requestXML;			
		}
						
		public string requestXML
		{
			// The key keeps the mixed-case spelling @requestXML used in AddParameter. Any change
			// must be made in both places.
			set { SetValue("@requestXML", value); }
		}
		
	}
}
