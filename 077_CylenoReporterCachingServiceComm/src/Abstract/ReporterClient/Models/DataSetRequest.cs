using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models
{
    /// <summary>
    /// Defines a request to get a paged dataset of the source system.
    /// The source system is determined by <see cref="ParentResourceId"/> and <see cref="NestedResourceId"/> (subsystem).
    /// The entries count is can vary depending on the Reporter version (inferred as the current version, but may differ in the future)
    /// </summary>
    /// <remarks>A set of possible <see cref="DataSetName"/> and corresponding <see cref="Parameters"/> can be obtained from the Reporter REST service documentation
    /// or may be found in the Reporter v11 GUI when the system navigation nodes (like Cyleno backup server) presented in the rule editor.
    /// See the reporting documentation concerning datasets
    /// </remarks>
    /// <param name="ParentResourceId">Unique parent system Id (Cyleno Backup collector, vCenter, HyperV collector).</param>
    /// <param name="NestedResourceId">Unique subsystem Id (can be an empty Guid)</param>
    /// <param name="TemplateUid">Report Uid.</param>
    /// <param name="DataSetName">A system name related to the dataset.</param>
    /// <param name="Parameters">Optional parameters sent to the system.</param>
    public record DataSetRequest(Guid ParentResourceId,
        Guid NestedResourceId,
        Guid TemplateUid,
        string DataSetName,
        IReadOnlyCollection<KeyValuePair<string, string>> Parameters);
}
