/*
 * Wraps businessview.UpdatePartitionMember for PRBase with an Int32 @ID and three strings: @Name
 * and @FriendlyName at size 255, and @Description at 500. Each is written through a write-only
 * property that calls SetValue.
 */
using System;
using System.Data;
using System.Data.Common;
using Cyleno.Reporter.DataSetLib;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView
{
	public sealed class UpdatePartitionMember : PRBase
	{
		public UpdatePartitionMember() : base("businessview.UpdatePartitionMember")
		{		
			AddParameter("@ID", ParameterDirection.Input,"ID", DbType.Int32, 10, 0, 0);				
			AddParameter("@Name", ParameterDirection.Input,"Name", DbType.String, 0, 0, 255);				
			AddParameter("@Description", ParameterDirection.Input,"Description", DbType.String, 0, 0, 500);				
			AddParameter("@FriendlyName", ParameterDirection.Input,"FriendlyName", DbType.String, 0, 0, 255);			
		}
		
		public UpdatePartitionMember(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}

		public UpdatePartitionMember(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}
		
		/// <summary>
		/// Chains through this(connection), which first runs the parameterless constructor, so all
		/// four parameters exist before the setters fill them. No transaction is attached on this
		/// path.
		/// </summary>
		public UpdatePartitionMember(SqlConnection connection, int _id, string _name, string _description, string _friendlyName) : this(connection)
		{
			ID = _id;
			Name = _name;
			Description = _description;
			FriendlyName = _friendlyName;
		} 		

		public int ID
		{
			set { SetValue("@ID", value); }
		}

		public string Name
		{
			set { SetValue("@Name", value); }
		}

		public string Description
		{
			set { SetValue("@Description", value); }
		}

		public string FriendlyName
		{
			set { SetValue("@FriendlyName", value); }
		}

	}
}
