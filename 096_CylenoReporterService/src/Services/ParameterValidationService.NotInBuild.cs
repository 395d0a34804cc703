using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Infos.Widgets;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// IParameterValidationService in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class ParameterValidationService : IParameterValidationService
    {
        public Task<IDictionary<string, string>> ValidateInputReportParameters(int reportTemplateId, List<ReportParameterValue> inputParameters, int userId, bool forceValidateValues) => throw new NotSupportedException("not part of this build");
        public Task<IDictionary<string, string>> ValidateInputWidgetParameters(int widgetTemplateId, List<WidgetParameterValue> inputParameters, int userId) => throw new NotSupportedException("not part of this build");
        public Task<IDictionary<string, string>> ValidateInputParameters(int templateId, ParameterValueInfo[] inputParameters, int userId) => throw new NotSupportedException("not part of this build");
        public Task<IDictionary<string, string>> ValidateMonitorReportParameters(int reportTemplateId, IEnumerable<ParameterValueInfo> parametersValues) => throw new NotSupportedException("not part of this build");
        public Task<List<WidgetParameterValue>> ConvertSavedWidgetParameters(int widgetTemplateId, IEnumerable<(int DataSourceParameterTemplateId, string value)> parametersValues) => throw new NotSupportedException("not part of this build");
        public Task<List<ReportParameterValue>> ConvertSavedReportParameters(int reportTemplateId, IEnumerable<(string name, string value)> parametersValues) => throw new NotSupportedException("not part of this build");
    }
}
