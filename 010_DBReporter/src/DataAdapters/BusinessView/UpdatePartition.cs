/*
 * Wraps businessview.UpdatePartition for PRBase with six inputs: an Int32 @ID, two strings, a byte
 * @ObjectType and two Booleans. The parameterless constructor declares them, and the connection
 * and transaction constructors chain to it. The value constructor fills all six through write-only
 * setters.
 */
using System;
using System.Data;
using System.Data.Common;
using Cyleno.Reporter.DataSetLib;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView
{
	public sealed class UpdatePartition : PRBase
	{
		public UpdatePartition() : base("businessview.UpdatePartition")
		{		
			AddParameter("@ID", ParameterDirection.Input,"ID", DbType.Int32, 10, 0, 0);				
			AddParameter("@AttributeName", ParameterDirection.Input,"AttributeName", DbType.String, 0, 0, 255);				
			AddParameter("@Name", ParameterDirection.Input,"Name", DbType.String, 0, 0, 100);				
			// @ObjectType is declared as DbType.Byte, matching the byte property below, so callers
			// pass values from 0 to 255.
			AddParameter("@ObjectType", ParameterDirection.Input,"ObjectType", DbType.Byte, 3, 0, 0);				
			AddParameter("@ShowDashboardUncategorized", ParameterDirection.Input,"ShowDashboardUncategorized", DbType.Boolean, 0, 0, 0);				
			// @GroupType is declared Boolean, and both the property and the constructor argument
			// are bool, so it carries only true or false despite its name.
			AddParameter("@GroupType", ParameterDirection.Input,"GroupType", DbType.Boolean, 0, 0, 0);			
		}
		
		public UpdatePartition(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}

		public UpdatePartition(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}
		
		public UpdatePartition(SqlConnection connection, int _id, string _attributeName, string _name, byte _objectType, bool _showDashboardUncategorized, bool _groupType) : this(connection)
		{
			ID = _id;
			AttributeName = _attributeName;
			Name = _name;
			ObjectType = _objectType;
			ShowDashboardUncategorized = _showDashboardUncategorized;
			GroupType = _groupType;
		} 		

		public int ID
		{
			set { SetValue("@ID", value); }
		}

		public string AttributeName
		{
			set { SetValue("@AttributeName", value); }
		}

		public string Name
		{
			set { SetValue("@Name", value); }
		}

		public byte ObjectType
		{
			set { SetValue("@ObjectType", value); }
		}

		public bool ShowDashboardUncategorized
		{
			set { SetValue("@ShowDashboardUncategorized", value); }
		}

		public bool GroupType
		{
			set { SetValue("@GroupType", value); }
		}

	}
}
