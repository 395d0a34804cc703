using System;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Common
{
    /// <summary>
    /// Represents a job used for environment monitoring
    /// </summary>
    public class Job
    {
        /// <summary>
        /// Job UID
        /// </summary>
        public Guid? JobUid { get; set; }

        /// <summary>
        /// Job Name
        /// </summary>
        public string JobName { get; set; }
    }
}
