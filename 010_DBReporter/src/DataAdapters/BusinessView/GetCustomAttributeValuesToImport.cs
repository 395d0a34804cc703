/*
 * Pairs "businessview.GetCustomAttributeValuesToImport" with one string input,
 * @CustomAttributeName. The parameterless constructor registers it, and each other constructor
 * chains through that constructor before attaching a connection, transaction or name.
 */
using System;
using System.Data;
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class GetCustomAttributeValuesToImport: PRBase {
        public GetCustomAttributeValuesToImport()
            : base("businessview.GetCustomAttributeValuesToImport") {
            // Length 255 goes in the last slot. GetCustomAttributeValuesToMerge declares the same
            // parameter with the same length.
            AddParameter("@CustomAttributeName", System.Data.ParameterDirection.Input, "CustomAttributeName", System.Data.DbType.String, 0, 0, 255);
        }

        public GetCustomAttributeValuesToImport(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public GetCustomAttributeValuesToImport(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Chains to the connection constructor, so no transaction is attached. For a transaction,
        /// use the two-argument constructor and set CustomAttributeName afterwards.
        /// </summary>
        public GetCustomAttributeValuesToImport(SqlConnection connection, string _customAttributeName)
            : this(connection) {
            CustomAttributeName = _customAttributeName;
        }

        public string CustomAttributeName {
            set {
                SetValue("@CustomAttributeName", value);
            }
        }

    }
}
