/*
 * Wraps common.UpdateLicense, sending a license text and an edition name. The parameterless
 * constructor registers both, the other overloads chain to it and bind a connection and optionally
 * a transaction, and the two setters write the values.
 */
namespace DBReporter.DataAdapters.Common
{
    using Microsoft.Data.SqlClient;
    using System;
    using System.Data;
    using System.Data.Common;

    public sealed class UpdateLicense : PRBase
    {
        /// <summary>
        /// Initializes a new instance of the <c>UpdateLicense</c> class.
        /// </summary>
        public UpdateLicense() : base("common.UpdateLicense")
        {
            // License passes -1 as its last argument, unlike Edition's 300; Edition is declared
            // exactly as in UpdateLicenseFields.
            AddParameter("@License", ParameterDirection.Input, "License", DbType.String, 0, 0, -1);
            AddParameter("@Edition", ParameterDirection.Input, "Edition", DbType.String, 0, 0, 300);
        }

        public UpdateLicense(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public UpdateLicense(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public UpdateLicense(
                SqlConnection connection, 
                string	_license, 
                string	_edition ) : this(connection)
        {
            License = _license;
            Edition = _edition;
        }

        public string License { set { SetValue("@License", value); } }
        public string Edition { set { SetValue("@Edition", value); } }
    }
}
