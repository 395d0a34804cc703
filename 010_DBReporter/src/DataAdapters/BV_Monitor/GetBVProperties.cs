/*
 * Wraps bv_monitor.GetBVProperties for PRBase with an object id, a type id and a boolean
 * IsCommited flag. All constructors chain to the parameterless one that registers these three
 * parameters, and each write-only property hands its value to SetValue under the matching name.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
	public sealed class GetBVProperties : PRBase
	{
		public GetBVProperties() : base("bv_monitor.GetBVProperties")
		{
			this.AddParameter("@objectId", ParameterDirection.Input, "objectId", System.Data.DbType.Int32, 10, 0, 0);
			this.AddParameter("@typeId", ParameterDirection.Input, "typeId", System.Data.DbType.Int32, 10, 0, 0);
			this.AddParameter("@IsCommited", ParameterDirection.Input, "IsCommited", System.Data.DbType.Boolean, 0, 0, 0);
		}

		public GetBVProperties(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		public GetBVProperties(SqlConnection connection, SqlTransaction transction) : this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// Assigns objectId, typeId and IsCommited in that order after chaining to
		/// this(connection), which attaches no transaction.
		/// </summary>
		public GetBVProperties(SqlConnection connection, int _objectId, int _typeId, bool _isCommited) : this(connection)
		{
			this.objectId = _objectId;
			this.typeId = _typeId;
			this.IsCommited = _isCommited;
		}

		public int objectId
		{
			set
			{
				this.SetValue("@objectId", value);
			}
		}

		public int typeId
		{
			set
			{
				this.SetValue("@typeId", value);
			}
		}

		public bool IsCommited
		{
			set
			{
				this.SetValue("@IsCommited", value);
			}
		}
	}
}
