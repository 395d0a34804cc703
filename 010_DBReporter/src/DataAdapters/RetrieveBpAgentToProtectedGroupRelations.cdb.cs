/*
 * Wraps the command named reporter.RetrieveBpAgentToProtectedGroupRelations in a typed class. The
 * parameterless constructor registers one string input parameter with the base. Every other
 * constructor chains to it first, so the parameter exists before a connection, transaction or
 * value is attached, and the write-only property forwards its value to the parameter by name.
 */
namespace DBReporter.DataAdapters
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    using DataSetLib;
    using DBReporter;
    using global::MelneRio.Enums;

    public sealed class RetrieveBpAgentToProtectedGroupRelations : PRBase
    {
        public RetrieveBpAgentToProtectedGroupRelations() : base("reporter.RetrieveBpAgentToProtectedGroupRelations")
        {
			AddParameter("@bpServerInstanceUuid", ParameterDirection.Input, "bpServerInstanceUuid", DbType.String, 0, 0, 38);
        }
        
		public RetrieveBpAgentToProtectedGroupRelations(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}
		public RetrieveBpAgentToProtectedGroupRelations(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// Chains through the connection-only constructor, so this overload attaches no
		/// transaction; to use one, call the transaction constructor and then the setter.
		/// </summary>
		public RetrieveBpAgentToProtectedGroupRelations(SqlConnection connection, string _bpServerInstanceUuid) : this(connection)
		{
			bpServerInstanceUuid = _bpServerInstanceUuid;
		}
		
		
		public string bpServerInstanceUuid
        {
            set { SetValue("@bpServerInstanceUuid", (object)value); }
		}


	}
}
