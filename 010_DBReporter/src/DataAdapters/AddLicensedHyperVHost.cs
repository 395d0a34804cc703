/*
 * Wraps the reporter.AddLicensedHyperVHost routine with the same four parameters as
 * AddLicensedHost: ID, object key, name and CPU count. The chaining constructors register the
 * parameters before setting the connection or values, and ID is the only readable value.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
	/// <summary>
	/// Performs "AddLicensedHyperVHost" function
	/// </summary>
	public sealed class AddLicensedHyperVHost: PRBase
	{
		public AddLicensedHyperVHost():base("reporter.AddLicensedHyperVHost")
		{
			AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
			// ObjectKey is registered before Name, the reverse of AddLicensedHost. The all-values
			// constructor follows this order too, so code copied between the two classes can swap
			// two same-typed strings unnoticed.
			AddParameter("@ObjectKey", ParameterDirection.Input, "ObjectKey", DbType.String, 0, 0, 300);
			AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, 300);
			AddParameter("@CPUCount", ParameterDirection.Input, "CPUCount", DbType.Byte, 3, 0, 0);
		}

		public AddLicensedHyperVHost(SqlConnection connection):this()
		{
			SetConnection(connection);
		}

		public AddLicensedHyperVHost(SqlConnection connection, SqlTransaction transction):this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

		public AddLicensedHyperVHost(
			SqlConnection connection, 
			int _id, 
			string _objectKey, 
			string _name, 
			byte _cpuCount
			):this(connection)
		{
			// The assignment order does not matter to the result, since each setter writes a
			// separate named parameter.
			this.ID = _id;
			this.ObjectKey = _objectKey;
			this.Name = _name;
			this.CPUCount = _cpuCount;
		}

		#region Properties
		public int ID
		{
			get
			{
				// The unboxing cast throws if "@ID" holds null or DBNull.
				return (int)GetValue("@ID");
			}

			set
			{
				SetValue("@ID", value);
			}
		}

		public string ObjectKey
		{
			set
			{
				SetValue("@ObjectKey", value);
			}
		}

		public string Name
		{
			set
			{
				SetValue("@Name", value);
			}
		}

		public byte CPUCount
		{
			set
			{
				SetValue("@CPUCount", value);
			}
		}

		#endregion
	}
}
