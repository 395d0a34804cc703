/*
 * Validates input parameters for reports, widgets, monitor reports and generic templates, each
 * returning a string-to-string dictionary. It also converts saved parameter values back into typed
 * lists. Saved widget values are matched by data source parameter template id, and saved report
 * values by name.
 */
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Infos.Widgets;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface IParameterValidationService
    {
        /// <summary>
        /// Only the report check has forceValidateValues, and only the monitor check takes no user
        /// id.
        /// </summary>
        Task<IDictionary<string, string>> ValidateInputReportParameters(int reportTemplateId, List<ReportParameterValue> inputParameters, int userId, bool forceValidateValues);
        Task<IDictionary<string, string>> ValidateInputWidgetParameters(int widgetTemplateId, List<WidgetParameterValue> inputParameters, int userId);
        Task<IDictionary<string, string>> ValidateInputParameters(int templateId, ParameterValueInfo[] inputParameters, int userId);

        Task<IDictionary<string, string>> ValidateMonitorReportParameters(int reportTemplateId, IEnumerable<ParameterValueInfo> parametersValues);

        Task<List<WidgetParameterValue>> ConvertSavedWidgetParameters(int widgetTemplateId, IEnumerable<(int DataSourceParameterTemplateId, string value)> parametersValues);
        Task<List<ReportParameterValue>> ConvertSavedReportParameters(int reportTemplateId, IEnumerable<(string name, string value)> parametersValues);
    }
}
