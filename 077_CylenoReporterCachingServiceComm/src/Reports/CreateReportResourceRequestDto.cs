/*
 * Immutable request to create a report resource: ids for the session, resource and template, the
 * report name, its own data sets and any nested resources. Each nested resource is a
 * CreateNestedReportResourceDto with its own data sets, and ReportResourceCreationTaskRequest
 * carries this request into a task.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.Common.Models.Reports;

public sealed class CreateReportResourceRequestDto
{
	public CreateReportResourceRequestDto(
		Guid sessionId,
		Guid resourceId,
		Guid templateId,
		string reportName,
		IReadOnlyCollection<ReportDataSetDto> dataSets,
		IReadOnlyCollection<CreateNestedReportResourceDto> nestedResources)
	{
		SessionId = sessionId;
		ResourceId = resourceId;
		TemplateId = templateId;
		ReportName = reportName;
		DataSets = dataSets;
		NestedResources = nestedResources;
	}

	public Guid SessionId { get; }
	public Guid ResourceId { get; }
	public Guid TemplateId { get; }
	public string ReportName { get; }
	public IReadOnlyCollection<ReportDataSetDto> DataSets { get; }
	public IReadOnlyCollection<CreateNestedReportResourceDto> NestedResources { get; }
}
