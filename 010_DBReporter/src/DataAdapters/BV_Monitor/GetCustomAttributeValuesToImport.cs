/*
 * Wraps bv_monitor.GetCustomAttributeValuesToImport for PRBase with one string parameter,
 * CustomAttributeName, which is registered with 255 in its last number. Every constructor chains
 * to the registering one.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
	public sealed class GetCustomAttributeValuesToImport : PRBase
	{
		public GetCustomAttributeValuesToImport() : base("bv_monitor.GetCustomAttributeValuesToImport")
		{
			this.AddParameter("@CustomAttributeName", ParameterDirection.Input, "CustomAttributeName", System.Data.DbType.String, 0, 0, 255);
		}

		public GetCustomAttributeValuesToImport(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		public GetCustomAttributeValuesToImport(SqlConnection connection, SqlTransaction transction) : this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// Sets the attribute name after chaining to this(connection), so no transaction is
		/// attached. Use the (connection, transaction) overload and the setter to run inside one.
		/// </summary>
		public GetCustomAttributeValuesToImport(SqlConnection connection, string _customAttributeName) : this(connection)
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
