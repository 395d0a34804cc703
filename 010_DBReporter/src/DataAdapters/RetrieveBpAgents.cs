/*
 * Binds reporter.RetrieveBpAgents, which takes one String input, @bpServerInstanceUuid. Every
 * overload chains to the parameterless constructor, so the parameter is registered before a
 * connection, a transaction or the identifier is applied. The property name keeps the parameter's
 * lower-case spelling and forwards to SetValue.
 */
using System;
using System.Data;

namespace DBReporter.DataAdapters
{
    public sealed class RetrieveBpAgents : Cyleno.Reporter.Shared.Data.PRBase
    {
        public RetrieveBpAgents() : base("reporter.RetrieveBpAgents")
        {
            AddParameter("@bpServerInstanceUuid", ParameterDirection.Input, "bpServerInstanceUuid", DbType.String, 0, 0, 38);
        }
        public RetrieveBpAgents(Microsoft.Data.SqlClient.SqlConnection connection) : this()
        {
            SetConnection(connection);
        }
        public RetrieveBpAgents(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
        /// <summary>
        /// Assigns the identifier after SetConnection and sets no transaction. For transactional
        /// use, take the transaction overload and then set the property.
        /// </summary>
        public RetrieveBpAgents(Microsoft.Data.SqlClient.SqlConnection connection, string _bpServerInstanceUuid) : this(connection)
        {
            bpServerInstanceUuid = _bpServerInstanceUuid;
        }

        public string bpServerInstanceUuid
        {
            // The string is passed on unchanged. This class does no format check.
            set { SetValue("@bpServerInstanceUuid", value); }
        }

    }
}
