/*
 * Wraps common.UpdateLicenseFields, which sends only an edition name, the same parameter
 * UpdateLicense sends alongside the license text. The parameterless constructor registers it, and
 * every other overload chains there first.
 */
namespace DBReporter.DataAdapters.Common
{
    using Microsoft.Data.SqlClient;
    using System;
    using System.Data;
    using System.Data.Common;

    public sealed class UpdateLicenseFields : PRBase
    {
        /// <summary>
        /// Initializes a new instance of the <c>UpdateLicenseFields</c> class.
        /// </summary>
        public UpdateLicenseFields() : base("common.UpdateLicenseFields")
        {
            AddParameter("@Edition", ParameterDirection.Input, "Edition", DbType.String, 0, 0, 300);
        }

        public UpdateLicenseFields(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public UpdateLicenseFields(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Sets the edition after binding the connection, with no transaction bound.
        /// </summary>
        public UpdateLicenseFields(
                SqlConnection connection, 
                string	_edition ) : this(connection)
        {
            Edition = _edition;
        }

        public string Edition { set { SetValue("@Edition", value); } }
    }
}
