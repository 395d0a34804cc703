/*
 * Immutable dataset name plus parameters as string key/value pairs; because it is a collection, a
 * key may repeat.
 */
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Dtos.ChamberOfReports.Reports;

public sealed class ReportDataSetDto {
  public ReportDataSetDto(string dataSetName, IReadOnlyCollection<KeyValuePair<string, string>> parameters) {
    DataSetName = dataSetName;
    Parameters = parameters;
  }

  public string DataSetName { get; }
  public IReadOnlyCollection<KeyValuePair<string, string>> Parameters { get; }
}
