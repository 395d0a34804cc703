/*
 * Immutable description of one nested report resource to create: the session, parent resource,
 * template and nested resource ids, plus the data sets used to fill it.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.Common.Models.Reports
{
	public sealed class CreateNestedReportResourceDto
	{
		public CreateNestedReportResourceDto(
			Guid sessionId,
			Guid resourceId,
			Guid templateId,
			Guid nestedResourceId,
			IReadOnlyCollection<ReportDataSetDto> dataSets)
		{
			SessionId = sessionId;
			ResourceId = resourceId;
			TemplateId = templateId;
			NestedResourceId = nestedResourceId;
			DataSets = dataSets;
		}

		public Guid SessionId { get; }
		public Guid ResourceId { get; }
		public Guid TemplateId { get; }
		public Guid NestedResourceId { get; }
		public IReadOnlyCollection<ReportDataSetDto> DataSets { get; }
	}
}
