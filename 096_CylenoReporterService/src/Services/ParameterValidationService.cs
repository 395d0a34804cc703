using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Infos.Widgets;
using Cyleno.Reporter.Shared.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// Checks the values given for a report's or a widget's parameters against the parameters of its template (an
    /// extension item): every required parameter has a value, and a parameter with bounds has a number within
    /// them. The answer names each parameter whose value fails, with the reason; an empty answer means the
    /// values are valid. A value for a parameter that the template does not have is refused too.
    /// </summary>
    public class ParameterValidationService : IParameterValidationService
    {
        public async Task<IDictionary<string, string>> ValidateInputReportParameters(int reportTemplateId, List<ReportParameterValue> inputParameters, int userId, bool forceValidateValues)
        {
            // The template must exist, otherwise ObjectNotFoundException.
            var parameters = await Parameters(reportTemplateId);
            // ToDictionary throws when one parameter id comes twice, so duplicates are refused
            // rather than one value winning.
            var values = (inputParameters ?? []).ToDictionary(p => p.ReportParameterId, p => p.Value);
            // With forceValidateValues unset, only missing required values are reported; bounds
            // are not checked.
            var errors = Validate(parameters, p => values.TryGetValue(p.Id, out var v) ? (true, v) : (false, null), forceValidateValues);
            // An unknown id is keyed by its invariant text, for example 12 gives "12", beside the
            // name keys of the other errors.
            foreach (var unknown in values.Keys.Where(id => parameters.All(p => p.Id != id)))
                errors[unknown.ToString(CultureInfo.InvariantCulture)] = "The report template has no such parameter";
            return errors;
        }

        public async Task<IDictionary<string, string>> ValidateInputWidgetParameters(int widgetTemplateId, List<WidgetParameterValue> inputParameters, int userId)
        {
            var parameters = await Parameters(widgetTemplateId);
            var values = (inputParameters ?? []).ToDictionary(p => p.WidgetParameterId, p => p.Value);
            // Widget values are always checked against their bounds.
            var errors = Validate(parameters, p => values.TryGetValue(p.Id, out var v) ? (true, v) : (false, null), true);
            foreach (var unknown in values.Keys.Where(id => parameters.All(p => p.Id != id)))
                errors[unknown.ToString(CultureInfo.InvariantCulture)] = "The widget template has no such parameter";
            return errors;
        }

        public async Task<IDictionary<string, string>> ValidateInputParameters(int templateId, ParameterValueInfo[] inputParameters, int userId)
            => ValidateByName(await Parameters(templateId), inputParameters);

        public async Task<IDictionary<string, string>> ValidateMonitorReportParameters(int reportTemplateId, IEnumerable<ParameterValueInfo> parametersValues)
            => ValidateByName(await Parameters(reportTemplateId), parametersValues);

        public async Task<List<WidgetParameterValue>> ConvertSavedWidgetParameters(int widgetTemplateId, IEnumerable<(int DataSourceParameterTemplateId, string value)> parametersValues)
        {
            var parameters = await Parameters(widgetTemplateId);
            // Values for parameters the template no longer has are dropped without an error.
            return parametersValues.Where(v => parameters.Any(p => p.Id == v.DataSourceParameterTemplateId))
                .Select(v => new WidgetParameterValue { WidgetParameterId = v.DataSourceParameterTemplateId, Value = v.value }).ToList();
        }

        public async Task<List<ReportParameterValue>> ConvertSavedReportParameters(int reportTemplateId, IEnumerable<(string name, string value)> parametersValues)
        {
            var parameters = await Parameters(reportTemplateId);
            // Names match ignoring case. The first parameter with the name is taken, and a name
            // the template lacks is dropped.
            return parametersValues.Select(v => (v.value, Parameter: parameters.FirstOrDefault(p => string.Equals(p.Name, v.name, StringComparison.OrdinalIgnoreCase))))
                .Where(v => v.Parameter != null)
                .Select(v => new ReportParameterValue { ReportParameterId = v.Parameter.Id, Value = v.value }).ToList();
        }

        private static IDictionary<string, string> ValidateByName(List<ExtensionItemParameter> parameters, IEnumerable<ParameterValueInfo> input)
        {
            // Grouped ignoring case, and the last value wins: "Days"=3 then "days"=5 gives 5.
            var values = (input ?? []).GroupBy(p => p.Name, StringComparer.OrdinalIgnoreCase).ToDictionary(g => g.Key, g => g.Last().Value, StringComparer.OrdinalIgnoreCase);
            var errors = Validate(parameters, p => values.TryGetValue(p.Name, out var v) ? (true, v) : (false, null), true);
            foreach (var unknown in values.Keys.Where(n => parameters.All(p => !string.Equals(p.Name, n, StringComparison.OrdinalIgnoreCase))))
                errors[unknown] = "The template has no such parameter";
            return errors;
        }

        /// <summary>The errors by parameter name; with checkValues unset only missing required values count.</summary>
        private static Dictionary<string, string> Validate(IEnumerable<ExtensionItemParameter> parameters, Func<ExtensionItemParameter, (bool Given, object Value)> valueOf, bool checkValues)
        {
            // Keyed ignoring case, so a later message for a parameter replaces the earlier one.
            var errors = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var parameter in parameters)
            {
                var (given, value) = valueOf(parameter);
                // Any enumerable except a string is checked item by item. A single value becomes
                // one item, and a value not given or null gives none.
                var values = value is IEnumerable list and not string ? list.Cast<object>().ToList() : given && value != null ? [value] : new List<object>();
                // All-blank items count as missing, for example [" ", ""]. An optional parameter
                // with no value is then not checked further.
                if (values.Count == 0 || values.All(v => string.IsNullOrWhiteSpace(Convert.ToString(v, CultureInfo.InvariantCulture))))
                {
                    if (parameter.Required)
                        errors[parameter.Name] = $"A value of \"{parameter.DisplayName}\" is required";
                    continue;
                }

                // Only a parameter with a bound needs a number; an unbounded one takes any text.
                if (!checkValues || parameter.MinValue == null && parameter.MaxValue == null)
                    continue;
                // A comparison with a null bound is false, so a missing bound never fails: with
                // Min 1 and no Max, 1000 passes. Only the last failing item's message is kept.
                foreach (var item in values)
                {
                    // Invariant culture without thousands separators: "1.5" parses, "1,5" is not a
                    // number.
                    if (!double.TryParse(Convert.ToString(item, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
                        errors[parameter.Name] = $"The value of \"{parameter.DisplayName}\" is not a number";
                    else if (number < parameter.MinValue || number > parameter.MaxValue)
                        errors[parameter.Name] = $"The value of \"{parameter.DisplayName}\" must be between {parameter.MinValue?.ToString(CultureInfo.InvariantCulture) ?? "-∞"} and {parameter.MaxValue?.ToString(CultureInfo.InvariantCulture) ?? "∞"}";
                }
            }

            return errors;
        }

        private static async Task<List<ExtensionItemParameter>> Parameters(int templateId)
        {
            await using var context = new ReporterDbContext();
            if (!await context.ExtensionItems.AnyAsync(e => e.Id == templateId))
                throw new ObjectNotFoundException($"Cannot find template with ID \"{templateId}\"");
            // Ordered by Index, so errors are built in the template's order.
            return await context.ExtensionItemParameters.AsNoTracking().Where(p => p.ExtensionItemId == templateId).OrderBy(p => p.Index).ToListAsync();
        }
    }
}
