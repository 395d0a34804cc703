/*
 * Wraps bv_monitor.DeletePreviousTag for PRBase with two Int32 parameters, a tag id and a host id.
 * These are the same pair, with the same names and types, that follow UtcTime in
 * AddTagRenameHistory.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
	public sealed class DeletePreviousTag : PRBase
	{
		public DeletePreviousTag() : base("bv_monitor.DeletePreviousTag")
		{
			this.AddParameter("@TagId", ParameterDirection.Input, "TagId", System.Data.DbType.Int32, 10, 0, 0);
			this.AddParameter("@HostId", ParameterDirection.Input, "HostId", System.Data.DbType.Int32, 10, 0, 0);
		}

		public DeletePreviousTag(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		public DeletePreviousTag(SqlConnection connection, SqlTransaction transction) : this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// Chains to this(connection). When the call must join a transaction, use the (connection,
		/// transaction) overload and then the setters.
		/// </summary>
		public DeletePreviousTag(SqlConnection connection, int _tagId, int _hostId) : this(connection)
		{
			this.TagId = _tagId;
			this.HostId = _hostId;
		}

		public int TagId
		{
			set
			{
				this.SetValue("@TagId", value);
			}
		}

		public int HostId
		{
			set
			{
				this.SetValue("@HostId", value);
			}
		}
	}
}
