using Cyleno.Reporter.CachingService.Common.Models.Tasks;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Requests
{
    /// <summary>
    /// A request to pull and keep a locally cached copy of infrastructure.
    /// </summary>
    public class RequestForInfrastructureCollection : ITaskRequest
    {
        /// <summary>
        /// The identifier is fixed at construction and cannot be changed afterwards.
        /// </summary>
        public RequestForInfrastructureCollection(Guid uniqId)
        {
            this.UniqId = uniqId;
        }
        
        public Guid UniqId { get; }
    }
}
