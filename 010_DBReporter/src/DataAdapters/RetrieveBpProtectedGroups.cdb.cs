/*
 * Wraps reporter.RetrieveBpProtectedGroups with the same layout as the agent-to-group class: one
 * string input registered in the parameterless constructor, other constructors chaining to it
 * before setting a connection or transaction, and a write-only setter.
 */
namespace DBReporter.DataAdapters
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    using DataSetLib;
    using DBReporter;
    using global::MelneRio.Enums;

    public sealed class RetrieveBpProtectedGroups : PRBase
    {
        public RetrieveBpProtectedGroups() : base("reporter.RetrieveBpProtectedGroups")
        {
			AddParameter("@bpServerInstanceUuid", ParameterDirection.Input, "bpServerInstanceUuid", DbType.String, 0, 0, 38);
        }
        
		public RetrieveBpProtectedGroups(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}
		public RetrieveBpProtectedGroups(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

		public RetrieveBpProtectedGroups(SqlConnection connection, string _bpServerInstanceUuid) : this(connection)
		{
			bpServerInstanceUuid = _bpServerInstanceUuid;
		}
		
		
		public string bpServerInstanceUuid
        {
            set { SetValue("@bpServerInstanceUuid", (object)value); }
		}


	}
}
