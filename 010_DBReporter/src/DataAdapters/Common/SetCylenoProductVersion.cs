/*
 * Passes a single version string to its procedure. The parameterless constructor registers the one
 * Input parameter, the connection overloads chain to it, and ProductVersion writes the value
 * through SetValue.
 */
namespace DBReporter.DataAdapters.Common
{
    using Microsoft.Data.SqlClient;
    using System;
    using System.Data;
    using System.Data.Common;

    /// <summary>
    /// Wraps common.SetCylenoProductVersion, which stores the product version as text.
    /// </summary>
    public sealed class SetCylenoProductVersion : PRBase
    {
        /// <summary>
        /// Initializes a new instance of the <c>SetCylenoProductVersion</c> class.
        /// </summary>
        public SetCylenoProductVersion() : base("common.SetCylenoProductVersion")
        {
            // Its last argument, 16, is the smallest given to any string parameter in these
            // adapters.
            AddParameter("@ProductVersion", ParameterDirection.Input, "ProductVersion", DbType.String, 0, 0, 16);
        }

        public SetCylenoProductVersion(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public SetCylenoProductVersion(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Chains to the connection overload, so the value is set after the connection is bound and
        /// with no transaction.
        /// </summary>
        public SetCylenoProductVersion(
                SqlConnection connection, 
                string	_productVersion ) : this(connection)
        {
            ProductVersion = _productVersion;
        }

        public string ProductVersion { set { SetValue("@ProductVersion", value); } }
    }
}
