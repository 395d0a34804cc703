/*
 * Wraps businessview.GetServerSettings for PRBase with no declared parameters, so the constructors
 * only attach a connection and, optionally, a transaction.
 */
using System.Data.Common;
using Cyleno.Reporter.DataSetLib;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView
{
	public sealed class GetServerSettings : PRBase
	{
		public GetServerSettings() : base("businessview.GetServerSettings")
		{		
		}
		
		public GetServerSettings(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}

		public GetServerSettings(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}
		
	}
}
