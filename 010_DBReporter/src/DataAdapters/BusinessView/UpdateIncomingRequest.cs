/*
 * Wraps businessview.UpdateIncomingRequest for PRBase with seven inputs. They are Int32
 * identifiers for the request, its status, its partition and its policy item partition member, a
 * DateTime completion time, and two strings for who completed it and the details. The constructors
 * chain through the parameterless one, so the inputs are declared before any value is set.
 */
using System;
using System.Data;
using System.Data.Common;
using Cyleno.Reporter.DataSetLib;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView
{
	public sealed class UpdateIncomingRequest : PRBase
	{
		public UpdateIncomingRequest() : base("businessview.UpdateIncomingRequest")
		{		
			AddParameter("@ID", ParameterDirection.Input,"ID", DbType.Int32, 10, 0, 0);				
			AddParameter("@RequestStatus", ParameterDirection.Input,"RequestStatus", DbType.Int32, 10, 0, 0);				
			// @Completed uses DbType.DateTime with zeros in every size slot, as the Boolean
			// parameters in the other adapters do.
			AddParameter("@Completed", ParameterDirection.Input,"Completed", DbType.DateTime, 0, 0, 0);				
			// CompletedBy allows 300 in the size slot and Details allows 500.
			AddParameter("@CompletedBy", ParameterDirection.Input,"CompletedBy", DbType.String, 0, 0, 300);				
			AddParameter("@Details", ParameterDirection.Input,"Details", DbType.String, 0, 0, 500);				
			AddParameter("@Partition", ParameterDirection.Input,"Partition", DbType.Int32, 10, 0, 0);				
			AddParameter("@PolicyItemPartitionMember", ParameterDirection.Input,"PolicyItemPartitionMember", DbType.Int32, 10, 0, 0);			
		}
		
		public UpdateIncomingRequest(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}

		public UpdateIncomingRequest(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}
		
		/// <summary>
		/// Completed is a non-nullable DateTime, so this constructor always supplies a time. It and
		/// every other argument are set in the order the parameters were declared.
		/// </summary>
		public UpdateIncomingRequest(SqlConnection connection, int _id, int _requestStatus, DateTime _completed, string _completedBy, string _details, int _partition, int _policyItemPartitionMember) : this(connection)
		{
			ID = _id;
			RequestStatus = _requestStatus;
			Completed = _completed;
			CompletedBy = _completedBy;
			Details = _details;
			Partition = _partition;
			PolicyItemPartitionMember = _policyItemPartitionMember;
		} 		

		public int ID
		{
			set { SetValue("@ID", value); }
		}

		public int RequestStatus
		{
			set { SetValue("@RequestStatus", value); }
		}

		public DateTime Completed
		{
			set { SetValue("@Completed", value); }
		}

		public string CompletedBy
		{
			set { SetValue("@CompletedBy", value); }
		}

		public string Details
		{
			set { SetValue("@Details", value); }
		}

		public int Partition
		{
			set { SetValue("@Partition", value); }
		}

		public int PolicyItemPartitionMember
		{
			set { SetValue("@PolicyItemPartitionMember", value); }
		}

	}
}
