/*
 * Holds one query parameter as a name and string value pair.
 */
namespace Cyleno.Reporter.ReportProcessing.Models.DataSet;

public interface IDataSetParameter
{
    public string Name { get; }

    public string Value { get; }
}
