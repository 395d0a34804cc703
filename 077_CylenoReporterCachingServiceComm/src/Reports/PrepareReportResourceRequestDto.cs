/*
 * Top of the preparation request: a resource id plus one ReportResourcePreparationParameterDto per
 * nested resource, each holding per-data-set parameters.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.Common.Models.Reports
{
	public class PrepareReportResourceRequestDto
	{
		public Guid ResourceId { get; }
		public IReadOnlyCollection<ReportResourcePreparationParameterDto> Parameters { get; }

		public PrepareReportResourceRequestDto(
			Guid resourceId,
			IReadOnlyCollection<ReportResourcePreparationParameterDto> parameters)
		{
			ResourceId = resourceId;
			Parameters = parameters;
		}
	}
}
