/*
 * Wraps bv_monitor.GetCustomAttributeValuesToMerge for PRBase. It registers the same single
 * CustomAttributeName string parameter, with 255 in its last number, as the ToImport adapter and
 * differs from it only in the routine name.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
	public sealed class GetCustomAttributeValuesToMerge : PRBase
	{
		public GetCustomAttributeValuesToMerge() : base("bv_monitor.GetCustomAttributeValuesToMerge")
		{
			this.AddParameter("@CustomAttributeName", ParameterDirection.Input, "CustomAttributeName", System.Data.DbType.String, 0, 0, 255);
		}

		public GetCustomAttributeValuesToMerge(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		public GetCustomAttributeValuesToMerge(SqlConnection connection, SqlTransaction transction) : this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// Chains to this(connection) and then sets the name, so no transaction is attached on this
		/// path.
		/// </summary>
		public GetCustomAttributeValuesToMerge(SqlConnection connection, string _customAttributeName) : this(connection)
		{
			this.CustomAttributeName = _customAttributeName;
		}

		public string CustomAttributeName
		{
			set
			{
				this.SetValue("@CustomAttributeName", value);
			}
		}
	}
}
