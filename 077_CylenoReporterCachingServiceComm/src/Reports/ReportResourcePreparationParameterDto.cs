/*
 * Preparation parameters for one nested resource: its id, the template it uses and one
 * DataSetPreparationParameterDto per data set. PrepareReportResourceRequestDto holds a collection
 * of these.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.Common.Models.Reports
{
	public class ReportResourcePreparationParameterDto
	{
		public Guid NestedResourceId { get; }
		public Guid TemplateUid { get; }
		public IReadOnlyCollection<DataSetPreparationParameterDto> Parameters { get; }

		public ReportResourcePreparationParameterDto(Guid nestedResourceId, Guid templateUid, IReadOnlyCollection<DataSetPreparationParameterDto> parameters)
		{
			NestedResourceId = nestedResourceId;
			TemplateUid = templateUid;
			Parameters = parameters;
		}
	}
}
