/*
 * Wraps common.SetSetupDataReporterURI in the same way as SetSetupDataBusinessViewURI. One string
 * parameter is registered in the parameterless constructor, the chained overloads bind a
 * connection and optionally a transaction, and a write-only setter stores the value.
 */
namespace DBReporter.DataAdapters.Common
{
    using Microsoft.Data.SqlClient;
    using System;
    using System.Data;
    using System.Data.Common;

    public sealed class SetSetupDataReporterURI : PRBase
    {
        /// <summary>
        /// Initializes a new instance of the <c>SetSetupDataReporterURI</c> class.
        /// </summary>
        public SetSetupDataReporterURI() : base("common.SetSetupDataReporterURI")
        {
            // Registered with the same last argument, 1024, as the business view URI.
            AddParameter("@ReporterUri", ParameterDirection.Input, "ReporterUri", DbType.String, 0, 0, 1024);
        }

        public SetSetupDataReporterURI(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public SetSetupDataReporterURI(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public SetSetupDataReporterURI(
                SqlConnection connection, 
                string	_reporterUri ) : this(connection)
        {
            // The value is passed through unchanged; this class does no format check on the URI
            // text.
            ReporterUri = _reporterUri;
        }

        public string ReporterUri { set { SetValue("@ReporterUri", value); } }
    }
}
