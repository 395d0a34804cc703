/*
 * Describes a named data set with its query and a read-only field list.
 */
namespace Cyleno.Reporter.ReportProcessing.Models.DataSet;

public interface IDataSet
{
    public string DataSetName { get; }

    public IDataSetQuery DataSetQuery { get; }

    public IReadOnlyList<IDataSetField> DataSetFields { get; }
}
