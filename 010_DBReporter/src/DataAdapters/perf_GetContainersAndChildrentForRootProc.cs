/*
 * Binds reporter.perf_GetContainersAndChildrentForRootProc, which takes two inputs: @RootID as
 * Int32 and @RequestXml registered as DbType.Xml. Every overload chains to the parameterless
 * constructor, so both parameters exist before a connection, a transaction or values are applied.
 * Values arrive through the write-only properties, which forward to SetValue.
 */
using System;
using System.Data;

namespace DBReporter.DataAdapters 
{
    public sealed class perf_GetContainersAndChildrentForRootProc : Cyleno.Reporter.Shared.Data.PRBase
	{
		public perf_GetContainersAndChildrentForRootProc() : base("reporter.perf_GetContainersAndChildrentForRootProc")
		{					
			AddParameter("@RootID", ParameterDirection.Input, "RootID", DbType.Int32, 10, 0, 0);
			AddParameter("@RequestXml", ParameterDirection.Input, "RequestXml", DbType.Xml, 0, 0, -1);			
		}
		public perf_GetContainersAndChildrentForRootProc(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public perf_GetContainersAndChildrentForRootProc(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
		/// <summary>
		/// Assigns RootID and then RequestXml after the connection is set, with no transaction.
		/// </summary>
		public perf_GetContainersAndChildrentForRootProc(Microsoft.Data.SqlClient.SqlConnection connection, int _rootID, string _requestXml) : this(connection)
		{
			RootID = _rootID;
			RequestXml = _requestXml;			
		}
						
		public int RootID
		{
			set { SetValue("@RootID", value); }
		}
		public string RequestXml
		{
			// The XML travels as a plain string into a parameter registered as DbType.Xml. This
			// class does not parse or check it.
			set { SetValue("@RequestXml", value); }
		}
		
	}
}
