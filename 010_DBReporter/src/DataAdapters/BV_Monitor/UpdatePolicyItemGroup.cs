using System;
using Microsoft.Data.SqlClient;
using DBReporter.DataAdapters;
using System.Data;

namespace DBReporter.DataAdapters.BV_Monitor
{
	/// <summary>
	/// Class logic for the stored procedure bv_monitor.UpdatePolicyItemGroup.
	/// </summary>
	public sealed class UpdatePolicyItemGroup : PRBase
	{
		/// <summary>
		/// UpdatePolicyItemGroup class constructor.
		/// </summary>
		public UpdatePolicyItemGroup()
			: base("bv_monitor.UpdatePolicyItemGroup")
    {
      // UpdatePolicyItemGroup takes only three integer ids, all Int32 with precision 10.
      AddParameter("@ID", System.Data.ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
      AddParameter("@PolicyItem", System.Data.ParameterDirection.Input, "PolicyItem", System.Data.DbType.Int32, 10, 0, 0);
      AddParameter("@Group", System.Data.ParameterDirection.Input, "Group", System.Data.DbType.Int32, 10, 0, 0);

    }

    /// <summary>
    /// UpdatePolicyItemGroup class constructor.
    /// </summary>
    /// <param name="connection">Represents a Transact-SQL connection to a SQL Server database. This class cannot be inherited.</param>
    public UpdatePolicyItemGroup(SqlConnection connection)
			: this()
    {

      SetConnection(connection);
    }

    /// <summary>
    /// UpdatePolicyItemGroup class constructor.
    /// </summary>
    /// <param name="connection">Represents a Transact-SQL connection to a SQL Server database. This class cannot be inherited.</param>
    /// <param name="transction">Represents the Transact-SQL transaction to be made in a SQL Server database. This class cannot be inherited.</param>
    public UpdatePolicyItemGroup(SqlConnection connection, SqlTransaction transction)
			: this()
    {

      SetConnection(connection);
      // The transaction is attached after the connection.
      SetTransaction(transction);
    }

    /// <summary>
    /// UpdatePolicyItemGroup class constructor.
    /// </summary>        
    /// <param name="connection">Represents a Transact-SQL connection to a SQL Server database. This class cannot be inherited.</param>
    /// <param name="_id">Property ID recieved from field ID</param>
    /// <param name="_policyItem">Property PolicyItem recieved from field PolicyItem</param>
    /// <param name="_group">Property Group recieved from field Group</param>
    public UpdatePolicyItemGroup(SqlConnection connection, Int32 _id, Int32 _policyItem, Int32 _group)
        :this(connection)
    {

      // Group is a property name, so this assignment goes through SetValue("@Group") and sets no
      // local variable.
      ID = _id;
      PolicyItem = _policyItem;
      Group = _group;
    }

		/// <summary>
		/// Property ID
		/// </summary>
		public Int32 ID { set { SetValue("@ID", value); } }
		/// <summary>
		/// Property PolicyItem
		/// </summary>
		public Int32 PolicyItem { set { SetValue("@PolicyItem", value); } }
		/// <summary>
		/// Property Group
		/// </summary>
		public Int32 Group { set { SetValue("@Group", value); } }
  }

}
