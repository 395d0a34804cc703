/*
 * Wraps bv_monitor.ClearTagRenameHistoryByRetention for PRBase with a single DateTime parameter,
 * UtcTime. All constructors chain to the one that registers it, and the value constructor also
 * attaches a connection but no transaction.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
	public sealed class ClearTagRenameHistoryByRetention : PRBase
	{
		public ClearTagRenameHistoryByRetention() : base("bv_monitor.ClearTagRenameHistoryByRetention")
		{
			this.AddParameter("@UtcTime", ParameterDirection.Input, "UtcTime", System.Data.DbType.DateTime, 0, 0, 0);
		}

		public ClearTagRenameHistoryByRetention(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		public ClearTagRenameHistoryByRetention(SqlConnection connection, SqlTransaction transction) : this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		public ClearTagRenameHistoryByRetention(SqlConnection connection, DateTime _utcTime) : this(connection)
		{
			this.UtcTime = _utcTime;
		}

		/// <summary>
		/// Write-only, and the DateTime is passed to SetValue unchanged.
		/// </summary>
		public DateTime UtcTime
		{
			set
			{
				this.SetValue("@UtcTime", value);
			}
		}
	}
}
