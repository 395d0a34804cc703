/*
 * Wraps the reporter.AddLicensedHost routine with an InputOutput ID plus a host's name, CPU count
 * and object key. The constructors chain so that the parameters are registered before the
 * connection, transaction or values are set. ID can be read back after the call.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
	/// <summary>
	/// Performs "AddLicensedHost" function
	/// </summary>
	public sealed class AddLicensedHost: PRBase
	{
		public AddLicensedHost():base("reporter.AddLicensedHost")
		{
			AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
			AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, 300);
			// CPUCount is a Byte with 3 digits. Through the byte property it is limited to 0 to
			// 255.
			AddParameter("@CPUCount", ParameterDirection.Input, "CPUCount", DbType.Byte, 3, 0, 0);
			AddParameter("@ObjectKey", ParameterDirection.Input, "ObjectKey", DbType.String, 0, 0, 300);
		}

		public AddLicensedHost(SqlConnection connection):this()
		{
			SetConnection(connection);
		}

		public AddLicensedHost(SqlConnection connection, SqlTransaction transction):this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// Name and ObjectKey are both strings of up to 300 characters. Passing them in swapped
		/// order compiles and stores each in the other's parameter.
		/// </summary>
		public AddLicensedHost(
			SqlConnection connection, 
			int _id, 
			string _name, 
			byte _cpuCount, 
			string _objectKey
			):this(connection)
		{
			this.ID = _id;
			this.Name = _name;
			this.CPUCount = _cpuCount;
			this.ObjectKey = _objectKey;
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

		public string ObjectKey
		{
			set
			{
				SetValue("@ObjectKey", value);
			}
		}

		#endregion
	}
}
