/*
 * Immutable pair of a data set name and its key/value parameters, used by the report creation
 * DTOs.
 */
using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.Common.Models.Reports;

public sealed class ReportDataSetDto
{
	public ReportDataSetDto(string dataSetName, IReadOnlyCollection<KeyValuePair<string, string>> parameters)
	{
		DataSetName = dataSetName;
		Parameters = parameters;
	}

	public string DataSetName { get; }
	public IReadOnlyCollection<KeyValuePair<string, string>> Parameters { get; }
}
