/*
 * Wraps common.SetSetupDataBusinessViewURI, sending one string. Every overload chains back to the
 * parameterless constructor, so the parameter is registered before any connection, transaction or
 * value is applied.
 */
namespace DBReporter.DataAdapters.Common
{
    using Microsoft.Data.SqlClient;
    using System;
    using System.Data;
    using System.Data.Common;

    public sealed class SetSetupDataBusinessViewURI : PRBase
    {
        /// <summary>
        /// Initializes a new instance of the <c>SetSetupDataBusinessViewURI</c> class.
        /// </summary>
        public SetSetupDataBusinessViewURI() : base("common.SetSetupDataBusinessViewURI")
        {
            // Its last argument, 1024, matches the URI parameter of SetSetupDataReporterURI and
            // the FreeMode parameter of SetCommonServerSettings.
            AddParameter("@BusinessViewUri", ParameterDirection.Input, "BusinessViewUri", DbType.String, 0, 0, 1024);
        }

        public SetSetupDataBusinessViewURI(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public SetSetupDataBusinessViewURI(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public SetSetupDataBusinessViewURI(
                SqlConnection connection, 
                string	_businessViewUri ) : this(connection)
        {
            // The text is stored as given; nothing here checks that it is a URI.
            BusinessViewUri = _businessViewUri;
        }

        public string BusinessViewUri { set { SetValue("@BusinessViewUri", value); } }
    }
}
