/*
 * Wraps an RDL report template held as XML in an XmlReport built from the configuration's
 * ReportDto, and prepares it for rendering and data loading. Caller values flow into the DTO's
 * parameter list, and group parameters (radio, inverse radio, checkbox) are resolved against it.
 * Values are then converted, as business views, custom filters, group/sort, sections or shifted
 * dates, and TrySetParameter writes them into the XML. A lazily built, name-keyed dictionary of
 * the template's parameters feeds the flag properties, time-zone handling and data-set
 * preparation, and is replaced after each write. Process applies parameters, optionally rebuilds
 * selected templates, then adds time zone and banners. Data sets read their values from that
 * dictionary, so parameters must be updated first.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml.Linq;
using Cyleno.Reporter.ReportProcessing.Models;
using Cyleno.Reporter.ReportProcessing.Models.DataSet;
using Cyleno.Reporter.ReportProcessing.Models.DataSetModel;
using Cyleno.Reporter.ReportProcessing.XmlReportProcessing;
using Cyleno.Reporter.ReportProcessing.XmlReportProcessing.XmlParameters;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.DataSetInfo;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.ReportProcessing
{
    public sealed class RdlReport
    {
        #region Private properties

        /// <summary>
        /// One static logger is shared by every instance of the class.
        /// </summary>
        private static readonly ILogger Log = LogProvider.GetLogger();
        /// <summary>
        /// Every read and write of the template goes through this wrapper, including the metadata
        /// exposed by ReportInfo.
        /// </summary>
        private readonly XmlReportProcessing.XmlReport _report;

        private XmlReportInfo ReportInfo => _report.ReportInfo;

        /// <summary>
        /// Yields the text of each double-quoted literal with the quotes stripped; the lazy pattern
        /// matches each pair separately, so =IIf(x, "Sales", "Costs") yields Sales and then Costs.
        /// </summary>
        private IEnumerable<string> GetParametersFromExpression(string expression)
        {
            foreach (Match match in _quotedTextRx.Matches(expression))
            {
                yield return match.Success ? match.Value.Trim('"') : string.Empty;
            }
        }

        #endregion


        #region Public properties

        /// <summary>
        /// These four properties pass straight through to the template's metadata, so setting one
        /// changes the saved XML, not the ReportDto.
        /// </summary>
        public string ReportName
        {
            get => ReportInfo.ReportName;
            set => ReportInfo.ReportName = value;
        }

        public string ReportTemplateUid
        {
            get => ReportInfo.ReportTemplateUid;
            set => ReportInfo.ReportTemplateUid = value;
        }

        public string ReportDescription
        {
            get => ReportInfo.ReportDescription;
            set => ReportInfo.ReportDescription = value;
        }

        public string ReportAuthor
        {
            get => ReportInfo.ReportAuthor;
            set => ReportInfo.ReportAuthor = value;
        }

        /// <summary>
        /// True only when the template declares UseSingleTransaction and its value parses as a
        /// boolean true ("True" or "true"); a missing parameter, an empty value or "1" all give
        /// false. Dictionary keys use the default case-sensitive comparison.
        /// </summary>
        public bool IsUseSingleConnection => _lazyReportParameters.Value.ContainsKey("UseSingleTransaction") &&
                                             bool.TryParse(
                                                 _lazyReportParameters.Value["UseSingleTransaction"].Value,
                                                 out var useSingleConnection) && useSingleConnection;

        /// <summary>
        /// Only the presence of the parameter matters here and in IsReportBuilder; its value is
        /// ignored.
        /// </summary>
        public bool IsInfrastructureReport => _lazyReportParameters.Value.ContainsKey("AutoGenerate");

        public bool IsReportBuilder => _lazyReportParameters.Value.ContainsKey("AutoGenerateReportSet");

        /// <summary>
        /// Unlike the flags above, these three come from the ReportDto and not from the template's
        /// parameters.
        /// </summary>
        public bool IsReportTemplate => ReportModel.IsReportTemplate;
        
        public bool IsVisible => ReportModel.IsVisible;

        public RestrictionType RestrictionType => ReportModel.RestrictionType;

        #endregion


        #region Constructors

        /// <summary>
        /// Built on first access from the template's parameters; a null list gives an empty
        /// dictionary, while two parameters with the same name make ToDictionary throw. Writers
        /// replace the Lazy instead of editing it so the next read reparses the template.
        /// </summary>
        private Lazy<IDictionary<string, ReportParameterDto>> _lazyReportParameters;

        /// <summary>
        /// Parses ReportTemplateData once; the parameter dictionary is not read until a property or
        /// method first needs it.
        /// </summary>
        public RdlReport(RdlReportConfiguration configuration)
        {
            Configuration = configuration;
            ReportModel = configuration.ReportDto;
            _report = new XmlReportProcessing.XmlReport(ReportModel.ReportTemplateData);
            _lazyReportParameters = new Lazy<IDictionary<string, ReportParameterDto>>(() => 
                GetReportParameterModels()?.ToDictionary(k => k.Name, v => v) ?? new Dictionary<string, ReportParameterDto>());
        }

        #endregion


        #region Methods

        public IEnumerable<RdlDataSet> GetReportDataSetsModels()
        {
            return _report.GetReportDataSets();
        }
        
        public IEnumerable<ReportParameterDto> GetReportParameterModels()
        {
            return _report.GetReportParameters();
        }

        public List<ReportSectionInfo> GetReportSections()
        {
            return _report.GetReportSections();
        }

        /// <summary>
        /// This set decides which data sets GetReportDataSetResultsAsync prepares.
        /// </summary>
        public ISet<string> GetDataSetsNames()
        {
            return _report.GetDataSetNames();
        }

        /// <summary>
        /// Collects sub-report and drillthrough targets without duplicates, case-sensitively. Plain
        /// names are kept as they are; a name containing "=" is an expression whose quoted literals
        /// are kept only if listed in AccessibleReportTemplateNames, so =IIf(Parameters!X.Value,
        /// "Detail", "Summary") with only Detail accessible adds just Detail.
        /// </summary>
        public ISet<string> GetDrillthroughAndSubReportNames()
        {
            var allNames = new HashSet<string>(StringComparer.InvariantCulture);

            foreach (var name in  _report.GetSubReportNames())
            {
                if (string.IsNullOrEmpty(name))
                {
                    continue;
                }

                if (name.Contains("="))
                {
                    var validNames = GetParametersFromExpression(name)
                        .Where(n => !string.IsNullOrEmpty(n) && Configuration.AccessibleReportTemplateNames.Contains(n));

                    allNames.UnionWith(validNames);
                }
                else
                {
                    allNames.Add(name);
                }
            }

            return allNames;
        }
        
        /// <summary>
        /// Runs only when the template declares TimeZone. The default is the machine's current UTC
        /// offset in whole minutes, so UTC+05:30 gives "330" and UTC-08:00 gives "-480".
        /// </summary>
        public Task UpdateTimeZone()
        {
            if (_lazyReportParameters.Value.ContainsKey("TimeZone"))
            {
                var utcOffset = ((int)Math.Round(TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes)).ToString();

                // SingleOrDefault throws if the DTO holds two parameters named TimeZone in any
                // casing.
                var timeZoneParameter = ReportModel.Parameters
                    .SingleOrDefault(p => string.Equals(p.Name, "TimeZone", StringComparison.InvariantCultureIgnoreCase));

                if (timeZoneParameter is not null)
                {
                    // A non-empty DTO value wins over the machine offset; an empty one is replaced
                    // by the offset, and either way the result is written back to the DTO and then
                    // the template.
                    utcOffset = !string.IsNullOrEmpty(timeZoneParameter.Value) ?
                        timeZoneParameter.Value : utcOffset;
                    timeZoneParameter.Value = utcOffset;
                }

                return TrySetParameter("TimeZone", utcOffset, string.Empty);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Writes the SID to both the DTO and the template only when the DTO has a SID parameter;
        /// otherwise the template is left untouched even if it declares one.
        /// </summary>
        public Task UpdateUserSid(string userSid)
        {
            var userSidParameter = ReportModel.Parameters
                .SingleOrDefault(p => string.Equals(p.Name, "SID", StringComparison.CurrentCultureIgnoreCase));

            if (userSidParameter is null)
            {
                return Task.CompletedTask;
            }
            userSidParameter.Value = userSid;
            return TrySetParameter("SID", userSidParameter.Value, string.Empty);
        }

        /// <summary>
        /// Rebuild passes these elements on for one template, so they must be set before Process;
        /// if never set, null is passed.
        /// </summary>
        public void SetReportElements(List<XmlReportElement> elements)
        {
            this.ReportElements = elements;
        }

        public void SetReportImage(byte[] image)
        {
            _report.SetReportBrandingImage(image);
        }

        /// <summary>
        /// Converts one value and writes it into the template. Errors are logged and swallowed, so
        /// one bad value leaves the rest of a batch running; after a failure the parameter cache is
        /// not replaced.
        /// </summary>
        private async Task TrySetParameter(string parameterName, string parameterValue, string parameterTypeName)
        {
            try
            {
                // Values that already look like XML (a leading "<" after spaces) are not converted
                // again; empty values skip conversion too.
                if (!string.IsNullOrEmpty(parameterValue) && !parameterValue.TrimStart(' ').StartsWith("<"))
                {
                    // Business-view parameters are detected by a "BusinessView" suffix on the type
                    // name or the parameter name, in any casing, and their value is resolved by
                    // the data provider before being wrapped as XML.
                    if (parameterTypeName.EndsWith("BusinessView", StringComparison.InvariantCultureIgnoreCase) ||
                        parameterName.EndsWith("BusinessView", StringComparison.InvariantCultureIgnoreCase))
                    {
                        parameterValue =
                            XmlBusinessViewParameter.MakeBusinessViewXml(
                                await Configuration.ReportDataProvider.UpdateBusinessViewParameter(parameterValue)
                            );
                    }
                }

                // The match is exact and case-sensitive; the value is expected as JSON and is
                // replaced by its XML form without formatting.
                if (string.Equals("CustomFilter", parameterName))
                {
                    var customFilterDto = XmlCustomFilterParameter.ParseJsonCustomFilterParameterToDto(parameterValue);
                    parameterValue = XmlCustomFilterParameter.MakeCustomFilterParameter(customFilterDto)
                        .ToString(SaveOptions.DisableFormatting);
                }

                // Custom parameters are written to the template's custom section as well as to the
                // regular parameter below.
                if (ReportConstants.ReportCustomParameters.Contains(parameterName))
                {
                    Log.Info($"Update custom parameter name='{parameterName}' value='{parameterValue}'");

                    _report.UpdateReportCustomParameter(parameterName, parameterValue);
                }

                // The final parameter value is built with the configuration's properties and their
                // backup set.
                var reportParameterValue = XmlReportTemplateHelper.MakeParameterValue(parameterName, parameterValue,
                    Configuration.Properties, Configuration.BackupProperties);

                Log.Info($"Update parameter name='{parameterName}' value='{reportParameterValue}'");

                _report.UpdateReportParameter(parameterName, new[] { reportParameterValue });
                // Update in-memory cache with new parameter values
                _lazyReportParameters = new Lazy<IDictionary<string, ReportParameterDto>>(() =>
                    GetReportParameterModels().ToDictionary(k => k.Name, v => v));
            }
            catch (Exception e)
            {
                Log.Error(e, $"Cannot set value \"{parameterValue}\" to report parameter \"{parameterName}\"");
            }
        }

        /// <summary>
        /// A null dictionary skips straight to the final step. With no DTO parameters, every
        /// property goes directly to the template and the method returns without that step;
        /// otherwise only properties matching a DTO parameter name are copied, and others are
        /// ignored.
        /// </summary>
        public async Task UpdateReportParameters(IDictionary<string, string> properties)
        {
            if (null != properties)
            {
                if (ReportModel.Parameters.Count == 0)
                {
                    //Is sub report
                    foreach (var pair in properties)
                    {
                        await TrySetParameter(pair.Key, pair.Value, string.Empty);
                    }

                    return;
                }

                foreach (var parameter in ReportModel.Parameters)
                {
                    if (properties.TryGetValue(parameter.Name, out var parameterValue))
                    {
                        // For XML-processing behaviors a comma list becomes scope XML unless it
                        // already starts with "<root>"; RemoveEmptyEntries turns "a,,b" into the
                        // two entries a and b.
                        if (DataSourceConstants.ProcessXmlParameters.Contains(parameter.Behavior) && !string.IsNullOrEmpty(parameterValue) && !parameterValue.TrimStart(' ').StartsWith("<root>"))
                        {
                            parameter.Value = XmlReportServerElementsBuilder.MakeScopeParameter(parameterValue.Split(',', StringSplitOptions.RemoveEmptyEntries))
                                .ToString(SaveOptions.DisableFormatting);
                        }
                        else
                        {
                            parameter.Value = parameterValue;
                        }
                    }
                }
            }

            // Templates and report builders push the whole DTO list here with the date shift
            // enabled.
            if (IsReportTemplate || IsReportBuilder)
            {
                //It is Export to PDF
                await UpdateReportParameters(ReportModel.Parameters, true);
            }
        }

        /// <summary>
        /// Unlike UpdateReportParameters, empty values never overwrite a parameter, selecting a
        /// grouped parameter also updates its group, and the DTO list is always pushed at the end
        /// without the date shift.
        /// </summary>
        public async Task UpdateSubReportParameters(IDictionary<string, string> properties)
        {
            if (null != properties)
            {
                if (ReportModel.Parameters.Count == 0)
                {
                    //Is sub report
                    foreach (var pair in properties)
                    {
                        await TrySetParameter(pair.Key, pair.Value, string.Empty);
                    }

                    return;
                }

                // Names are matched case-sensitively, and duplicate DTO names make ToDictionary
                // throw.
                var reportParameters = ReportModel.Parameters.ToDictionary(k => k.Name, v => v, StringComparer.InvariantCulture);

                foreach (var propertyPair in properties)
                {
                    // Do not override parameter if it has empty value
                    if (string.IsNullOrEmpty(propertyPair.Value))
                    {
                        continue;
                    }

                    // Apply manual passed parameters from properties to report parameters
                    if (reportParameters.TryGetValue(propertyPair.Key, out var reportParameter))
                    {
                        if (!string.IsNullOrEmpty(reportParameter.GroupType))
                        {
                            // Selecting a radio option sets the group parameter to this option's
                            // GroupValue, so GetRadioGroupValue later picks this option and drops
                            // its siblings.
                            if (string.Equals(reportParameter.GroupType, "radio", StringComparison.InvariantCultureIgnoreCase))
                            {
                                if (!reportParameters.TryGetValue(reportParameter.GroupName, out var reportParameterGroupValue))
                                {
                                    // This exception and the one below are not caught here and end
                                    // the whole update.
                                    throw new InvalidOperationException($"Group value parameter \"{reportParameter.GroupName}\" not found");
                                }

                                reportParameterGroupValue.Value = reportParameter.GroupValue;
                            }
                            else if (string.Equals(reportParameter.GroupType, "checkbox", StringComparison.InvariantCultureIgnoreCase))
                            {
                                if (!reportParameters.TryGetValue(reportParameter.GroupName, out var checkBoxGroupParameter))
                                {
                                    throw new InvalidOperationException($"Group value parameter \"{reportParameter.GroupName}\" not found");
                                }

                                // Setting any checkbox member enables its group, which
                                // ParameterIsEnabled checks later.
                                checkBoxGroupParameter.Value = "true";
                            }
                        }

                        reportParameter.Value = propertyPair.Value;
                    }
                }
            }

            await UpdateReportParameters(ReportModel.Parameters, false);
        }

        /// <summary>
        /// Writes each DTO parameter into the template after type-specific conversions. Group types
        /// decide whether the parameter's own value or null is written.
        /// </summary>
        private async Task UpdateReportParameters(List<ReportParameterDto> parameters, bool updateDateTimeParameters)
        {
            // Group lookups below read this snapshot of the DTO list, not the template.
            var inputParameters = parameters.ToDictionary(k => k.Name, v => v);

            // The offset comes from the template's cached TimeZone parameter. A missing parameter
            // disables the shift below, while an unparsable value leaves an offset of 0.
            _lazyReportParameters.Value.TryGetValue("TimeZone", out var timeZoneParameter);
            var timeZoneParameterValue = timeZoneParameter?.Value;
            int.TryParse(timeZoneParameterValue, out var timeZone);

            foreach (var reportParameter in parameters)
            {
                Log.Info($"Set parameter name='{reportParameter.Name}' value='{reportParameter.Value}' groupType='{reportParameter.GroupType}'");

                // Parameters of this type only hold a group's selection and are never written on
                // their own.
                if (string.Equals(reportParameter.TypeName, "ParametersGroupValue", StringComparison.InvariantCulture))
                {
                    continue;
                }

                if (updateDateTimeParameters)
                {
                    //Fix time zone for export to PDF
                    if (string.Equals(reportParameter.TypeName, "CalendarLocaleIndependent", StringComparison.InvariantCulture)
                        || string.Equals(reportParameter.TypeName, "WeekCalendar", StringComparison.InvariantCulture))
                    {
                        if (DateTime.TryParse(reportParameter.Value, out var parameterDateTimeValue))
                        {
                            // Local times are moved back by the offset and written in the sortable
                            // "s" format, so 10:00 with TimeZone 120 becomes 08:00 on the same
                            // day.
                            reportParameter.Value = timeZoneParameterValue != null
                                ? parameterDateTimeValue.AddMinutes(-timeZone).ToString("s")
                                : parameterDateTimeValue.ToString("s");
                        }
                    }
                }
                if (IsInfrastructureReport)
                {
                    if (string.Equals(reportParameter.Name, "GroupBy", StringComparison.OrdinalIgnoreCase) &&
                        string.Equals(reportParameter.TypeName, "GroupBy", StringComparison.OrdinalIgnoreCase))
                    {
                        // Both GroupBy and SortBy need the name and the type name to match, in any
                        // casing; a null GroupBy result leaves the value null.
                        reportParameter.Value = XmlGroupByParameter.MakeGroupByParameter(
                            XmlGroupByParameter.SafeParseToDto(reportParameter.Value))?.ToString(SaveOptions.DisableFormatting);
                    }
                    if (string.Equals(reportParameter.Name, "SortBy", StringComparison.OrdinalIgnoreCase) &&
                        string.Equals(reportParameter.TypeName, "SortBy", StringComparison.OrdinalIgnoreCase))
                    {
                        reportParameter.Value = XmlSortByParameter.MakeSortByParameter(
                            XmlSortByParameter.SafeParseToDto(reportParameter.Value));
                    }
                }
                if (IsReportBuilder && string.Equals(reportParameter.TypeName, "ReportSections", StringComparison.OrdinalIgnoreCase))
                {
                    // The section elements are joined into one string of XML fragments with no
                    // separator.
                    reportParameter.Value = string.Concat(
                        XmlReportSectionsParameter.MakeReportSectionsParameter(
                                XmlReportSectionsParameter.SafeParseToDto(reportParameter.Value)
                            ).Select(s => s.ToString(SaveOptions.DisableFormatting))
                        );
                }

                // Parameters without a group are written as they are; group types are matched
                // case-sensitively here, and an unknown one throws out of the loop because it is
                // raised outside TrySetParameter.
                if (string.IsNullOrEmpty(reportParameter.GroupType))
                {
                    await TrySetParameter(reportParameter.Name, reportParameter.Value, reportParameter.TypeName);
                }
                else
                {
                    switch (reportParameter.GroupType)
                    {
                        case "radio":
                            await TrySetParameter(reportParameter.Name, GetRadioGroupValue(reportParameter, inputParameters, false),
                                reportParameter.TypeName);
                            break;
                        case "inverseRadio":
                            await TrySetParameter(reportParameter.Name, GetRadioGroupValue(reportParameter, inputParameters, true),
                                reportParameter.TypeName);
                            break;
                        case "checkbox":
                            await TrySetParameter(reportParameter.Name,
                                ParameterIsEnabled(reportParameter, inputParameters)
                                    ? reportParameter.Value
                                    : null,
                                reportParameter.TypeName);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException($"Unknown group type value '{reportParameter.GroupType}'");
                    }
                }
            }
        }

        /// <summary>
        /// For an option with GroupName "Mode" and GroupValue "A", a Mode value of "A" returns the
        /// option's own value and anything else returns null; inverse swaps the two outcomes. A
        /// missing group parameter throws.
        /// </summary>
        private static string GetRadioGroupValue(ReportParameterDto parameter, IDictionary<string, ReportParameterDto> parameters, bool inverse = false)
        {
            if (!parameters.TryGetValue(parameter.GroupName, out var groupParameter))
            {
                throw new InvalidOperationException($"Cannot find group value parameter with name \"{parameter.GroupName}\"");
            }

            var valueEqual = string.Equals(parameter.GroupValue, groupParameter.Value, StringComparison.InvariantCulture);

            valueEqual = inverse ? !valueEqual : valueEqual;

            return valueEqual ? parameter.Value : null;
        }

        /// <summary>
        /// The group counts as enabled only when its value parses as true; an empty or non-boolean
        /// value disables it, and a missing group parameter throws.
        /// </summary>
        private static bool ParameterIsEnabled(ReportParameterDto parameter, IDictionary<string, ReportParameterDto> inputParameters)
        {
            if (!inputParameters.TryGetValue(parameter.GroupName, out var enableParameter))
            {
                throw new InvalidOperationException($"Cannot find group value parameter with name '{parameter.GroupName}'");
            }

            return bool.TryParse(enableParameter.Value, out var enabled) && enabled;
        }

        /// <summary>
        /// Reporting packs keep the template's own name and description; other types take the
        /// display name and description from the DTO.
        /// </summary>
        public async Task Process(bool deleteDocumentMaps = true)
        {
            if (ReportModel.ReportType != ReportTemplateType.ReportingPack)
            {
                ReportInfo.ReportName = ReportModel.ReportDisplayName;
                ReportInfo.ReportDescription = ReportModel.ReportDescription;
            }

            // Templates are skipped here because UpdateReportParameters already pushes their
            // values.
            if (!IsReportTemplate)
            {
                await UpdateReportParameters(ReportModel.Parameters, true);
            }

            // Only templates whose UID is listed in TemplatesToRebuild are reloaded.
            if (TemplateIdentities.TemplatesToRebuild.Contains(ReportTemplateUid))
            {
                Rebuild();
            }

            // Time zone, banners and document-map removal run after any rebuild so a reload cannot
            // discard them.
            _report.UpdateTimeZone();

            _report.InsertBanners(Configuration.ClassifiedDataBannerSettings, Configuration.BackupBannersSettings);

            if (deleteDocumentMaps)
            {
                _report.DeleteDocumentMapLabels();
            }
        }

        /// <summary>
        /// Saves the metadata, regular and custom parameter values and branding image, reloads the
        /// template, then restores them. The name loses its "(template)" marker, so "Sales
        /// (template)" becomes "Sales".
        /// </summary>
        private void Rebuild()
        {
            var reportName = ReportInfo.ReportName;
            var reportAuthor = ReportInfo.ReportAuthor;
            var reportDescription = ReportInfo.ReportDescription;
            var reportTemplateUid = ReportInfo.ReportTemplateUid;
            var reportCustomParameters = _report.GetReportCustomParameters();
            var reportParameters = _report.GetReportParameters().ToList();
            var reportImage = _report.GetReportBrandingImage();

            _report.ReloadReportTemplate();

            ReportInfo.ReportName =
                reportName.Replace("(template)", string.Empty).Trim();
            ReportInfo.ReportAuthor = reportAuthor;
            ReportInfo.ReportDescription = reportDescription;
            ReportInfo.ReportTemplateUid = reportTemplateUid;

            foreach (var parameter in reportParameters)
            {
                _report.UpdateReportParameter(parameter.Name, new[] { parameter.Value });
            }

            foreach (var parameter in reportCustomParameters)
            {
                _report.UpdateReportCustomParameter(parameter.Key, parameter.Value);
            }

            _report.SetReportBrandingImage(reportImage);
            // Three specific template UIDs get extra processing after the reload; any other UID
            // gets none.
            switch (ReportTemplateUid)
            {
                case "1d726c88-a210-41ed-8268-2c8f97cbcf08":
                    _report.ReportBuilderReportProcessing(ReportElements);
                    break;
                case "4711792f-b971-43ed-9883-ca006c02372a":
                    _report.CustomInfrastructureReportProcessing(Configuration.Properties);
                    break;
                case "1805e89f-3e7f-445c-936e-ca284deda413":
                    _report.WorkloadProtectionHistoryCustomProcessing();
                    break;
            }

            // Reset lazy cache
            _lazyReportParameters = new Lazy<IDictionary<string, ReportParameterDto>>(() =>
                GetReportParameterModels()?.ToDictionary(k => k.Name, v => v) ?? new Dictionary<string, ReportParameterDto>());
        }

        /// <summary>
        /// The logging operation is disposed when the method returns. Select is deferred, so a name
        /// whose data set cannot be found throws when the provider enumerates it.
        /// </summary>
        public async Task<IDictionary<string, DataTable>> GetReportDataSetResultsAsync(bool snapshot, bool scheduling, string sid)
        {
            using var operation = Log.Operation("Report data sets loading");

            var dataSets = GetDataSetsNames().Select(n => GetReportDataSetInfo(n, snapshot, scheduling, sid));
            return await Configuration.ReportDataProvider.InvokeReportDataSets(dataSets, IsUseSingleConnection, scheduling);
        }

        /// <summary>
        /// Prepares a single data set with both the snapshot and scheduling flags off.
        /// </summary>
        public DataSetInfo GetReportDataSetResultAsync(string dataSetName, string sid)
        {
            return GetReportDataSetInfo(dataSetName, false, false, sid);
        }

        /// <summary>
        /// Finds the data set by case-sensitive name and throws if it is absent. Each query
        /// parameter is resolved to a literal or to a report parameter's current cached value.
        /// </summary>
        private DataSetInfo GetReportDataSetInfo(string dataSetName, bool snapshot, bool scheduling, string sid)
        {
            var dataSet = GetReportDataSetsModels().FirstOrDefault(d => string.Equals(d.Name, dataSetName, StringComparison.InvariantCulture));

            if (dataSet == null)
            {
                throw new InvalidOperationException($"Data set with name '{dataSetName}' is not exist");
            }

            var parameters = _lazyReportParameters.Value;

            // A missing field type name becomes an empty string.
            var fieldsInfo = dataSet.Fields.Select(f => new DataSetFieldInfo
                {
                    Name = f.Name,
                    TypeName = string.IsNullOrEmpty(f.TypeName) ? string.Empty : f.TypeName
                })
                .ToArray();
            
            Log.Info($"Prepare data set '{dataSetName}' with type = '{dataSet.Query.Type}' and command text = '{dataSet.Query.Text}'");

            var dataSetParameters = new List<DataSetParameterInfo>(dataSet.Query.QueryParameters.Count);
            
            foreach (var queryParameter in dataSet.Query.QueryParameters)
            {
                // A leading "@" is removed, so "@From" is passed on as "From".
                var parameterName = queryParameter.Name.TrimStart('@');
                var parameterValue = queryParameter.Value;
                // A value of =Parameters!StartDate.Value yields StartDate; anything without that
                // shape is treated as a literal.
                Match dataSetParameterMatch = _dataSetParameterRx.Match(parameterValue ?? string.Empty);
                var reportParameterName = dataSetParameterMatch.Success ? dataSetParameterMatch.Value : null;
                object sqlParameterValue;
                if (string.IsNullOrEmpty(reportParameterName))
                {
                    // Literal values pass through, and an empty or null literal becomes DBNull.
                    sqlParameterValue = !string.IsNullOrEmpty(parameterValue) ? parameterValue : DBNull.Value;
                }
                else
                {
                    // A report parameter that is not in the cache resolves to null and so to
                    // DBNull.
                    parameters.TryGetValue(reportParameterName, out var reportParameter);

                    var sqlParamValue = reportParameter?.Value;
                    // Snapshots force IsDashboard to "true" and scheduled runs force IsScheduling,
                    // whatever the report parameter holds.
                    if (snapshot && string.Equals(reportParameterName, "IsDashboard", StringComparison.InvariantCulture))
                    {
                        sqlParamValue = "true";
                    }
                    if (scheduling && string.Equals(reportParameterName, "IsScheduling", StringComparison.InvariantCulture))
                    {
                        sqlParamValue = "true";
                    }

                    sqlParameterValue = !string.IsNullOrEmpty(sqlParamValue) ? sqlParamValue : DBNull.Value;
                }

                Log.Info($"Update data set '{dataSetName}' parameter '{parameterName}' '{sqlParameterValue}'");

                // DBNull.Value.ToString() returns an empty string, so an unresolved parameter
                // reaches DataSetParameterInfo as "".
                dataSetParameters.Add(new DataSetParameterInfo
                {
                    ParameterName = parameterName,
                    ParameterValue = sqlParameterValue.ToString()
                });
            }

            return new DataSetInfo
            {
                DataSetName = dataSetName,
                CommandType = (CommandType)dataSet.Query.Type,
                CommandText = dataSet.Query.Text,
                Parameters = dataSetParameters.ToArray(),
                Fields = fieldsInfo,
                UserSid = sid
            };
        }

        public XmlReportElement GetReportElement(string reportSectionName)
        {
            return _report.CreateReportElement(reportSectionName);
        }

        public IDictionary<int, string[]> GetReportElements()
        {
            return _report.GetReportElements();
        }

        public string SaveContentForWeb()
        {
            return _report.SaveContentForWeb();
        }

        public string SaveToString()
        {
            return _report.SaveToString(true);
        }

        #endregion


        #region Properties

        public ReportDto ReportModel { get; }
        public RdlReportConfiguration Configuration { get; }
        public List<XmlReportElement> ReportElements { get; private set; }
        /// <summary>
        /// Lazy quantifier, so each quoted literal is captured on its own instead of one span from
        /// the first quote to the last.
        /// </summary>
        private readonly Regex _quotedTextRx = new Regex("\"(.*?)\"", RegexOptions.Compiled);
        /// <summary>
        /// Lookbehind and lookahead keep "Parameters!" and ".Value" out of the match, leaving only
        /// the parameter name.
        /// </summary>
        private readonly Regex _dataSetParameterRx = new Regex("(?<=Parameters!)(.*)(?=.Value)", RegexOptions.Compiled);

        #endregion
    }
}
