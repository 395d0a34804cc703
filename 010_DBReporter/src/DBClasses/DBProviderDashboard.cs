/*
 * Reads and writes dashboard records in SQL Server, using a connection string given to the
 * constructor or to Initialize. GetDashboard runs a reader command and maps each row through
 * FillDashboardRowFromReader, which turns a null Infrastructure into -1 and a null SampleSignature
 * or DashboardColor into an empty string. The UpdateDashboard overloads read those same values,
 * and image IDs of zero or less, as "no value" when they build add and update commands. Saving
 * picks add, update or delete from the row's Modifier. The public overload wraps that in its own
 * transaction, while the four-argument overload joins a caller's connection and transaction. Each
 * method opens its own connection unless one is passed in, and each applies DBProvider's command
 * timeout.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Collections.Generic;
using DBPrivate;
using DBCommon;
using DBReporter.DataObjects;
using DBReporter.DataAdapters;
using Microsoft.Data.SqlClient;

namespace DBReporter.DBClasses
{
	#region DBProviderDashboard

	public class DBProviderDashboard
	{
		/// <summary>
		/// Set by the string constructor or by Initialize; the parameterless constructor leaves it
		/// unset, so call Initialize before any method that opens a connection.
		/// </summary>
		private String _connectionString;
		public DBProviderDashboard()
		{ }

		public void Initialize(String connectionString)
		{
			_connectionString = connectionString;
		}

		public DBProviderDashboard(String connectionString)
		{
			_connectionString = connectionString;
		}

		/// <summary>
		/// Same as the two-argument overload with deletedOnly set to false.
		/// </summary>
		public List<DashboardRow> GetDashboard(Int32? id)
		{
			return GetDashboard(id, false);
		}

		public List<DashboardRow> GetDashboard(Int32? id, Boolean deletedOnly)
		{
			List<DashboardRow> retVal = new List<DashboardRow>();
			using(SqlConnectionExt conn = new SqlConnectionExt(_connectionString))
			using(var cmd = new GetDashboard(conn.Connection))
			{
				cmd.Command.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
				// A null id leaves the command's ID unassigned rather than sending a value.
				if (id.HasValue)
				{ cmd.ID = id.Value; }
				cmd.Deleted = deletedOnly;
				var rdr = cmd.ExecuteReader();
				// With no rows the result is an empty list, not null.
				if (rdr.HasRows)
				{
					while (rdr.Read())
					{
						DashboardRow row = new DashboardRow();
						FillDashboardRowFromReader(rdr, row);
						retVal.Add(row);
					}
				}
				rdr.Close();
			}
			return retVal;
		}

		/// <summary>
		/// ID, Position and Publish are read with no null check. Config, Author, Name and the two
		/// image columns are assigned only when not null, so otherwise they keep the row's existing
		/// values.
		/// </summary>
		public static void FillDashboardRowFromReader(SqlDataReader reader, DashboardRow dashboard)
		{
			dashboard.ID = reader.GetInt32(reader.GetOrdinal("ID"));
			if (reader.IsDBNull(reader.GetOrdinal("Config")) == false)
			{ dashboard.Config = reader.GetString(reader.GetOrdinal("Config")); }
			if (reader.IsDBNull(reader.GetOrdinal("Author")) == false)
			{ dashboard.Author = reader.GetString(reader.GetOrdinal("Author")); }
			if (reader.IsDBNull(reader.GetOrdinal("Name")) == false)
			{ dashboard.Name = reader.GetString(reader.GetOrdinal("Name")); }
			if (reader.IsDBNull(reader.GetOrdinal("DashboardImage")) == false)
			{ dashboard.DashboardImage = reader.GetInt32(reader.GetOrdinal("DashboardImage")); }
			if (reader.IsDBNull(reader.GetOrdinal("DashboardImageHover")) == false)
			{ dashboard.DashboardImageHover = reader.GetInt32(reader.GetOrdinal("DashboardImageHover")); }
			// Null Infrastructure becomes -1 and null SampleSignature or DashboardColor become
			// empty strings. UpdateDashboard's >= 0 and IsNullOrEmpty checks treat these as "no
			// value", so such a row binds no parameter for them when it is saved.
			if (reader.IsDBNull(reader.GetOrdinal("Infrastructure")) == false)
			{ dashboard.Infrastructure = reader.GetInt32(reader.GetOrdinal("Infrastructure")); }
			else
			{ dashboard.Infrastructure = -1; }
			if (reader.IsDBNull(reader.GetOrdinal("SampleSignature")) == false)
			{ dashboard.SampleSignature = reader.GetString(reader.GetOrdinal("SampleSignature")); }
			else
			{ dashboard.SampleSignature = String.Empty; }
			if (reader.IsDBNull(reader.GetOrdinal("DashboardColor")) == false)
			{ dashboard.DashboardColor = reader.GetString(reader.GetOrdinal("DashboardColor")); }
			else
			{ dashboard.DashboardColor = String.Empty; }
			dashboard.Position = reader.GetInt32(reader.GetOrdinal("Position"));
			dashboard.Publish = reader.GetBoolean(reader.GetOrdinal("Publish"));

			// Ends with ApplyChanges, the same call UpdateDashboard makes after a successful
			// commit.
			dashboard.ApplyChanges();
		}

		/// <summary>
		/// Because all dashboard entity records are stored in a single table we need to know 
		/// the height of one particular dashboard.
		/// For performance reasons we implement this method using a stored procedure.  
		/// </summary>
		public int GetDashboardHeight(int dashboardID)
		{
			// The stored procedure's RETURN value comes back through this ReturnValue parameter,
			// which is read after ExecuteNonQuery. If it is DBNull, the method returns -1 instead.
			SqlParameter paramRetVal = new SqlParameter("RET_VAL", SqlDbType.Int);
			paramRetVal.Direction = ParameterDirection.ReturnValue;

			SqlParameter paramDashboardID = new SqlParameter("DashboardID", SqlDbType.Int);
			paramDashboardID.Value = dashboardID;

			using (SqlConnectionExt conn = new SqlConnectionExt(_connectionString))
			using (SqlCommand cmd = new SqlCommand("reporter.GetDashboardHeight", conn.Connection))
			{
				cmd.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();

				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.Add(paramRetVal);
				cmd.Parameters.Add(paramDashboardID);

				cmd.ExecuteNonQuery();

				if (paramRetVal.Value != System.DBNull.Value)
				{return (int)paramRetVal.Value;}
			}
			return -1;
		}

		public int UpdateDashboard(DashboardRow dashboard)
		{
			// An unchanged row never touches the database; the method just returns its ID.
			if (dashboard.Modifier == DataSets.RowModifier.Unchanged)
			{ return dashboard.ID; }

			int result = 0;
			using (SqlConnectionExt conn = new SqlConnectionExt(_connectionString))
			{
				// One transaction covers the row's add, update or delete. ApplyChanges runs only
				// after Commit succeeds.
				SqlTransaction trans = conn.Connection.BeginTransaction();
				try
				{
					result = UpdateDashboard(dashboard, result, conn, trans);
					trans.Commit();
					dashboard.ApplyChanges();
				}
				catch (DataBaseLockedException lockEx)
				{
					// DataBaseLockedException, SqlException and SqlNullValueException each roll
					// back the transaction, revert the row with RejectChanges and rethrow. Other
					// exception types bypass these handlers.
					trans.Rollback();
					dashboard.RejectChanges();
					throw lockEx;
				}
				catch (SqlException sqlEx)
				{
					trans.Rollback();
					dashboard.RejectChanges();
					throw sqlEx;
				}
				catch (SqlNullValueException sqlNullEx)
				{
					trans.Rollback();
					dashboard.RejectChanges();
					throw sqlNullEx;
				}
				// Added returns the new ID, Changed returns the row's ID, and Deleted returns 0,
				// because result starts at 0 and the delete branch leaves it unchanged.
				return result;
			}
		}

		public void RestoreDashboard(int dashboardID)
		{
			using (SqlConnectionExt conn = new SqlConnectionExt(_connectionString))
			using (RestoreDashboard cmdRestore = new RestoreDashboard(conn.Connection))
			{
				cmdRestore.Command.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
				cmdRestore.ID = dashboardID;
				// Position is always sent as -1 here; the caller supplies no position.
				cmdRestore.Position = -1;
				cmdRestore.ExecuteNonQuery();
			}
		}

		public void UpdateDashboardPosition(int dashboardID, int position)
		{
			using (SqlConnectionExt conn = new SqlConnectionExt(_connectionString))
			using (UpdateDashboardPosition cmdUpdate = new UpdateDashboardPosition(conn.Connection))
			{
				cmdUpdate.Command.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
				cmdUpdate.ID = dashboardID;
				cmdUpdate.Position = position;
				cmdUpdate.ExecuteNonQuery();
			}
		}

		public void SetDashboardPublishState(int dashboardID, Boolean publish)
		{
			using (SqlConnectionExt conn = new SqlConnectionExt(_connectionString))
			using (SetDashboardPublishState cmdUpdate = new SetDashboardPublishState(conn.Connection))
			{
				cmdUpdate.Command.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
				cmdUpdate.ID = dashboardID;
				cmdUpdate.Publish = publish;
				cmdUpdate.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Runs inside the caller's connection and transaction and neither commits nor rolls back.
		/// </summary>
		public void SetDashboardPublishState(int dashboardID, Boolean publish, SqlConnectionExt sqlConn, SqlTransaction transaction)
		{
			using (SetDashboardPublishState cmdUpdate = new SetDashboardPublishState(sqlConn.Connection, transaction))
			{
				cmdUpdate.Command.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
				cmdUpdate.ID = dashboardID;
				cmdUpdate.Publish = publish;
				cmdUpdate.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Does no transaction handling or ApplyChanges itself; the caller owns commit, rollback
		/// and row state. For Deleted, or a Modifier not matched below, the result argument comes
		/// back unchanged: passing 0 for a deleted row returns 0.
		/// </summary>
		public int UpdateDashboard(DashboardRow dashboard, int result, SqlConnectionExt sqlConn, SqlTransaction transaction)
		{
			//use sqlConnection that is passed in from method, and create command with the passed in transaction from the method
			switch (dashboard.Modifier)
			{
				case DataSets.RowModifier.Added:
					using (AddDashboard cmdAdd = new AddDashboard(sqlConn.Connection, transaction))
					{
						cmdAdd.Command.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
						cmdAdd.Author = dashboard.Author;
						cmdAdd.Config = dashboard.Config;
						cmdAdd.Name = dashboard.Name;
						cmdAdd.Position = dashboard.Position;
						// Optional values are bound only when they hold a real value: image IDs
						// above 0, Infrastructure of 0 or more, and non-empty strings. For
						// example, Infrastructure -1 from FillDashboardRowFromReader leaves that
						// parameter unset.
						if (dashboard.DashboardImage > 0)
						{ cmdAdd.DashboardImage = dashboard.DashboardImage; }
						if (dashboard.DashboardImageHover > 0)
						{ cmdAdd.DashboardImageHover = dashboard.DashboardImageHover; }
						if (dashboard.Infrastructure >= 0)
						{ cmdAdd.Infrastructure = dashboard.Infrastructure; }
						if (string.IsNullOrEmpty(dashboard.SampleSignature) == false)
						{ cmdAdd.SampleSignature = dashboard.SampleSignature; }
						if (string.IsNullOrEmpty(dashboard.DashboardColor) == false)
						{ cmdAdd.DashboardColor = dashboard.DashboardColor; }
						cmdAdd.ExecuteNonQuery();
						// The ID produced by the add command goes into TempId and is returned;
						// dashboard.ID itself is not changed here.
						dashboard.TempId = cmdAdd.ID;
						result = cmdAdd.ID;
					}
					break;

				case DataSets.RowModifier.Changed:
					using (UpdateDashboard cmdUpdate = new UpdateDashboard(sqlConn.Connection, transaction))
					{
						cmdUpdate.Command.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
						cmdUpdate.Author = dashboard.Author;
						cmdUpdate.Config = dashboard.Config;
						cmdUpdate.Name = dashboard.Name;
						cmdUpdate.ID = dashboard.ID;
						cmdUpdate.Position = dashboard.Position;
						// Same optional-value rules as the Added branch; the ID identifies which
						// row to update.
						if (dashboard.DashboardImage > 0)
						{ cmdUpdate.DashboardImage = dashboard.DashboardImage; }
						if (dashboard.DashboardImageHover > 0)
						{ cmdUpdate.DashboardImageHover = dashboard.DashboardImageHover; }
						if (dashboard.Infrastructure >= 0)
						{ cmdUpdate.Infrastructure = dashboard.Infrastructure; }
						if (string.IsNullOrEmpty(dashboard.SampleSignature) == false)
						{ cmdUpdate.SampleSignature = dashboard.SampleSignature; }
						if (string.IsNullOrEmpty(dashboard.DashboardColor) == false)
						{ cmdUpdate.DashboardColor = dashboard.DashboardColor; }
						cmdUpdate.ExecuteNonQuery();
						result = dashboard.ID;
					}
					break;

				case DataSets.RowModifier.Deleted:
					using (DeleteDashboard cmdDelete = new DeleteDashboard(sqlConn.Connection, transaction))
					{
						cmdDelete.Command.CommandTimeout = DBProvider.GetCommandTimeoutSeconds();
						cmdDelete.ID = dashboard.ID;
						// The delete sends the current UTC time along with the ID.
						cmdDelete.DateUTC = DateTime.UtcNow;
						cmdDelete.ExecuteNonQuery();
					}
					break;
			}
			return result;
		}

		public String GetWidgetNameByDashboardWidget(DashboardWidgetRow rd)
		{
			// Only the first returned widget's Name is used; an empty list gives an empty string.
			List<ExtensionItemWidgetRow> renderers = DBProvider.SSRS.GetWidget(rd.ExtensionItemWidget);
			if (renderers.Count > 0)
			{
				return renderers[0].Name;
			}
			else
			{
				return string.Empty;
			}
		}



		/// <summary>
		/// Maps a reader row onto an ExtensionItemWidgetRow. Name, DisplayName, IsCustom and
		/// ReportBased are read without null checks. Description, SourceCode, CSS, PreviewImage and
		/// ExtensionItem are set only when not null, and then ApplyChanges is called.
		/// </summary>
		public static void FillDashboardChartTypeRowFromReader(SqlDataReader reader, ExtensionItemWidgetRow row)
		{			
			row.ID = reader.GetInt32(reader.GetOrdinal("ID"));
			row.Name = reader.GetString(reader.GetOrdinal("Name"));
			if (reader.IsDBNull(reader.GetOrdinal("Description")) == false)
			{ row.Description = reader.GetString(reader.GetOrdinal("Description")); }
			row.IsCustom = reader.GetBoolean(reader.GetOrdinal("IsCustom"));
			if (!reader.IsDBNull(reader.GetOrdinal("SourceCode")))
			{ row.SourceCode = reader.GetInt32(reader.GetOrdinal("SourceCode")); }
			if (!reader.IsDBNull(reader.GetOrdinal("CSS")))
			{ row.CSS = reader.GetInt32(reader.GetOrdinal("CSS")); }
			if (!reader.IsDBNull(reader.GetOrdinal("PreviewImage")))
			{ row.PreviewImage = reader.GetInt32(reader.GetOrdinal("PreviewImage")); }
			if (!reader.IsDBNull(reader.GetOrdinal("ExtensionItem")))
			{ row.ExtensionItem = reader.GetInt32(reader.GetOrdinal("ExtensionItem")); }
			row.DisplayName = reader.GetString(reader.GetOrdinal("DisplayName"));
			row.ReportBased = reader.GetBoolean(reader.GetOrdinal("ReportBased"));
									

			row.ApplyChanges();
		}
	}
	#endregion
}
