/*
 * Declares the parameters of bv_monitor.AddSimpleDynCategory for the PRBase base and lets callers
 * fill them. The parameterless constructor registers all nine parameters, and every other
 * constructor chains to it first, so the parameters exist before a connection, a transaction or
 * any value is set. Each write-only property hands its value to SetValue under the same name used
 * in AddParameter, so the two strings have to stay identical.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
	public sealed class AddSimpleDynCategory : PRBase
	{
		public AddSimpleDynCategory() : base("bv_monitor.AddSimpleDynCategory")
		{
			// Each entry passes the parameter name, the direction, a source name without the @
			// prefix, the DbType and three numbers. String entries carry a length in the last
			// number (100 here), while the Int32 and Byte entries carry 10 or 3 in the first.
			this.AddParameter("@CategoryName", ParameterDirection.Input, "CategoryName", System.Data.DbType.String, 0, 0, 100);
			this.AddParameter("@AtrName", ParameterDirection.Input, "AtrName", System.Data.DbType.String, 0, 0, 255);
			this.AddParameter("@ObjectType", ParameterDirection.Input, "ObjectType", System.Data.DbType.Byte, 3, 0, 0);
			this.AddParameter("@PropertyID", ParameterDirection.Input, "PropertyID", System.Data.DbType.Int32, 10, 0, 0);
			// AdvCond is the only string entry here with -1 in the last number instead of a fixed
			// length.
			this.AddParameter("@AdvCond", ParameterDirection.Input, "AdvCond", System.Data.DbType.String, 0, 0, -1);
			this.AddParameter("@Modified", ParameterDirection.Input, "Modified", System.Data.DbType.DateTime, 0, 0, 0);
			this.AddParameter("@ModifiedBy", ParameterDirection.Input, "ModifiedBy", System.Data.DbType.String, 0, 0, 255);
			this.AddParameter("@Infrastructure", ParameterDirection.Input, "Infrastructure", System.Data.DbType.Byte, 3, 0, 0);
			this.AddParameter("@caldeRexSync", ParameterDirection.Input, "caldeRexSync", System.Data.DbType.Byte, 3, 0, 0);
		}

		public AddSimpleDynCategory(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		/// <summary>
		/// Sets the connection before the transaction, the same order every class in this folder
		/// uses.
		/// </summary>
		public AddSimpleDynCategory(SqlConnection connection, SqlTransaction transction) : this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// Chains to the connection-only constructor, so no transaction is attached. To run inside
		/// a transaction, use the (connection, transaction) overload and assign the properties
		/// afterwards.
		/// </summary>
		public AddSimpleDynCategory(SqlConnection connection, string _categoryName, string _atrName, byte _objectType, int _propertyID, string _advCond, DateTime _modified, string _modifiedBy, byte _infrastructure, byte _caldeRexSync) : this(connection)
		{
			this.CategoryName = _categoryName;
			this.AtrName = _atrName;
			this.ObjectType = _objectType;
			this.PropertyID = _propertyID;
			this.AdvCond = _advCond;
			this.Modified = _modified;
			this.ModifiedBy = _modifiedBy;
			this.Infrastructure = _infrastructure;
			this.caldeRexSync = _caldeRexSync;
		}

		public string CategoryName
		{
			set
			{
				this.SetValue("@CategoryName", value);
			}
		}

		public string AtrName
		{
			set
			{
				this.SetValue("@AtrName", value);
			}
		}

		public byte ObjectType
		{
			set
			{
				this.SetValue("@ObjectType", value);
			}
		}

		public int PropertyID
		{
			set
			{
				this.SetValue("@PropertyID", value);
			}
		}

		public string AdvCond
		{
			set
			{
				this.SetValue("@AdvCond", value);
			}
		}

		public DateTime Modified
		{
			set
			{
				this.SetValue("@Modified", value);
			}
		}

		public string ModifiedBy
		{
			set
			{
				this.SetValue("@ModifiedBy", value);
			}
		}

		public byte Infrastructure
		{
			set
			{
				this.SetValue("@Infrastructure", value);
			}
		}

		public byte caldeRexSync
		{
			set
			{
				this.SetValue("@caldeRexSync", value);
			}
		}
	}
}
