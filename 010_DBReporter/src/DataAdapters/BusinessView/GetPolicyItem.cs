/*
 * Pairs "businessview.GetPolicyItem" with three Int32 inputs and one string input, @NameTemplate.
 * Constructors chain through the parameterless one, which registers all four parameters before any
 * connection, transaction or value is applied.
 */
using System;
using System.Data;
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class GetPolicyItem: PRBase {
        public GetPolicyItem()
            : base("businessview.GetPolicyItem") {
            AddParameter("@ID", System.Data.ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
            AddParameter("@Policy", System.Data.ParameterDirection.Input, "Policy", System.Data.DbType.Int32, 10, 0, 0);
            AddParameter("@Object", System.Data.ParameterDirection.Input, "Object", System.Data.DbType.Int32, 10, 0, 0);
            // @NameTemplate is the only parameter in these classes whose length slot is -1. Every
            // other string uses a positive length, such as 2048 or 300.
            AddParameter("@NameTemplate", System.Data.ParameterDirection.Input, "NameTemplate", System.Data.DbType.String, 0, 0, -1);
        }

        public GetPolicyItem(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public GetPolicyItem(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Sets ID, Policy, Object and NameTemplate in registration order after the connection
        /// constructor. No overload pairs these values with a transaction.
        /// </summary>
        public GetPolicyItem(SqlConnection connection, int _id, int _policy, int _object, string _nameTemplate)
            : this(connection) {
            ID = _id;
            Policy = _policy;
            Object = _object;
            NameTemplate = _nameTemplate;
        }

        public int ID {
            set {
                SetValue("@ID", value);
            }
        }

        public int Policy {
            set {
                SetValue("@Policy", value);
            }
        }

        public int Object {
            set {
                SetValue("@Object", value);
            }
        }

        public string NameTemplate {
            set {
                SetValue("@NameTemplate", value);
            }
        }

    }
}
