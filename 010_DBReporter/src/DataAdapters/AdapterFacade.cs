/*
 * Offers two static Update overloads taking an entity name, a SqlConnection, optionally a
 * SqlTransaction, and a DataTable; as written, every call throws NotImplementedException reporting
 * an unknown entity, whatever the arguments.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
	// Provides a uniform method of updating tables in a dataset.
	public static class AdapterFacade
	{
		public static void Update(string entity, SqlConnection connection, DataTable table)
		{
			throw new NotImplementedException("Unknown entity specified");
		}

		public static void Update(string entity, SqlConnection connection, SqlTransaction transaction, DataTable table)
		{
			throw new NotImplementedException("Unknown entity specified");
		}
	}
}
