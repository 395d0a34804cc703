/*
 * Positional record naming a template Uid and dataset name with request parameters; equality is by
 * value.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models
{
    public record CachedDataSetRequest(Guid TemplateUid, string DataSetName, IReadOnlyCollection<DataSetRequestParameter> Parameters);
}
