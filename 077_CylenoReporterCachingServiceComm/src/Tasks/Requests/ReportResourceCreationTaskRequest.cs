/*
 * Task request wrapping a CreateReportResourceRequestDto; the constructor's id argument becomes
 * UniqId, stored alongside AsyncTaskId.
 */
using System;
using Cyleno.Reporter.CachingService.Common.Models.Reports;

namespace Cyleno.Reporter.CachingService.Common.Models.Tasks.Requests;

public class ReportResourceCreationTaskRequest : ITaskRequest
{
	public ReportResourceCreationTaskRequest(Guid id, Guid asyncTaskId, CreateReportResourceRequestDto requestParameters)
	{
		UniqId = id;
		AsyncTaskId = asyncTaskId;
		RequestParameters = requestParameters;
	}

	public Guid UniqId { get; }
	public Guid AsyncTaskId { get; }
	public CreateReportResourceRequestDto RequestParameters { get; }
}
