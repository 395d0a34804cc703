/*
 * Wraps bv_monitor.GetBVObjectList for PRBase with a single Int32 parameter, RootID. Every
 * constructor chains to the one that registers it.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
	public sealed class GetBVObjectList : PRBase
	{
		public GetBVObjectList() : base("bv_monitor.GetBVObjectList")
		{
			this.AddParameter("@RootID", ParameterDirection.Input, "RootID", System.Data.DbType.Int32, 10, 0, 0);
		}

		public GetBVObjectList(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		public GetBVObjectList(SqlConnection connection, SqlTransaction transction) : this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// RootID is the only input. This overload sets it with a connection attached but no
		/// transaction.
		/// </summary>
		public GetBVObjectList(SqlConnection connection, int _rootID) : this(connection)
		{
			this.RootID = _rootID;
		}

		public int RootID
		{
			set
			{
				this.SetValue("@RootID", value);
			}
		}
	}
}
