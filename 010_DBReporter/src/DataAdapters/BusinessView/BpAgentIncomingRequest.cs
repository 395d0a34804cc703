/*
 * Pairs "businessview.BpAgentIncomingRequest" with one string parameter, @c. The parameterless
 * constructor registers it, and every other constructor chains through that constructor.
 */
using System;
using System.Data;
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class BpAgentIncomingRequest: PRBase {
        public BpAgentIncomingRequest()
            : base("businessview.BpAgentIncomingRequest") {
            // Length 100 goes in the last slot, the one string parameters use. Precision and scale
            // stay 0.
            AddParameter("@c", System.Data.ParameterDirection.Input, "c", System.Data.DbType.String, 0, 0, 100);
        }

        public BpAgentIncomingRequest(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public BpAgentIncomingRequest(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public BpAgentIncomingRequest(SqlConnection connection, string _c)
            : this(connection) {
            c = _c;
        }

        public string c {
            set {
                SetValue("@c", value);
            }
        }

    }
}
