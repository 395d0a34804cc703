/*
 * Wraps businessview.UpdatePolicy for PRBase with eight inputs: Int32 @ID, @ApprovalType,
 * @RootObject and @Priority, the strings @Name and @Description, a Boolean @Enabled and a byte
 * @ObjectType. The constructors chain to the parameterless one, which declares the inputs.
 * Write-only properties pass each value to SetValue under its parameter name.
 */
using System;
using System.Data;
using System.Data.Common;
using Cyleno.Reporter.DataSetLib;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView
{
	public sealed class UpdatePolicy : PRBase
	{
		public UpdatePolicy() : base("businessview.UpdatePolicy")
		{		
			AddParameter("@ID", ParameterDirection.Input,"ID", DbType.Int32, 10, 0, 0);				
			// @Name declares 300 here, while UpdatePartitionMember declares 255 for its @Name;
			// each class keeps its own sizes.
			AddParameter("@Name", ParameterDirection.Input,"Name", DbType.String, 0, 0, 300);				
			AddParameter("@Description", ParameterDirection.Input,"Description", DbType.String, 0, 0, 500);				
			AddParameter("@ApprovalType", ParameterDirection.Input,"ApprovalType", DbType.Int32, 10, 0, 0);				
			AddParameter("@Enabled", ParameterDirection.Input,"Enabled", DbType.Boolean, 0, 0, 0);				
			AddParameter("@RootObject", ParameterDirection.Input,"RootObject", DbType.Int32, 10, 0, 0);				
			AddParameter("@Priority", ParameterDirection.Input,"Priority", DbType.Int32, 10, 0, 0);				
			AddParameter("@ObjectType", ParameterDirection.Input,"ObjectType", DbType.Byte, 3, 0, 0);			
		}
		
		public UpdatePolicy(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}

		public UpdatePolicy(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}
		
		/// <summary>
		/// Priority and the other ints are passed as given, with no range set on them. No
		/// transaction is attached, because this constructor chains through this(connection).
		/// </summary>
		public UpdatePolicy(SqlConnection connection, int _id, string _name, string _description, int _approvalType, bool _enabled, int _rootObject, int _priority, byte _objectType) : this(connection)
		{
			ID = _id;
			Name = _name;
			Description = _description;
			ApprovalType = _approvalType;
			Enabled = _enabled;
			RootObject = _rootObject;
			Priority = _priority;
			ObjectType = _objectType;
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

		public int ApprovalType
		{
			set { SetValue("@ApprovalType", value); }
		}

		public bool Enabled
		{
			set { SetValue("@Enabled", value); }
		}

		public int RootObject
		{
			set { SetValue("@RootObject", value); }
		}

		public int Priority
		{
			set { SetValue("@Priority", value); }
		}

		public byte ObjectType
		{
			set { SetValue("@ObjectType", value); }
		}

	}
}
