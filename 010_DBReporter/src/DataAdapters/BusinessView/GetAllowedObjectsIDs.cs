/*
 * Pairs "businessview.GetAllowedObjectsIDs" with one string input, @SID. Every other constructor
 * chains through the parameterless constructor that registers it.
 */
using System;
using System.Data;
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class GetAllowedObjectsIDs: PRBase {
        public GetAllowedObjectsIDs()
            : base("businessview.GetAllowedObjectsIDs") {
            // Length 184 caps @SID. Precision and scale are 0, as for every string parameter in
            // these classes.
            AddParameter("@SID", System.Data.ParameterDirection.Input, "SID", System.Data.DbType.String, 0, 0, 184);
        }

        public GetAllowedObjectsIDs(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public GetAllowedObjectsIDs(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetAllowedObjectsIDs(SqlConnection connection, string _sid)
            : this(connection) {
            SID = _sid;
        }

        public string SID {
            set {
                SetValue("@SID", value);
            }
        }

    }
}
