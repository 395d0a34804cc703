/*
 * Describes one data set field by name, display title and type string.
 */
namespace Cyleno.Reporter.ReportProcessing.Models.DataSet;

public interface IDataSetField
{
    public string FieldName { get; }

    public string FieldTitle { get; }

    public string FieldType { get; }
}
