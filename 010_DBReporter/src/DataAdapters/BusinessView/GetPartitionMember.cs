/*
 * Pairs "businessview.GetPartitionMember" with two Int32 inputs, @ID and @Partition. The
 * parameterless constructor registers both, and the connection, transaction and value constructors
 * chain through it.
 */
using System;
using System.Data;
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class GetPartitionMember: PRBase {
        public GetPartitionMember()
            : base("businessview.GetPartitionMember") {
            AddParameter("@ID", System.Data.ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
            // @Partition shares the Int32 precision 10 with @ID. Both are Input only.
            AddParameter("@Partition", System.Data.ParameterDirection.Input, "Partition", System.Data.DbType.Int32, 10, 0, 0);
        }

        public GetPartitionMember(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public GetPartitionMember(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Assigns ID then Partition, the order they were registered, after the connection
        /// constructor has run. No transaction can be passed here.
        /// </summary>
        public GetPartitionMember(SqlConnection connection, int _id, int _partition)
            : this(connection) {
            ID = _id;
            Partition = _partition;
        }

        public int ID {
            set {
                SetValue("@ID", value);
            }
        }

        public int Partition {
            set {
                SetValue("@Partition", value);
            }
        }

    }
}
