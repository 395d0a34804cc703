/*
 * Marks a class with a report id, data set name and output table parameter, all read-only and
 * fixed at construction.
 */
using System;

namespace Cyleno.Reporter.ReportEntities
{
	/// <summary>
	/// Allowed at most once per class.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
	public class ReportEntityAttribute : Attribute
	{
		public ReportEntityAttribute(string reportId, string dataSetName, string outputTableParameter)
		{
			ReportId = reportId;
			DataSetName = dataSetName;
			OutputTableParameter = outputTableParameter;
		}

		public string ReportId { get; }
		public string DataSetName { get; }
		public string OutputTableParameter { get; }
	}
}
