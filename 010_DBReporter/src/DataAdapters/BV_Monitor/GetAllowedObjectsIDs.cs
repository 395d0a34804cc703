/*
 * Wraps bv_monitor.GetAllowedObjectsIDs for PRBase with one string parameter, SID, which is
 * registered with 184 in its last number.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
	public sealed class GetAllowedObjectsIDs : PRBase
	{
		public GetAllowedObjectsIDs() : base("bv_monitor.GetAllowedObjectsIDs")
		{
			this.AddParameter("@SID", ParameterDirection.Input, "SID", System.Data.DbType.String, 0, 0, 184);
		}

		public GetAllowedObjectsIDs(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		public GetAllowedObjectsIDs(SqlConnection connection, SqlTransaction transction) : this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// Sets SID after chaining to this(connection), so no transaction is attached.
		/// </summary>
		public GetAllowedObjectsIDs(SqlConnection connection, string _sid) : this(connection)
		{
			this.SID = _sid;
		}

		/// <summary>
		/// Write-only, and the string goes to SetValue as given.
		/// </summary>
		public string SID
		{
			set
			{
				this.SetValue("@SID", value);
			}
		}
	}
}
