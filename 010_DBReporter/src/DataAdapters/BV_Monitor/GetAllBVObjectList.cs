/*
 * Names bv_monitor.GetAllBVObjectList for PRBase with no parameters, and the constructors only
 * supply a connection and an optional transaction.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
	public sealed class GetAllBVObjectList : PRBase
	{
		public GetAllBVObjectList() : base("bv_monitor.GetAllBVObjectList")
		{
		}

		public GetAllBVObjectList(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		public GetAllBVObjectList(SqlConnection connection, SqlTransaction transction) : this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

	}
}
