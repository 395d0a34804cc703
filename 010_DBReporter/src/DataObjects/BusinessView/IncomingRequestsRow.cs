using System;
using DBReporter.DBCommon;

namespace DBReporter.DataObjects.BusinessView
{
    /// <summary>
    /// One categorization request for an object and a partition (businessview.IncomingRequests,
    /// columns in IncomingRequestsFields).
    /// </summary>
    public class IncomingRequestsRow : BaseDataObject
    {
        public int Object { get; set; }
        public DateTime Completed { get; set; }
        public string CompletedBy { get; set; }
        public int RequestStatus { get; set; }
        public int PolicyItemPartitionMember { get; set; }
        public DateTime Created { get; set; }
        public string Details { get; set; }
        public int Partition { get; set; }

        /// <summary>
        /// The cast does not check the value, so a RequestStatus with no enum member comes back as
        /// an unnamed RequestStatusEnum value.
        /// </summary>
        public RequestStatusEnum RequestStatusTyped
        {
            get => (RequestStatusEnum)RequestStatus;
            set => RequestStatus = (int)value;
        }
    }
}
