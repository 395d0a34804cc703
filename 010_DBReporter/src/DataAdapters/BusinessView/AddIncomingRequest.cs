/*
 * Wraps businessview.AddIncomingRequest, collecting seven parameters that tie a request to an
 * object, a request status, a partition and a policy item partition member. The parameterless
 * constructor registers the parameters. Every other constructor chains to it first, so
 * SetConnection, SetTransaction and the setters find the parameters already in place. ID is
 * InputOutput and the only readable value.
 */
namespace DBReporter.DataAdapters.BusinessView
{
    using Microsoft.Data.SqlClient;
    using System;
    using System.Data;
    using System.Data.Common;

    public sealed class AddIncomingRequest : PRBase
    {
        /// <summary>
        /// Initializes a new instance of the <c>AddIncomingRequest</c> class.
        /// </summary>
        public AddIncomingRequest() : base("businessview.AddIncomingRequest")
        {
            // @ID is registered first and in both directions, so the caller can pass a value in
            // and read the procedure's value back through ID.
            AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
            AddParameter("@Object", ParameterDirection.Input, "Object", DbType.Int32, 10, 0, 0);
            AddParameter("@RequestStatus", ParameterDirection.Input, "RequestStatus", DbType.Int32, 10, 0, 0);
            // CompletedBy and Details are the only string parameters here, with last arguments 300
            // and 500; all five Int32 parameters share the 10, 0, 0 arguments.
            AddParameter("@CompletedBy", ParameterDirection.Input, "CompletedBy", DbType.String, 0, 0, 300);
            AddParameter("@Details", ParameterDirection.Input, "Details", DbType.String, 0, 0, 500);
            AddParameter("@Partition", ParameterDirection.Input, "Partition", DbType.Int32, 10, 0, 0);
            AddParameter("@PolicyItemPartitionMember", ParameterDirection.Input, "PolicyItemPartitionMember", DbType.Int32, 10, 0, 0);
        }

        public AddIncomingRequest(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public AddIncomingRequest(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Assigns all seven values in declaration order; since the arguments are non-nullable ints
        /// and strings, this constructor leaves no Int32 parameter unassigned.
        /// </summary>
        public AddIncomingRequest(
                SqlConnection connection, 
                int	_id, 
                int	_object, 
                int	_requestStatus, 
                string	_completedBy, 
                string	_details, 
                int	_partition, 
                int	_policyItemPartitionMember ) : this(connection)
        {
            ID = _id;
            Object = _object;
            RequestStatus = _requestStatus;
            CompletedBy = _completedBy;
            Details = _details;
            Partition = _partition;
            PolicyItemPartitionMember = _policyItemPartitionMember;
        }

        public int ID
        {
            get { return (int)GetValue("@ID"); }
            set { SetValue("@ID", value); }
        }
        public int Object { set { SetValue("@Object", value); } }
        public int RequestStatus { set { SetValue("@RequestStatus", value); } }
        public string CompletedBy { set { SetValue("@CompletedBy", value); } }
        public string Details { set { SetValue("@Details", value); } }
        public int Partition { set { SetValue("@Partition", value); } }
        public int PolicyItemPartitionMember { set { SetValue("@PolicyItemPartitionMember", value); } }
    }
}
