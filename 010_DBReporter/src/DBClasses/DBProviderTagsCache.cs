/*
 * Static access to tag data stored in the database as strings: a per-host tag cache, a per-host
 * tag assignment cache and one pair of PSC strings. Each Load method opens its own connection,
 * runs its command with DBProvider's timeout and reads only the first returned row. Each Save
 * method passes its strings to a matching command. Nothing is held in memory here; every call goes
 * to the database.
 */
using System.Data;
using Utilities;
using DBPrivate;
using DBReporter.DataObjects;
using DBReporter.DataAdapters;
using DataSets;
using Microsoft.Data.SqlClient;

namespace DBReporter.DBClasses
{
	#region DBProviderTagCache

	public static class DBProviderTagsCache
	{
		/// <summary>
		/// The readers look columns up by these names, so they must match the columns the load
		/// commands return.
		/// </summary>
		private const string CacheData_ColumnName = "CacheData";
		private const string PscByVc_ColumnName = "PscByVc";
		private const string PscByName_ColumnName = "PscByName";


		public static string LoadTagsCache(string hostName)
		{
			string cacheData = string.Empty;
			using (SqlConnectionExt conn = new SqlConnectionExt(DBProvider.ConnectionString))
			using (LoadTagsCache cmd = new LoadTagsCache(conn.Connection, hostName))
			{
				cmd.Command.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
				using (SqlDataReader rdr = cmd.ExecuteReader())
				{
					// Only the first row counts, because the loop breaks after one read; with no
					// rows the method returns an empty string.
					if (rdr.HasRows)
					{
						while (rdr.Read())
						{
							cacheData = rdr.GetString(rdr.GetOrdinal(CacheData_ColumnName));

							break;
						}
					}
					rdr.Close();
				}
			}

			return cacheData;
		}

		public static string LoadTagAssignmentCache(string hostName)
		{
			string cacheData = string.Empty;

			using (SqlConnectionExt conn = new SqlConnectionExt(DBProvider.ConnectionString))
			using (LoadTagAssignmentCache cmd = new LoadTagAssignmentCache(conn.Connection, hostName))
			{
				cmd.Command.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
				using (SqlDataReader rdr = cmd.ExecuteReader())
				{
					// Same first-row-only rule as LoadTagsCache.
					if (rdr.HasRows)
					{
						while (rdr.Read())
						{
							cacheData = rdr.GetString(rdr.GetOrdinal(CacheData_ColumnName));

							break;
						}
					}
					rdr.Close();
				}
			}

			return cacheData;
		}

		/// <summary>
		/// Returns a PscCache even when no row comes back; both properties then stay null rather
		/// than empty.
		/// </summary>
		public static PscCache LoadTagsPscCache()
		{
			PscCache pscCache = new PscCache();

			using (SqlConnectionExt conn = new SqlConnectionExt(DBProvider.ConnectionString))
			using (LoadTagsPscCache cmd = new LoadTagsPscCache(conn.Connection))
			{
				cmd.Command.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
				using (SqlDataReader rdr = cmd.ExecuteReader())
				{
					if (rdr.HasRows)
					{
						while (rdr.Read())
						{
							pscCache.PscByVc = rdr.GetString(rdr.GetOrdinal(PscByVc_ColumnName));
							pscCache.PscByName = rdr.GetString(rdr.GetOrdinal(PscByName_ColumnName));

							break;
						}
					}
					rdr.Close();
				}
			}

			return pscCache;
		}

		/// <summary>
		/// Each save opens a new connection and runs one non-query command. The per-host methods
		/// pass the host name together with the string to store.
		/// </summary>
		public static void SaveTagsCache(string hostName, string cacheData)
		{
			using (SqlConnectionExt conn = new SqlConnectionExt(DBProvider.ConnectionString))
			using (SaveTagsCache cmd = new SaveTagsCache(conn.Connection, hostName, cacheData))
			{
				cmd.Command.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
				cmd.ExecuteNonQuery();
			}
		}

		public static void SaveTagAssignmentCache(string hostName, string cacheData)
		{
			using (SqlConnectionExt conn = new SqlConnectionExt(DBProvider.ConnectionString))
			using (SaveTagAssignmentCache cmd = new SaveTagAssignmentCache(conn.Connection, hostName, cacheData))
			{
				cmd.Command.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
				cmd.ExecuteNonQuery();
			}
		}

		public static void SaveTagsPscCache(string PscByVc, string PscByName)
		{
			using (SqlConnectionExt conn = new SqlConnectionExt(DBProvider.ConnectionString))
			using (SaveTagsPscCache cmd = new SaveTagsPscCache(conn.Connection, PscByVc, PscByName))
			{
				cmd.Command.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
				cmd.ExecuteNonQuery();
			}
		}



		/// <summary>
		/// Holds the two PSC strings read from one row by LoadTagsPscCache.
		/// </summary>
		public class PscCache
		{
			public string PscByVc { get; set; }
			public string PscByName { get; set; }

			public PscCache() { }
		}
	}

	#endregion
}
