/*
 * Exposes the kind of a parameter source configuration as a ParameterSourceType value.
 */
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Parameters;

namespace Cyleno.Reporter.ReportProcessing.Rendering.Configuration.Interfaces;

public interface IParameterSourceConfiguration
{
    public ParameterSourceType SourceType { get; }
}
