/*
 * A mutable name/value pair for one query parameter, filled by RdlQuery.FromXml.
 */
using Cyleno.Reporter.ReportProcessing.Models.DataSet;

namespace Cyleno.Reporter.ReportProcessing.Models.DataSetModel;

public class RdlQueryParameter : IDataSetParameter
{
    public string Name { get; set; }
    public string Value { get; set; }
}
