/*
 * Name strings for a request record, with two text limits: CompletedBy at 300 and Details at 500;
 * ID, Created and the rest carry none.
 */
namespace DBReporter.DataAdapters.BusinessView
{
    public static class IncomingRequestsFields
    {
        /// <summary>
        /// ID, Object, RequestStatus, PolicyItemPartitionMember and Partition use the same strings
        /// as IncomingRequestBufferFields.
        /// </summary>
        public const string ID = "ID";
        public const string Object = "Object";
        public const string Completed = "Completed";
        public const string CompletedBy = "CompletedBy";
        public const int CompletedByLength = 300;
        public const string RequestStatus = "RequestStatus";
        public const string PolicyItemPartitionMember = "PolicyItemPartitionMember";
        public const string Created = "Created";
        public const string Details = "Details";
        public const int DetailsLength = 500;
        public const string Partition = "Partition";
    }
}
