using Cyleno.Reporter.CachingService.Common.Models.Tasks;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Requests
{
    /// <summary>
    /// A request to pull and store a set of report data on this machine.
    /// </summary>
    public class RequestForReportDataCollection : ITaskRequest
    {
        /// <summary>
        /// UniqId is read-only, while TemplateUid keeps a public setter and can be reassigned after
        /// construction.
        /// </summary>
        public RequestForReportDataCollection(Guid uniqId, Guid templateUid)
        {
            this.UniqId = uniqId;
            this.TemplateUid = templateUid;
        }

        public Guid UniqId { get; }

        public Guid TemplateUid { get; set; }
    }
}
