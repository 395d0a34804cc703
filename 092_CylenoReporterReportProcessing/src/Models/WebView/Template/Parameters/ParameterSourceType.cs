/*
 * Parameter source kinds, with None as the zero default value.
 */
namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Parameters;

public enum ParameterSourceType
{
    None,
    DataSetValue,
    ParameterValue,
    ArrayValue
}
