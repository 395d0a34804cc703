using System;
using Microsoft.Data.SqlClient;
using DBReporter.DataAdapters;
using System.Data;

namespace DBReporter.DataAdapters.BV_Monitor
{
	/// <summary>
	/// Class logic for the stored procedure bv_monitor.UpdateIncomingRequest.
	/// </summary>
	public sealed class UpdateIncomingRequest : PRBase
	{
		/// <summary>
		/// UpdateIncomingRequest class constructor.
		/// </summary>
		public UpdateIncomingRequest()
			: base("bv_monitor.UpdateIncomingRequest")
    {
      // Parameter order here follows the order the procedure is declared with. Keep new entries in
      // step with the procedure signature.
      AddParameter("@ID", System.Data.ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
      AddParameter("@RequestStatus", System.Data.ParameterDirection.Input, "RequestStatus", System.Data.DbType.Int32, 10, 0, 0);
      // Completed is a non-nullable DateTime, so this class always sends some date. The code
      // offers no way to pass a database null.
      AddParameter("@Completed", System.Data.ParameterDirection.Input, "Completed", System.Data.DbType.DateTime, 0, 0, 0);
      // CompletedBy is given size 300, larger than the 255 used for names elsewhere. It should
      // stay in line with the column it feeds.
      AddParameter("@CompletedBy", System.Data.ParameterDirection.Input, "CompletedBy", System.Data.DbType.String, 0, 0, 300);
      AddParameter("@Details", System.Data.ParameterDirection.Input, "Details", System.Data.DbType.String, 0, 0, 500);
      AddParameter("@Category", System.Data.ParameterDirection.Input, "Category", System.Data.DbType.Int32, 10, 0, 0);
      AddParameter("@PolicyItemGroup", System.Data.ParameterDirection.Input, "PolicyItemGroup", System.Data.DbType.Int32, 10, 0, 0);

    }

    /// <summary>
    /// UpdateIncomingRequest class constructor.
    /// </summary>
    /// <param name="connection">Represents a Transact-SQL connection to a SQL Server database. This class cannot be inherited.</param>
    public UpdateIncomingRequest(SqlConnection connection)
			: this()
    {

      SetConnection(connection);
    }

    /// <summary>
    /// UpdateIncomingRequest class constructor.
    /// </summary>
    /// <param name="connection">Represents a Transact-SQL connection to a SQL Server database. This class cannot be inherited.</param>
    /// <param name="transction">Represents the Transact-SQL transaction to be made in a SQL Server database. This class cannot be inherited.</param>
    public UpdateIncomingRequest(SqlConnection connection, SqlTransaction transction)
			: this()
    {

      SetConnection(connection);
      // The transaction overload assumes the transaction was begun on the same connection passed
      // alongside it.
      SetTransaction(transction);
    }

    /// <summary>
    /// UpdateIncomingRequest class constructor.
    /// </summary>        
    /// <param name="connection">Represents a Transact-SQL connection to a SQL Server database. This class cannot be inherited.</param>
    /// <param name="_id">Property ID recieved from field ID</param>
    /// <param name="_requestStatus">Property RequestStatus recieved from field RequestStatus</param>
    /// <param name="_completed">Property Completed recieved from field Completed</param>
    /// <param name="_completedBy">Property CompletedBy recieved from field CompletedBy</param>
    /// <param name="_details">Property Details recieved from field Details</param>
    /// <param name="_category">Property Category recieved from field Category</param>
    /// <param name="_policyItemGroup">Property PolicyItemGroup recieved from field PolicyItemGroup</param>
    public UpdateIncomingRequest(SqlConnection connection, Int32 _id, Int32 _requestStatus, DateTime _completed, String _completedBy, String _details, Int32 _category, Int32 _policyItemGroup)
        :this(connection)
    {

      // All seven values are set in this constructor. A caller that uses a shorter overload must
      // set each property itself before executing.
      ID = _id;
      RequestStatus = _requestStatus;
      Completed = _completed;
      CompletedBy = _completedBy;
      Details = _details;
      Category = _category;
      PolicyItemGroup = _policyItemGroup;
    }

		/// <summary>
		/// Property ID
		/// </summary>
		public Int32 ID { set { SetValue("@ID", value); } }
		/// <summary>
		/// Property RequestStatus
		/// </summary>
		public Int32 RequestStatus { set { SetValue("@RequestStatus", value); } }
		/// <summary>
		/// Property Completed
		/// </summary>
		public DateTime Completed { set { SetValue("@Completed", value); } }
		/// <summary>
		/// Property CompletedBy
		/// </summary>
		public String CompletedBy { set { SetValue("@CompletedBy", value); } }
		/// <summary>
		/// Property Details
		/// </summary>
		public String Details { set { SetValue("@Details", value); } }
		/// <summary>
		/// Property Category
		/// </summary>
		public Int32 Category { set { SetValue("@Category", value); } }
		/// <summary>
		/// Property PolicyItemGroup
		/// </summary>
		public Int32 PolicyItemGroup { set { SetValue("@PolicyItemGroup", value); } }
	}
}
