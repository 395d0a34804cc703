/*
 * Describes a data set query by source name, command text, command type as a string, and its
 * parameters.
 */
namespace Cyleno.Reporter.ReportProcessing.Models.DataSet;

public interface IDataSetQuery
{
    public string QueryDataSourceName { get; }

    public string QueryCommandText { get; }

    public string QueryCommandType { get; }

    public IReadOnlyList<IDataSetParameter> QueryParameters { get; }
}
