/*
 * Binds reporter.MarkTaskAsDeleted, which takes three input parameters: @TaskID (Int32),
 * @RemoveContainer (Boolean) and @DeletionDate (DateTime). The parameterless constructor registers
 * all three, and every other overload chains to it. Values are delivered only through the
 * write-only properties, each of which forwards to SetValue under its parameter's name.
 */
using System;
using System.Data;

namespace DBReporter.DataAdapters 
{
    public sealed class MarkTaskAsDeleted : Cyleno.Reporter.Shared.Data.PRBase
	{
		public MarkTaskAsDeleted() : base("reporter.MarkTaskAsDeleted")
		{					
			AddParameter("@TaskID", ParameterDirection.Input, "TaskID", DbType.Int32, 10, 0, 0);
			AddParameter("@RemoveContainer", ParameterDirection.Input, "RemoveContainer", DbType.Boolean, 0, 0, 0);
			AddParameter("@DeletionDate", ParameterDirection.Input, "DeletionDate", DbType.DateTime, 0, 0, 0);			
		}
		public MarkTaskAsDeleted(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public MarkTaskAsDeleted(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
		/// <summary>
		/// Assigns all three values after SetConnection, in the order they were registered, and
		/// sets no transaction. Callers needing a transaction use the transaction overload and then
		/// set each property.
		/// </summary>
		public MarkTaskAsDeleted(Microsoft.Data.SqlClient.SqlConnection connection, int _taskID, bool _removeContainer, System.DateTime _deletionDate) : this(connection)
		{
			TaskID = _taskID;
			RemoveContainer = _removeContainer;
			DeletionDate = _deletionDate;			
		}
						
		public int TaskID
		{
			set { SetValue("@TaskID", value); }
		}
		public bool RemoveContainer
		{
			set { SetValue("@RemoveContainer", value); }
		}
		public System.DateTime DeletionDate
		{
			// The DateTime is passed to SetValue as given. This class does no time-zone conversion
			// or range check, and the value is bound to a parameter registered as DbType.DateTime.
			set { SetValue("@DeletionDate", value); }
		}
		
	}
}
