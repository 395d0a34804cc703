using System;
using Microsoft.Data.SqlClient;
using DBReporter.DataAdapters;
using System.Data;

namespace DBReporter.DataAdapters.BV_Monitor
{
	/// <summary>
	/// Class logic for the stored procedure bv_monitor.UpdatePolicy.
	/// </summary>
	public sealed class UpdatePolicy : PRBase
	{
		/// <summary>
		/// UpdatePolicy class constructor.
		/// </summary>
		public UpdatePolicy()
			: base("bv_monitor.UpdatePolicy")
    {
      // UpdatePolicy registers eight parameters. The full constructor below must assign each one,
      // or that parameter keeps whatever default PRBase gives it.
      AddParameter("@ID", System.Data.ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
      // Policy Name is given size 300, unlike the 255 used for group names.
      AddParameter("@Name", System.Data.ParameterDirection.Input, "Name", System.Data.DbType.String, 0, 0, 300);
      AddParameter("@Description", System.Data.ParameterDirection.Input, "Description", System.Data.DbType.String, 0, 0, 500);
      AddParameter("@ApprovalType", System.Data.ParameterDirection.Input, "ApprovalType", System.Data.DbType.Int32, 10, 0, 0);
      AddParameter("@Enabled", System.Data.ParameterDirection.Input, "Enabled", System.Data.DbType.Boolean, 0, 0, 0);
      AddParameter("@RootObject", System.Data.ParameterDirection.Input, "RootObject", System.Data.DbType.Int32, 10, 0, 0);
      AddParameter("@Priority", System.Data.ParameterDirection.Input, "Priority", System.Data.DbType.Int32, 10, 0, 0);
      // ObjectType is DbType.Byte with precision 3, so values run from 0 to 255. A wider value
      // must be narrowed by the caller before it gets here.
      AddParameter("@ObjectType", System.Data.ParameterDirection.Input, "ObjectType", System.Data.DbType.Byte, 3, 0, 0);

    }

    /// <summary>
    /// UpdatePolicy class constructor.
    /// </summary>
    /// <param name="connection">Represents a Transact-SQL connection to a SQL Server database. This class cannot be inherited.</param>
    public UpdatePolicy(SqlConnection connection)
			: this()
    {

      SetConnection(connection);
    }

    /// <summary>
    /// UpdatePolicy class constructor.
    /// </summary>
    /// <param name="connection">Represents a Transact-SQL connection to a SQL Server database. This class cannot be inherited.</param>
    /// <param name="transction">Represents the Transact-SQL transaction to be made in a SQL Server database. This class cannot be inherited.</param>
    public UpdatePolicy(SqlConnection connection, SqlTransaction transction)
			: this()
    {

      SetConnection(connection);
      // The connection is attached before the transaction, as in the other procedure wrappers.
      SetTransaction(transction);
    }

    /// <summary>
    /// UpdatePolicy class constructor.
    /// </summary>        
    /// <param name="connection">Represents a Transact-SQL connection to a SQL Server database. This class cannot be inherited.</param>
    /// <param name="_id">Property ID recieved from field ID</param>
    /// <param name="_name">Property Name recieved from field Name</param>
    /// <param name="_description">Property Description recieved from field Description</param>
    /// <param name="_approvalType">Property ApprovalType recieved from field ApprovalType</param>
    /// <param name="_enabled">Property Enabled recieved from field Enabled</param>
    /// <param name="_rootObject">Property RootObject recieved from field RootObject</param>
    /// <param name="_priority">Property Priority recieved from field Priority</param>
    /// <param name="_objectType">Property ObjectType recieved from field ObjectType</param>
    public UpdatePolicy(SqlConnection connection, Int32 _id, String _name, String _description, Int32 _approvalType, Boolean _enabled, Int32 _rootObject, Int32 _priority, Byte _objectType)
        :this(connection)
    {

      ID = _id;
      Name = _name;
      Description = _description;
      ApprovalType = _approvalType;
      // Enabled is sent as a Boolean, which maps to a SQL bit.
      Enabled = _enabled;
      RootObject = _rootObject;
      Priority = _priority;
      ObjectType = _objectType;
    }

		/// <summary>
		/// Property ID
		/// </summary>
		public Int32 ID { set { SetValue("@ID", value); } }
		/// <summary>
		/// Property Name
		/// </summary>
		public String Name { set { SetValue("@Name", value); } }
		/// <summary>
		/// Property Description
		/// </summary>
		public String Description { set { SetValue("@Description", value); } }
		/// <summary>
		/// Property ApprovalType
		/// </summary>
		public Int32 ApprovalType { set { SetValue("@ApprovalType", value); } }
		/// <summary>
		/// Property Enabled
		/// </summary>
		public Boolean Enabled { set { SetValue("@Enabled", value); } }
		/// <summary>
		/// Property RootObject
		/// </summary>
		public Int32 RootObject { set { SetValue("@RootObject", value); } }
		/// <summary>
		/// Property Priority
		/// </summary>
		public Int32 Priority { set { SetValue("@Priority", value); } }
		/// <summary>
		/// Property ObjectType
		/// </summary>
		public Byte ObjectType { set { SetValue("@ObjectType", value); } }

  }

}
