using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
	/// <summary>
	/// Description of AdapterFacade.
	/// </summary>
	public static class AdapterFacade
	{
		/// <summary>
		/// Description of Update.
		/// </summary>
		public static void Update(string entity, SqlConnection connection, DataTable table)
		{
			// Every entity name reaches this throw, so any call fails whatever arguments are
			// passed.
			throw new NotImplementedException("Unknown entity specified");
		}
		
		
		/// <summary>
		/// Description of Update with a transaction.
		/// </summary>
		public static void Update(string entity, SqlConnection connection, SqlTransaction transaction, DataTable table)
		{
			// Same as the overload without a transaction: every call throws regardless of entity
			// or table.
			throw new NotImplementedException("Unknown entity specified");
		}
	}
}
