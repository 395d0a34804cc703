/*
 * Declares the thirteen parameters of bv_monitor.AddTagRenameHistory for PRBase: a time, a tag id
 * and a host id, then an old and a new set of category text, value text, enabled flag, category id
 * and group id. The parameterless constructor registers them, and the other constructors chain to
 * it before attaching a connection, a transaction or all of the values. Every property is
 * write-only and passes its value to SetValue under the name registered in AddParameter.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
	public sealed class AddTagRenameHistory : PRBase
	{
		public AddTagRenameHistory() : base("bv_monitor.AddTagRenameHistory")
		{
			// The UtcTime setter stores the DateTime exactly as given, and this class does no
			// conversion to UTC.
			this.AddParameter("@UtcTime", ParameterDirection.Input, "UtcTime", System.Data.DbType.DateTime, 0, 0, 0);
			this.AddParameter("@TagId", ParameterDirection.Input, "TagId", System.Data.DbType.Int32, 10, 0, 0);
			this.AddParameter("@HostId", ParameterDirection.Input, "HostId", System.Data.DbType.Int32, 10, 0, 0);
			// All four text parameters carry 500 in the last number, and the boolean flags carry
			// zeros.
			this.AddParameter("@OldTagCategory", ParameterDirection.Input, "OldTagCategory", System.Data.DbType.String, 0, 0, 500);
			this.AddParameter("@OldTagValue", ParameterDirection.Input, "OldTagValue", System.Data.DbType.String, 0, 0, 500);
			this.AddParameter("@OldEnabled", ParameterDirection.Input, "OldEnabled", System.Data.DbType.Boolean, 0, 0, 0);
			this.AddParameter("@OldCategoryId", ParameterDirection.Input, "OldCategoryId", System.Data.DbType.Int32, 10, 0, 0);
			this.AddParameter("@OldGroupId", ParameterDirection.Input, "OldGroupId", System.Data.DbType.Int32, 10, 0, 0);
			// The New entries mirror the Old ones in type and length, so each before and after
			// pair lines up field for field.
			this.AddParameter("@NewTagCategory", ParameterDirection.Input, "NewTagCategory", System.Data.DbType.String, 0, 0, 500);
			this.AddParameter("@NewTagValue", ParameterDirection.Input, "NewTagValue", System.Data.DbType.String, 0, 0, 500);
			this.AddParameter("@NewEnabled", ParameterDirection.Input, "NewEnabled", System.Data.DbType.Boolean, 0, 0, 0);
			this.AddParameter("@NewCategoryId", ParameterDirection.Input, "NewCategoryId", System.Data.DbType.Int32, 10, 0, 0);
			this.AddParameter("@NewGroupId", ParameterDirection.Input, "NewGroupId", System.Data.DbType.Int32, 10, 0, 0);
		}

		public AddTagRenameHistory(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		/// <summary>
		/// The connection is set first and the transaction second, matching the order in the other
		/// adapters.
		/// </summary>
		public AddTagRenameHistory(SqlConnection connection, SqlTransaction transction) : this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// Assigns the thirteen values in registration order through the property setters. Because
		/// it chains to this(connection), no transaction is set.
		/// </summary>
		public AddTagRenameHistory(SqlConnection connection, DateTime _utcTime, int _tagId, int _hostId, string _oldTagCategory, string _oldTagValue, bool _oldEnabled, int _oldCategoryId, int _oldGroupId, string _newTagCategory, string _newTagValue, bool _newEnabled, int _newCategoryId, int _newGroupId) : this(connection)
		{
			this.UtcTime = _utcTime;
			this.TagId = _tagId;
			this.HostId = _hostId;
			this.OldTagCategory = _oldTagCategory;
			this.OldTagValue = _oldTagValue;
			this.OldEnabled = _oldEnabled;
			this.OldCategoryId = _oldCategoryId;
			this.OldGroupId = _oldGroupId;
			this.NewTagCategory = _newTagCategory;
			this.NewTagValue = _newTagValue;
			this.NewEnabled = _newEnabled;
			this.NewCategoryId = _newCategoryId;
			this.NewGroupId = _newGroupId;
		}

		/// <summary>
		/// There is no getter, so a value cannot be read back through this class once it is set.
		/// </summary>
		public DateTime UtcTime
		{
			set
			{
				this.SetValue("@UtcTime", value);
			}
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

		public string OldTagCategory
		{
			set
			{
				this.SetValue("@OldTagCategory", value);
			}
		}

		public string OldTagValue
		{
			set
			{
				this.SetValue("@OldTagValue", value);
			}
		}

		public bool OldEnabled
		{
			set
			{
				this.SetValue("@OldEnabled", value);
			}
		}

		public int OldCategoryId
		{
			set
			{
				this.SetValue("@OldCategoryId", value);
			}
		}

		public int OldGroupId
		{
			set
			{
				this.SetValue("@OldGroupId", value);
			}
		}

		public string NewTagCategory
		{
			set
			{
				this.SetValue("@NewTagCategory", value);
			}
		}

		public string NewTagValue
		{
			set
			{
				this.SetValue("@NewTagValue", value);
			}
		}

		public bool NewEnabled
		{
			set
			{
				this.SetValue("@NewEnabled", value);
			}
		}

		public int NewCategoryId
		{
			set
			{
				this.SetValue("@NewCategoryId", value);
			}
		}

		public int NewGroupId
		{
			set
			{
				this.SetValue("@NewGroupId", value);
			}
		}
	}
}
