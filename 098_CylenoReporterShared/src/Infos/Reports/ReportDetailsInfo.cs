/*
 * Extends ReportInfo with an array of parameter values.
 */
namespace Cyleno.Reporter.Shared.Infos.Reports
{
    public class ReportDetailsInfo : ReportInfo
    {
        public ReportParameterValue[] ParameterValues { get; set; }
    }
}
