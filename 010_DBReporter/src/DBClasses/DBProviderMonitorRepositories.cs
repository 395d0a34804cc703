/*
 * Base for classes that list monitor repositories. The subclass maps each record to its own type,
 * and RetrieveBpMonitorRepositoriesFromDB streams the results lazily from one
 * GetMonitorRepositories command.
 */
using System.Collections.Generic;
using System.Data;
using DBPrivate;
using DBReporter.DataAdapters;
using DBReporter.DataObjects;
using Microsoft.Data.SqlClient;

namespace DBReporter.DBClasses
{
	#region DBProviderMonitorRepositories

	public abstract class DBProviderMonitorRepositories<TBpMonitorRepository>
	{
		/// <summary>
		/// Receives the live reader, so copy values out before returning.
		/// </summary>
		protected abstract TBpMonitorRepository ReadBpMonitorRepositoryRow(IDataRecord record);
		protected IEnumerable<TBpMonitorRepository> RetrieveBpMonitorRepositoriesFromDB()
		{
			using (var sqlConn = new SqlConnectionExt(DBProvider.ConnectionString))
			using (var sqlCmd = new GetMonitorRepositories(sqlConn.Connection))
			using (var reader = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection))
			{
				if (reader.HasRows)
				{
					while (reader.Read())
					{
						yield return ReadBpMonitorRepositoryRow(reader);
					}
				}
				reader.Close();
			}
		}
	}

	#endregion
}
