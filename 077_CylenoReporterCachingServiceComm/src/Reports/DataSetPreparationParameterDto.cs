/*
 * Names one data set and the key/value request parameters used to prepare it;
 * ReportResourcePreparationParameterDto groups these per nested resource.
 */
using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.Common.Models.Reports
{
	public class DataSetPreparationParameterDto
	{
		public string DataSetName { get; }
		public IReadOnlyCollection<KeyValuePair<string, string>> RequestParameters { get; }
		public DataSetPreparationParameterDto(string dataSetName, IReadOnlyCollection<KeyValuePair<string, string>> requestParameters)
		{
			DataSetName = dataSetName;
			RequestParameters = requestParameters;
		}
	}
}
