/*
 * Runs the UpdateDataForLegacyDbScheme command once for a given date and session flag, on its own
 * connection, with DBProvider's timeout set directly on the command.
 */
using System;
using DBPrivate;
using DBReporter.DataAdapters;
using DBReporter.DataAdapters.Reporting;

namespace DBReporter.DBClasses
{
	public static class DBReporting
	{
		public static void UpdateDataForLegacyDbScheme(DateTime dt, bool createNewSessions)
		{
			using (SqlConnectionExt conn = new SqlConnectionExt(DBProvider.ConnectionString))
			using (UpdateDataForLegacyDbScheme cmd = new UpdateDataForLegacyDbScheme(conn.Connection, dt, createNewSessions))
			{
				cmd.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
				cmd.ExecuteNonQuery();
			}
		}
	}
}
