/*
 * Pairs "businessview.GetCustomAttributeValuesToMerge" with one string input,
 * @CustomAttributeName. Its parameter setup matches GetCustomAttributeValuesToImport, and its
 * constructors chain the same way through the parameterless one.
 */
using System;
using System.Data;
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class GetCustomAttributeValuesToMerge: PRBase {
        public GetCustomAttributeValuesToMerge()
            : base("businessview.GetCustomAttributeValuesToMerge") {
            // Declared with length 255, identical to the import class, so a name accepted by one
            // is declared with the same length in the other.
            AddParameter("@CustomAttributeName", System.Data.ParameterDirection.Input, "CustomAttributeName", System.Data.DbType.String, 0, 0, 255);
        }

        public GetCustomAttributeValuesToMerge(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public GetCustomAttributeValuesToMerge(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Sets the name after the connection constructor has run. No overload takes both a
        /// transaction and a name.
        /// </summary>
        public GetCustomAttributeValuesToMerge(SqlConnection connection, string _customAttributeName)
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
