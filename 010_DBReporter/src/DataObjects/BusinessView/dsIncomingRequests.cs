// Typed data set of the incoming categorization requests, in the style of the designer's typed data
// sets, with the table, columns and members that PartitionVIObject uses (columns of
// businessview.IncomingRequests, IncomingRequestsFields).
using System;
using System.Data;

namespace DBReporter.DataObjects.BusinessView
{
    public class dsIncomingRequests : DataSet
    {
        public dsIncomingRequests()
        {
            DataSetName = nameof(dsIncomingRequests);
            // The property and Tables hold the same instance, so rows added through either one are
            // seen by both.
            Tables.Add(IncomingRequests = new IncomingRequestsDataTable());
        }

        public IncomingRequestsDataTable IncomingRequests { get; }

        public class IncomingRequestsDataTable : TypedTableBase<IncomingRequestsRow>
        {
            public IncomingRequestsDataTable()
            {
                TableName = "IncomingRequests";
                // These names must match the columns of businessview.IncomingRequests for a load
                // to fill them.
                Columns.Add(ObjectColumn = new DataColumn("Object", typeof(int)));
                Columns.Add(PartitionColumn = new DataColumn("Partition", typeof(int)));
                Columns.Add(RequestStatusColumn = new DataColumn("RequestStatus", typeof(int)));
                Columns.Add(PolicyItemPartitionMemberColumn = new DataColumn("PolicyItemPartitionMember", typeof(int)));
            }

            public DataColumn ObjectColumn { get; }
            public DataColumn PartitionColumn { get; }
            public DataColumn RequestStatusColumn { get; }
            public DataColumn PolicyItemPartitionMemberColumn { get; }

            public IncomingRequestsRow NewIncomingRequestsRow() => (IncomingRequestsRow)NewRow();
            public void AddIncomingRequestsRow(IncomingRequestsRow row) => Rows.Add(row);
            /// <summary>
            /// Lets Clone and Copy produce this typed table instead of a plain DataTable.
            /// </summary>
            protected override DataTable CreateInstance() => new IncomingRequestsDataTable();
            protected override Type GetRowType() => typeof(IncomingRequestsRow);
            /// <summary>
            /// Makes NewRow and loaded rows IncomingRequestsRow, which the cast in
            /// NewIncomingRequestsRow relies on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new IncomingRequestsRow(builder);
        }

        public class IncomingRequestsRow : DataRow
        {
            private readonly IncomingRequestsDataTable table;

            internal IncomingRequestsRow(DataRowBuilder rb) : base(rb)
            {
                table = (IncomingRequestsDataTable)Table;
            }

            /// <summary>
            /// The getters unbox directly. A DBNull value, as in a new row before it is set, throws
            /// InvalidCastException.
            /// </summary>
            public int Object { get => (int)this[table.ObjectColumn]; set => this[table.ObjectColumn] = value; }
            public int Partition { get => (int)this[table.PartitionColumn]; set => this[table.PartitionColumn] = value; }
            public int RequestStatus { get => (int)this[table.RequestStatusColumn]; set => this[table.RequestStatusColumn] = value; }
            public int PolicyItemPartitionMember { get => (int)this[table.PolicyItemPartitionMemberColumn]; set => this[table.PolicyItemPartitionMemberColumn] = value; }
        }
    }
}
