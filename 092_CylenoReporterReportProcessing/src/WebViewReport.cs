using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using DataSetLib;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serilog;
using Cyleno.Reporter.DataFormatting.Interfaces;
using Cyleno.Reporter.ReportProcessing.Models.DataSet;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Chart;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.DataSet;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Filters;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Parameters;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Parameters.Condition;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Parameters.Postfix;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Summary;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Table;
using Cyleno.Reporter.ReportProcessing.Rendering;
using Cyleno.Reporter.ReportProcessing.Rendering.Configuration;
using Cyleno.Reporter.ReportProcessing.Rendering.Configuration.Chart;
using Cyleno.Reporter.ReportProcessing.Rendering.Configuration.Interfaces;
using Cyleno.Reporter.ReportProcessing.Rendering.Configuration.Parameter;
using Cyleno.Reporter.ReportProcessing.Rendering.Configuration.Summary;
using Cyleno.Reporter.ReportProcessing.Rendering.Configuration.Table;
using Cyleno.Reporter.ReportProcessing.Rendering.Interfaces;
using Cyleno.Reporter.ReportProcessing.Rendering.Units;
using Cyleno.Reporter.ReportProcessing.WebViewReportProcessing;
using Cyleno.Reporter.ReportProcessing.XmlReportProcessing;
using Cyleno.Reporter.ReportProcessing.XmlReportProcessing.XmlParameters;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.DataSetInfo;
using Cyleno.Reporter.Shared.Infos.WebView;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.ReportProcessing;

/// <summary>
/// Holds one report built from its stored JSON template. Parameters, user and time zone change its
/// state, and the section configurations are produced from whatever state is current.
/// </summary>
public class WebViewReport : IWebViewReport
{
    private const string TimeZoneParameterName = "TimeZone";
    private const string Is24HourParameterName = "Is24HoursTimeFormat";

    private static readonly ILogger Logger = LogProvider.GetLogger();

    private readonly IReportsFormattingService _reportsFormattingService;
    private readonly IReadOnlyDictionary<string, WebViewDataSet> _dataSets;
    private readonly IReadOnlyDictionary<string, ReportParameterDto> _parameterTemplates;

    private IImmutableDictionary<string, WebViewTableLayoutInfo> _tableLayouts;
    private IImmutableDictionary<string, WebViewReportParameter> _parameters;

    private Lazy<IDictionary<string, WebViewSection>> _calculatedSections;
    private string _localTimezone;
    private string _userSid;

    private IDictionary<string, WebViewSection> Sections => _calculatedSections.Value;

    public bool IsReportBuilder => ReportTemplateUid == TemplateIdentities.ReportBuilderGuid;

    public int Id => ReportModel.Id;

    public string ReportName => ReportModel.ReportDisplayName;

    public string ReportDescription => ReportModel.ReportDescription;

    public Guid ReportTemplateUid => Template.Uid;

    public string[] ReportTags { get; }
    public ReportDto ReportModel { get; }
    public WebViewReportConfiguration Configuration { get; }
    public WebViewReportTemplate Template { get; }
    public WebViewLayoutInfo Layout => ReportModel.ReportLayout;

    public WebViewReport(
        IReportsFormattingService formattingService,
        WebViewReportConfiguration configuration,
        string[] reportTags)
    {
        _reportsFormattingService = formattingService;
        Configuration = configuration;

        ReportModel = configuration.ReportDto;
        ReportTags = reportTags;
        // The template is parsed once. Data set and parameter names are matched case-sensitively
        // from here on.
        Template = JsonConvert.DeserializeObject<WebViewReportTemplate>(ReportModel.ReportTemplateData);


        _dataSets = Template.DataSets.ToDictionary(k => k.Name, v => v, StringComparer.InvariantCulture);
        _parameterTemplates = ReportModel.Parameters.ToDictionary(k => k.Name, v => v, StringComparer.InvariantCulture);
        _parameters = ImmutableDictionary<string, WebViewReportParameter>.Empty;

        UpdateReportLayout(ReportModel.ReportLayout);
    }

    public string GetUserSid()
    {
        return _userSid;
    }
    public IReadOnlyDictionary<string, string> GetReportParameters()
    {
        return _parameterTemplates.ToDictionary(k => k.Key, v => v.Value.Value).AsReadOnly();
    }

    private readonly System.Text.RegularExpressions.Regex _dataSetParameterRx = new(@"(?<=Parameters!)(.*)(?=.Value)", RegexOptions.Compiled);
    public IEnumerable<WebViewBuilderSection> GetBuilderSections()
    {
        // Only report-builder templates read "ReportID". Its value must be a JSON array of section
        // objects.
        var reportIds = IsReportBuilder && _parameters.TryGetValue("ReportID", out var reportIdsParam)
            ? JArray.Parse(reportIdsParam.Value)
            : [];

        foreach (var token in reportIds)
        {
            var section = token.ToObject<WebViewBuilderSection>();
            // Entries of any other type are skipped; the type match ignores case.
            if (string.Equals(section.Type, "WebViewReport", StringComparison.OrdinalIgnoreCase))
            {
                yield return section;
            }
        }
    }
    public PageConfiguration GetPageParameters()
    {
        // A report without a saved layout uses the default page parameters.
        var pageParameters = Layout?.PageParameters ?? WebViewReportConstants.DefaultPageParametersInfo;
        var pageSize = PageUnits.GetPageSize(pageParameters.PageFormat, pageParameters.PageOrientation);
        // Page images are always rasterised at 150 DPI.
        var imagesDpi = 150f;

        return new PageConfiguration
        {
            PageSize = pageSize,
            UserActualWith = pageParameters.UseActualWidth,
            RasterDpi = imagesDpi,
            PageOrientation = pageParameters.PageOrientation
        };
    }

    public BannersConfiguration GetBannersConfiguration()
    {
        return Configuration.BannersConfiguration;
    }

    public byte[] GetReportImage()
    {
        return Configuration.Branding;
    }

    public void UpdateReportLayout(WebViewLayoutInfo reportLayout)
    {
        ReportModel.ReportLayout = reportLayout;

        // Table and overview-table layouts share one id space. An id that appears in both lists as
        // different objects makes ToImmutableDictionary throw.
        _tableLayouts = (Layout?.Tables ?? []).Union(Layout?.OverviewTables ?? []).ToImmutableDictionary(k => k.Id, v => v, StringComparer.InvariantCulture);
        // The ToDictionary call runs here rather than on first access, so every template and
        // builder section is read during this call. Duplicate section ids, compared ignoring case,
        // throw at this point.
        _calculatedSections = new Lazy<IDictionary<string, WebViewSection>>(GetTemplateSections().ToDictionary(k => k.Id, v => v, StringComparer.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Applies input values to the parameter templates, then recomputes every resolved parameter
    /// and the sections. Call UpdateTimeZone first so that _localTimezone is set.
    /// </summary>
    public async Task UpdateParameters(IReadOnlyDictionary<string, string> inputParameters = null)
    {
        if (inputParameters is not null)
        {
            foreach (var inputParameter in inputParameters)
            {
                if (_parameterTemplates.TryGetValue(inputParameter.Key, out var dto))
                {
                    // Input names with no matching template parameter are ignored.
                    dto.Value = inputParameter.Value;
                }
            }
        }

        var timeZone = inputParameters is not null && inputParameters.TryGetValue(TimeZoneParameterName, out string timezoneValue) && !string.IsNullOrEmpty(timezoneValue)
            ? timezoneValue
            : this._localTimezone;

        // A missing or non-numeric time zone gives null, and dates are then reformatted without
        // any shift.
        int? timeZoneInt = Int32.TryParse(timeZone, out int result) ? result : null;

        foreach (var (key, parameter) in _parameterTemplates)
        {
            // Group-value parameters are not set themselves. Radio and checkbox members read them
            // through GroupName.
            if (string.Equals(parameter.TypeName, "ParametersGroupValue", StringComparison.InvariantCulture))
            {
                continue;
            }

            var formattedParameterValue = InterpretateParameterValue(parameter.Value, parameter.TypeName, timeZoneInt);

            if (!string.IsNullOrEmpty(parameter.GroupType))
            {
                switch (parameter.GroupType)
                {
                    case "radio":
                        var radioButton = GetInputSelectedParameter(parameter, _parameterTemplates, formattedParameterValue);
                        await TrySetParameter(radioButton, parameter.TypeName);
                        break;
                    case "inverseRadio":
                        var inverseRadioButton = GetInputSelectedParameter(parameter, _parameterTemplates, formattedParameterValue, inverse: true);
                        await TrySetParameter(inverseRadioButton, parameter.TypeName);
                        break;
                    case "checkbox":
                        var checkBoxSelected = GetCheckedInputParameter(parameter, _parameterTemplates, formattedParameterValue);
                        await TrySetParameter(checkBoxSelected, parameter.TypeName);
                        break;
                    default:
                        // Any group type other than radio, inverseRadio or checkbox stops the
                        // whole update.
                        throw new ArgumentOutOfRangeException($"Unknown group type value \"{parameter.GroupType}\"");
                }

                continue;
            }

            await TrySetParameter(new WebViewReportParameter(parameter.Name, formattedParameterValue, true), parameter.TypeName);
        }

        // Sections are rebuilt after the parameters change because the builder sections come from
        // the "ReportID" parameter value set above.
        this._calculatedSections = new Lazy<IDictionary<string, WebViewSection>>(GetTemplateSections().ToDictionary(k => k.Id, v => v, StringComparer.OrdinalIgnoreCase));
    }

    internal static string InterpretateParameterValue(string parameterValue, string parameterType, int? timeZone)
    {
        if (string.Equals(parameterType, "CalendarLocaleIndependent", StringComparison.InvariantCulture) ||
            string.Equals(parameterType, "WeekCalendar", StringComparison.InvariantCulture))
        {
            if (DateTime.TryParse(parameterValue, out var dt))
            {
                // The offset is in minutes and is subtracted. An offset of 120 moves the value
                // back two hours. The "s" format writes a sortable value with no zone.
                return timeZone is null ? dt.ToString("s") : dt.AddMinutes(-timeZone.Value).ToString("s");
            }
        }

        return parameterValue;
    }

    internal static WebViewReportParameter GetInputSelectedParameter(ReportParameterDto parameter,
        IReadOnlyDictionary<string, ReportParameterDto> parameters, string parameterValue, bool inverse = false)
    {
        if (!parameters.TryGetValue(parameter.GroupName, out var groupParameter))
        {
            throw new InvalidOperationException($"Cannot find group value parameter with name \"{parameter.GroupName}\"");
        }

        // A radio member is enabled only when its GroupValue equals the group parameter's current
        // value exactly. The inverse form flips this.
        var isEnabled = string.Equals(parameter.GroupValue, groupParameter.Value, StringComparison.InvariantCulture);
        isEnabled = inverse ? !isEnabled : isEnabled;

        return new WebViewReportParameter(parameter.Name, parameterValue, isEnabled);
    }

    internal static WebViewReportParameter GetCheckedInputParameter(ReportParameterDto parameter,
        IReadOnlyDictionary<string, ReportParameterDto> inputParameters, string parameterValue)
    {
        if (!inputParameters.TryGetValue(parameter.GroupName, out var groupParameter))
        {
            throw new InvalidOperationException($"Cannot find group value parameter with name \"{parameter.GroupName}\"");
        }

        // A group value that is not a boolean leaves the member disabled.
        bool.TryParse(groupParameter.Value, out var result);

        return new WebViewReportParameter(parameter.Name, parameterValue, result);
    }

    public void UpdateUserSid(string userSid)
    {
        if (this._parameterTemplates.TryGetValue("sid", out var currentUserSidDto))
        {
            currentUserSidDto.Value = userSid;
        }

        _userSid = userSid;
    }

    public void UpdateTimeZone()
    {
        if (_parameterTemplates.TryGetValue(TimeZoneParameterName, out var timezoneDto))
        {
            var timezoneOffset = _reportsFormattingService.GetTimezoneOffset().ToString();
            if (timezoneDto is not null)
            {
                // A value already present takes priority over the offset from the formatting
                // service.
                timezoneOffset = string.IsNullOrEmpty(timezoneDto.Value) ? timezoneOffset : timezoneDto.Value;
                timezoneDto.Value = timezoneOffset;
            }
            _localTimezone = timezoneOffset;
        }

        if (this._parameterTemplates.TryGetValue(Is24HourParameterName, out var is24HourDto))
        {
            // Overwritten on every call with the formatting service's setting.
            is24HourDto.Value = _reportsFormattingService.Is24TimeFormat()
                ? bool.TrueString
                : bool.FalseString;
        }
    }

    /// <summary>
    /// Resolves business views and fills in property placeholders before the parameter is stored.
    /// </summary>
    private async Task TrySetParameter(WebViewReportParameter parameter, string parameterTypeName)
    {
        var parameterName = parameter.Name;
        var parameterValue = parameter.Value;

        try
        {
            // A value starting with "<" after leading spaces is treated as already-built XML, so
            // the business-view lookup is skipped.
            if (!string.IsNullOrEmpty(parameterValue) && !parameter.Value.TrimStart(' ').StartsWith("<"))
            {
                // A parameter counts as a business view when either its type name or its own name
                // ends with "BusinessView".
                if (parameterTypeName.EndsWith("BusinessView", StringComparison.InvariantCultureIgnoreCase) ||
                    parameterName.EndsWith("BusinessView", StringComparison.InvariantCultureIgnoreCase))
                {
                    var businessViewObjects = await Configuration.ReportDataProvider.UpdateBusinessViewParameter(parameterValue);
                    parameterValue = XmlBusinessViewParameter.MakeBusinessViewXml(businessViewObjects);
                }
            }

            parameterValue = XmlReportTemplateHelper.MakeParameterValue(parameterName, parameterValue, this.Configuration.Properties, this.Configuration.BackupProperties);

            Logger.Info($"Update parameter name = \"{parameterName}\" value = \"{parameterValue}\"");

            // SetItem replaces any earlier entry, so the last call for a name wins.
            _parameters = _parameters.SetItem(parameterName, new WebViewReportParameter(parameterName, parameterValue, parameter.Enabled));
        }
        catch (Exception ex)
        {
            // A failure is logged and not rethrown. The parameter keeps its previous entry, or
            // stays absent.
            Logger.Error(ex, "Cannot set value \"{ParameterValue}\" to report parameter \"{ParameterName}\"", parameterValue, parameterName);
        }
    }

    /// <summary>
    /// Yields one configuration per virtual chart by reusing the given template section with a
    /// different id and name.
    /// </summary>
    public IEnumerable<IWebViewSectionConfiguration> GetChartVirtualSections(string sectionId, IEnumerable<VirtualChartSectionInfo> virtualChartSectionInfo)
    {
        if (!Sections.TryGetValue(sectionId, out var section))
        {
            throw new KeyNotFoundException($"Section \"{sectionId}\" does not exist");
        }

        foreach (var virtualChartSection in virtualChartSectionInfo)
        {
            var options = ImmutableDictionary.CreateRange(
                [
                    KeyValuePair.Create("SectionIdKey", virtualChartSection.Id),
                    KeyValuePair.Create("SectionNameKey", virtualChartSection.GroupName)
                ]);

            yield return GetSectionConfiguration(section, options);
        }
    }

    public IWebViewSectionConfiguration GetSection(string sectionId)
    {
        IReadOnlyDictionary<string, string> options = ImmutableDictionary<string, string>.Empty;
        if (!Sections.TryGetValue(sectionId, out var section))
        {
            // This fallback matches a virtual chart id that ends with a template section id. Only
            // ChartVirtual matches pass the full id through as an option. Any other suffix match
            // is returned as its own section.
            section = Sections.Values.FirstOrDefault(s => sectionId.EndsWith(s.Id, StringComparison.OrdinalIgnoreCase));
            if (section is not null &&
                section.Type == WebViewSectionType.ChartVirtual)
            {
                options = ImmutableDictionary.CreateRange([KeyValuePair.Create("SectionIdKey", sectionId)]);
            }
        }

        if (section is null)
        {
            throw new ObjectNotFoundException($"Failed to generate the report. Unable to find the section \"{sectionId}\".");
        }

        return GetSectionConfiguration(section, options);
    }
    public IEnumerable<WebViewSectionMapping> GetSectionDataMappings()
    {
        var sections = ApplySectionFilter(Sections.Values, WebViewExportFormats.Html, []);
        foreach (var section in sections)
        {
            switch (section.Type)
            {
                case WebViewSectionType.Name:
                case WebViewSectionType.Description:
                case WebViewSectionType.Parameters:
                    yield return new WebViewSectionMapping(section.Id, []);
                    break;
                case WebViewSectionType.Summary:
                    var summarySectionIds = section.Data.ToObject<WebViewSummary>().WebViewSummaryGroups
                        .Select(g => g.SectionId)
                        .ToImmutableHashSet();

                    yield return new WebViewSectionMapping(section.Id, summarySectionIds);

                    break;
                case WebViewSectionType.Chart:
                    var chartSectionIds = ImmutableHashSet.CreateRange([section.Data.ToObject<WebViewChart>().SectionId]);

                    yield return new WebViewSectionMapping(section.Id, chartSectionIds);

                    break;
                case WebViewSectionType.ChartVirtual:
                    var virtualChartSectionIds = ImmutableHashSet.CreateRange([section.Data.ToObject<WebViewVirtualChart>().SectionId]);

                    yield return new WebViewSectionMapping(section.Id, virtualChartSectionIds);

                    break;
                case WebViewSectionType.Table:
                case WebViewSectionType.TableOverview:
                    var tableSectionIds = ImmutableHashSet.CreateRange([section.Data.ToObject<WebViewTable>().SectionId]);

                    yield return new WebViewSectionMapping(section.Id, tableSectionIds);

                    break;
                case WebViewSectionType.Report:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(section.Type), section.Type, "Unknown section type");
            }
        }
    }
    public IEnumerable<IWebViewSectionConfiguration> GetSections(WebViewExportFormats format, IReadOnlyCollection<string> sectionsFilter)
    {
        var sections = ApplySectionFilter(Sections.Values, format, sectionsFilter);
        foreach (var section in sections)
        {
            var sectionConfiguration = GetSectionConfiguration(section, ImmutableDictionary<string, string>.Empty);

            if (sectionConfiguration is not null && !sectionConfiguration.Hidden)
            {
                Logger.Info($"Enumerate section: {section.Type}");
                yield return sectionConfiguration;
            }
        }
    }
    private IEnumerable<WebViewSection> GetTemplateSections()
    {
        foreach (var section in Template.Sections)
        {
            yield return section;
        }

        var templateBuilderSections = GetBuilderSections();
        var reports = Layout?.ReportBuilder?.Reports ?? [];
        if (reports.Length > 0)
        {
            // With a saved builder layout, a report is included only if it is also listed in the
            // "ReportID" parameter. It carries just the section ids chosen in the layout.
            var reportsIds = templateBuilderSections.Select(r => r.ReportId).ToArray();
            foreach (var reportInfo in reports)
            {
                if (reportsIds.Contains(reportInfo.ReportId))
                {
                    var selectedSections = reportInfo.Sections.Select(s => s.SectionId);
                    yield return new WebViewSection
                    {
                        Id = reportInfo.ReportId.ToString(),
                        Type = WebViewSectionType.Report,
                        Data = JObject.FromObject(new { Sections = selectedSections })
                    };
                }
            }
        }
        else
        {
            foreach (var section in templateBuilderSections)
            {
                yield return new WebViewSection
                {
                    Id = section.ReportId.ToString(),
                    Type = WebViewSectionType.Report,
                    Data = JObject.FromObject(new { Sections = default(IEnumerable<string>) })
                };
            }
        }
    }

    private IWebViewSectionConfiguration GetSectionConfiguration(WebViewSection section, IReadOnlyDictionary<string, string> options)
    {
        switch (section.Type)
        {
            case WebViewSectionType.Name:
                return GetNameSectionConfiguration(section);
            case WebViewSectionType.Description:
                return GetDescriptionSectionConfiguration(section);
            case WebViewSectionType.Parameters:
                return GetParametersSectionConfiguration(section);
            case WebViewSectionType.Summary:
                return GetSummarySectionConfiguration(section);
            case WebViewSectionType.Chart:
                return GetChartSectionConfiguration(section);
            case WebViewSectionType.ChartVirtual:
                return GetVirtualChartSectionConfiguration(section, options);
            case WebViewSectionType.Table:
            case WebViewSectionType.TableOverview:
                return GetTableSectionConfiguration(section);
            case WebViewSectionType.Report:
                return GetReportSectionConfiguration(section);
        }

        throw new ArgumentOutOfRangeException(nameof(section.Type), section.Type, "Unknown section type");
    }

    private IWebViewSectionConfiguration GetNameSectionConfiguration(WebViewSection section)
    {
        if (section.Type != WebViewSectionType.Name)
        {
            throw new ArgumentException(nameof(section.Type));
        }

        var name = this.ReportName;

        return new NameSectionConfiguration { Id = section.Id, Name = name };
    }

    private IWebViewSectionConfiguration GetDescriptionSectionConfiguration(WebViewSection section)
    {
        if (section.Type != WebViewSectionType.Description)
        {
            throw new ArgumentException(nameof(section.Type));
        }

        var description = ReportDescription;

        return new DescriptionSectionConfiguration { Id = section.Id, Description = description };
    }

    private IWebViewSectionConfiguration GetParametersSectionConfiguration(WebViewSection section)
    {
        IParameterSourceConfiguration ConfigureParameterSource(
            WebViewParameterSource parameterSource,
            IReadOnlyDictionary<string, WebViewDataSet> dataSets,
            IReadOnlyDictionary<string, WebViewReportParameter> parameters,
            IFormatterFactory formatterFactory)
        {
            return parameterSource.SourceType switch
            {
                ParameterSourceType.DataSetValue => ConfigureDataSetValueSource(
                    parameterSource.ParameterDisplayName,
                    parameterSource.ParameterSource,
                    parameters,
                    dataSets,
                    formatterFactory),
                ParameterSourceType.ParameterValue => ConfigureParameterValueSource(
                    parameterSource.ParameterDisplayName,
                    parameterSource.ParameterSource,
                    parameters,
                    formatterFactory),
                _ => throw new ArgumentOutOfRangeException(nameof(parameterSource.SourceType), parameterSource.SourceType,
                    "Unknown parameter source type")
            };
        }

        ParameterValueSourceConfiguration ConfigureParameterValueSource(
            string parameterDisplayName,
            JObject parameterSource,
            IReadOnlyDictionary<string, WebViewReportParameter> parameters,
            IFormatterFactory formatterFactory)
        {
            var parameterValueSource = parameterSource.ToObject<WebViewParameterValueSource>();

            ArgumentException.ThrowIfNullOrEmpty(parameterValueSource.ParameterName);
            ArgumentException.ThrowIfNullOrEmpty(parameterValueSource.ParameterType);

            // A parameter that is missing or disabled produces no entry.
            if (parameters.TryGetValue(parameterValueSource.ParameterName, out var parameter) &&
                parameter.Enabled)
            {
                var postfixType = parameterValueSource.PostfixPart?.Type ?? WebViewPostfixPartType.None;
                var postfix = parameterValueSource.PostfixPart?.Value;
                var hideDateRange = parameterValueSource.PostfixPart?.HideDateRange ?? false;
                var parameterValue = WebViewFormatters.GetWebViewParameterFormattedValue(
                    formatterFactory,
                    parameterValueSource.Formatter,
                    parameterValueSource.ParameterType,
                    parameter.Value,
                    parameters);

                return new ParameterValueSourceConfiguration(
                    parameterDisplayName,
                    parameterValue,
                    postfix,
                    hideDateRange,
                    postfixType);
            }

            return null;
        }

        DataSetValueSourceConfiguration ConfigureDataSetValueSource(
            string parameterDisplayName,
            JObject parameterSource,
            IReadOnlyDictionary<string, WebViewReportParameter> parameters,
            IReadOnlyDictionary<string, WebViewDataSet> dataSets,
            IFormatterFactory formatterFactory)
        {
            var dataSetValueSource = parameterSource.ToObject<WebViewDataSetValueSource>();

            ArgumentException.ThrowIfNullOrEmpty(dataSetValueSource.DataSet);
            ArgumentException.ThrowIfNullOrEmpty(dataSetValueSource.ParameterName);
            ArgumentException.ThrowIfNullOrEmpty(dataSetValueSource.Operation);
            ArgumentNullException.ThrowIfNull(dataSetValueSource.KeyField);

            if (!parameters.TryGetValue(dataSetValueSource.ParameterName, out var parameter) || !parameter.Enabled)
            {
                return null;
            }

            // Only the "select" operation splits the parameter value into comma-separated filter
            // values. Other operations pass null.
            var filterValue = string.Equals(dataSetValueSource.Operation, "select", StringComparison.OrdinalIgnoreCase)
                ? parameter.Value.Trim().Split(',', StringSplitOptions.RemoveEmptyEntries)
                : null;

            if (!dataSets.TryGetValue(dataSetValueSource.DataSet, out var dataSet))
            {
                throw new InvalidOperationException("Parameters dataset not found");
            }

            var keyParameterColumn = dataSetValueSource.KeyField;
            var valueParameterColumn = dataSetValueSource.ValueField;
            var parameterColumns = dataSetValueSource.ValueField is not null
                ? new[] { keyParameterColumn, valueParameterColumn }
                : new[] { keyParameterColumn };
            var parameterColumnFields = new HashSet<string>(parameterColumns.Length, StringComparer.OrdinalIgnoreCase);
            var parameterColumnFormatters = new Dictionary<string, IValueFormatter>(parameterColumns.Length, StringComparer.OrdinalIgnoreCase);
            foreach (var parameterColumn in parameterColumns)
            {
                var formatter = WebViewFormatters.GeWebViewSectionColumnFormatter(
                    formatterFactory,
                    parameterColumn.Field,
                    parameterColumn.Formatter,
                    dataSet,
                    parameters);

                // TryAdd keeps the first formatter when the key and value fields are the same.
                parameterColumnFormatters.TryAdd(parameterColumn.Field, formatter);
                parameterColumnFields.Add(parameterColumn.Field);
            }

            var keyField = keyParameterColumn.Field;
            // With no value field, the key field is also shown as the value.
            var valueField = valueParameterColumn?.Field ?? keyParameterColumn.Field;

            var postfixType = dataSetValueSource.PostfixPart?.Type ?? WebViewPostfixPartType.None;
            var postfixConfiguration = new DataSetValuePostfixConfiguration(
                dataSetValueSource.PostfixType,
                postfixType,
                dataSetValueSource.PostfixPart?.Field ?? keyField,
                dataSetValueSource.PostfixPart?.HideDateRange ?? false);

            return new DataSetValueSourceConfiguration(
                dataSetValueSource.DataSet,
                keyField,
                valueField,
                parameterDisplayName,
                filterValue,
                parameterColumnFields.ToArray(),
                parameterColumnFormatters,
                postfixConfiguration);
        }

        bool CalculateParameterShowCondition(ParameterShowConditions showCondition, IReadOnlyDictionary<string, WebViewReportParameter> parameters)
        {
            // A condition parameter that is missing or disabled is compared as an empty string.
            var currentValue = parameters.TryGetValue(showCondition.ParameterName, out var valueParameter) && valueParameter.Enabled
                ? valueParameter.Value
                : string.Empty;

            // The conditions are ORed. The first one that holds shows the parameter, and None
            // never matches.
            foreach (var condition in showCondition.Conditions)
            {
                switch (condition.Operation)
                {
                    case ConditionOperation.None:
                        break;
                    case ConditionOperation.Equals:
                    case ConditionOperation.NotEquals:
                        var isEquals = string.Equals(currentValue, condition.Value, StringComparison.OrdinalIgnoreCase);
                        if (condition.Operation == ConditionOperation.Equals && isEquals)
                        {
                            return true;
                        }

                        if (condition.Operation == ConditionOperation.NotEquals && !isEquals)
                        {
                            return true;
                        }

                        break;
                    case ConditionOperation.Contains:
                    case ConditionOperation.NotContains:
                        // The current value is treated as a comma-separated list, and each item is
                        // compared ignoring case.
                        var conditionValues = currentValue.Trim().Split(',', StringSplitOptions.RemoveEmptyEntries);
                        var isContains = conditionValues.Contains(condition.Value, StringComparer.OrdinalIgnoreCase);
                        if (condition.Operation == ConditionOperation.Contains && isContains)
                        {
                            return true;
                        }

                        if (condition.Operation == ConditionOperation.NotContains && !isContains)
                        {
                            return true;
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(condition.Operation), condition.Operation, "Unknown condition operation.");
                }
            }

            return false;
        }

        if (section.Type != WebViewSectionType.Parameters)
        {
            throw new ArgumentException(nameof(section.Type));
        }

        var parametersSource = section.Data.ToObject<WebViewParametersArraySection>();

        var parametersConfiguration = new List<IParameterSourceConfiguration>();
        var formatterFactory = _reportsFormattingService.GetFormatterFactory();
        foreach (var parameterSource in parametersSource.ParameterSources)
        {
            // A parameter source is skipped when its show condition does not hold.
            if (parameterSource.ShowCondition is not null &&
                !CalculateParameterShowCondition(parameterSource.ShowCondition.ToObject<ParameterShowConditions>(), _parameters))
            {
                continue;
            }

            switch (parameterSource.SourceType)
            {
                case ParameterSourceType.DataSetValue:
                case ParameterSourceType.ParameterValue:
                    var config = ConfigureParameterSource(parameterSource, _dataSets, _parameters, formatterFactory);
                    if (config is not null)
                    {
                        parametersConfiguration.Add(config);
                    }
                    break;
                case ParameterSourceType.ArrayValue:
                    var paramsArraySource = parameterSource.ParameterSource.ToObject<WebViewParametersArraySection>();
                    var parameterItems = new List<IParameterSourceConfiguration>();
                    foreach (var arrayItemParameter in paramsArraySource.ParameterSources)
                    {
                        var paramConfig = ConfigureParameterSource(arrayItemParameter, _dataSets, _parameters, formatterFactory);
                        if (paramConfig is not null)
                        {
                            parameterItems.Add(paramConfig);
                        }
                    }

                    var postfixDatasetConfiguration = new ArrayValuePostfixConfiguration(paramsArraySource.PostfixType);

                    // An array whose items all resolve to nothing is left out entirely.
                    if (parameterItems.Count == 0)
                    {
                        break;
                    }

                    parametersConfiguration.Add(new ArrayValueSourceConfiguration(
                        parameterSource.ParameterDisplayName,
                        paramsArraySource.Connector,
                        postfixDatasetConfiguration,
                        parameterItems));
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(parameterSource.SourceType), parameterSource.SourceType,
                        "Unknown parameter source type");
            }
        }

        return new ParametersSectionConfiguration(section.Id, parametersConfiguration);
    }

    private IWebViewSectionConfiguration GetSummarySectionConfiguration(WebViewSection section)
    {
        if (section.Type != WebViewSectionType.Summary)
        {
            throw new ArgumentException(nameof(section.Type));
        }

        var summary = section.Data.ToObject<WebViewSummary>();

        var summaries = new List<SummaryGroupConfiguration>(summary.WebViewSummaryGroups.Length);
        var formatterFactory = this._reportsFormattingService.GetFormatterFactory();

        foreach (var summarySection in summary.WebViewSummaryGroups)
        {
            if (!_dataSets.TryGetValue(summarySection.DataSet, out var dataSet))
            {
                throw new InvalidOperationException("Summary dataset not found");
            }

            List<SummaryColumnConfiguration> summaryColumnsConfiguration;
            Dictionary<string, IValueFormatter> summaryFormatters;
            WebViewSummaryKeyValueColumn keyValueSection;
            WebViewSummaryColumn labelColumn, valueColumn, indentColumn;
            WebViewSummaryFormatColumn footerColumn;
            WebViewSummaryColumn[] columns, allColumns;
            Dictionary<string, IValueFormatter> formatters;
            List<SummaryColumnConfiguration> configColumns;
            string labelTargetName, valueTargetName, indentTargetName, formatTargetName;
            string[] selectedFields, additionalSection;

            switch (summarySection.GroupType)
            {
                case SummaryGroupType.Group:
                    var summaryColumns = summarySection.Columns;
                    summaryColumnsConfiguration = new List<SummaryColumnConfiguration>(summaryColumns.Count);
                    summaryFormatters = new Dictionary<string, IValueFormatter>(summaryColumns.Count, StringComparer.OrdinalIgnoreCase);
                    foreach (var token in summaryColumns)
                    {
                        var column = token.ToObject<WebViewSummaryColumn>();
                        var summaryFieldFormatter = WebViewFormatters.GeWebViewSectionColumnFormatter(
                            formatterFactory,
                            column.Field,
                            column.Formatter,
                            dataSet,
                            this._parameters);

                        // Duplicate field names in a group throw here.
                        summaryFormatters.Add(column.Field, summaryFieldFormatter);
                        summaryColumnsConfiguration.Add(new SummaryColumnConfiguration
                        {
                            Id = column.Field,
                            Name = column.Label,
                            Indent = column.Indent,
                            Formatter = summaryFieldFormatter
                        });
                    }

                    summaries.Add(new SummaryGroupConfiguration
                    {
                        Name = summarySection.Title,
                        DataSet = summarySection.DataSet,
                        Columns = summaryColumnsConfiguration.ToArray(),
                        Formatters = summaryFormatters,
                        Query = BuildSummaryQuery(summaryColumnsConfiguration.Select(s => s.Id).ToArray(), summarySection.Sorting, summarySection.Filters, summarySection.SectionId)
                    });
                    break;
                case SummaryGroupType.KeyValueGroup:
                    // Only the first column entry of a key-value group is read.
                    keyValueSection = summarySection.Columns.First().ToObject<WebViewSummaryKeyValueColumn>();
                    labelColumn = keyValueSection.LabelColumn;
                    valueColumn = keyValueSection.ValueColumn;
                    footerColumn = keyValueSection.FormatColumn;
                    indentColumn = keyValueSection.IndentColumn;
                    // The optional label, value, format and indent columns may be null and are
                    // removed below. Fields must be unique, or formatters.Add throws.
                    columns = [labelColumn, valueColumn, footerColumn, indentColumn];
                    columns = [.. columns, .. keyValueSection.AdditionalColumns];
                    allColumns = columns.Where(c => c is not null).ToArray();

                    formatters = new Dictionary<string, IValueFormatter>(allColumns.Length, StringComparer.OrdinalIgnoreCase);

                    configColumns = new List<SummaryColumnConfiguration>(allColumns.Length);
                    foreach (var column in allColumns)
                    {
                        // The format column builds a composite formatter from the value and format
                        // columns, so both must be present.
                        var cellValueFormatter = column is WebViewSummaryFormatColumn
                            ? WebViewFormatters.CreateCompositeFormatter(formatterFactory, valueColumn.Field,
                                footerColumn.Field, valueColumn.Formatter, footerColumn.Formatter, footerColumn.Formatters, dataSet, this._parameters)
                            : WebViewFormatters.GeWebViewSectionColumnFormatter(
                                formatterFactory,
                                column.Field,
                                column.Formatter,
                                dataSet,
                                this._parameters);

                        formatters.Add(column.Field, cellValueFormatter);

                        configColumns.Add(new SummaryColumnConfiguration
                        {
                            Id = column.Field,
                            Name = column.Field,
                            Indent = column.Indent,
                            Formatter = cellValueFormatter
                        });
                    }

                    labelTargetName = labelColumn?.Field;
                    valueTargetName = valueColumn?.Field;
                    indentTargetName = indentColumn?.Field;
                    formatTargetName = footerColumn?.Field;
                    selectedFields = configColumns.Select(c => c.Id).ToArray();
                    additionalSection = keyValueSection.AdditionalColumns.Select(c => c.Field).ToArray();
                    summaries.Add(new SummaryGroupConfiguration
                    {
                        Name = summarySection.Title,
                        DataSet = summarySection.DataSet,
                        Columns = configColumns.ToArray(),
                        ColumnsMapping = new SummaryColumnMapping(labelTargetName, valueTargetName, indentTargetName, formatTargetName, additionalSection, keyValueSection.IndentBehaviour),
                        Formatters = formatters,
                        Query = BuildSummaryQuery(selectedFields, summarySection.Sorting, summarySection.Filters, summarySection.SectionId)
                    });
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(summarySection.GroupType), summarySection.GroupType, "Unknown summary section type");
            }
        }

        return new SummarySectionConfiguration
        {
            Id = section.Id,
            SummaryGroupConfiguration = summaries.ToArray()
        };
    }

    private IWebViewSectionConfiguration GetChartSectionConfiguration(WebViewSection section)
    {
        if (section.Type != WebViewSectionType.Chart)
        {
            throw new ArgumentException(nameof(section.Type));
        }

        var charLayout = Layout?.Charts;
        var chart = section.Data.ToObject<WebViewChart>();
        // Chart layout ids are matched case-sensitively, unlike virtual chart layout ids.
        var chartLayout = charLayout?.ChartBlocks?.FirstOrDefault(c => string.Equals(c.Id, section.Id, StringComparison.Ordinal));

        var formatterFactory = this._reportsFormattingService.GetFormatterFactory();

        if (!this._dataSets.TryGetValue(chart.DataSet, out var dataSet))
        {
            throw new ObjectNotFoundException($"Failed to generate the report. Unable to find the dataset \"{chart.DataSet}\".");
        }

        var dataSetColumns = chart.Columns ?? Array.Empty<WebViewChartColumn>();
        var dataSetColumnFields = new List<string>(dataSetColumns.Length);
        var dataSetColumnFormatters = new Dictionary<string, IValueFormatter>(dataSetColumns.Length, StringComparer.OrdinalIgnoreCase);
        var dataSetInvariantColumnFormatters = new Dictionary<string, IValueFormatter>(dataSetColumns.Length, StringComparer.OrdinalIgnoreCase);

        foreach (var column in dataSetColumns)
        {
            dataSetColumnFields.Add(column.Field);
            var columnFormatter = WebViewFormatters.GeWebViewSectionColumnFormatter(
                formatterFactory,
                column.Field,
                column.Formatter,
                dataSet,
                this._parameters);

            dataSetColumnFormatters.Add(column.Field, columnFormatter);

            // Columns flagged for it also get an invariant-culture formatter; the formatters are
            // stored separately for output that is independent of culture.
            if (column.ExtraInvariantCultureColumn)
            {
                var invariantColumnFormatter = WebViewFormatters.GeWebViewSectionColumnFormatter(
                    formatterFactory,
                    column.Field,
                    column.Formatter,
                    dataSet,
                    this._parameters,
                    invariantFormatter: true);

                dataSetInvariantColumnFormatters.Add(column.Field, invariantColumnFormatter);
            }
        }

        var chartStyle = chart.Style;
        var reportPath = new ChartPath(ReportModel.ReportPackId, ReportModel.ReportTemplateId);
        var style = chartStyle is not null
            ? new ChartStyle(chartStyle.Size)
            : ChartStyle.Default;

        return new ChartSectionConfiguration(
            section.Id,
            chart.Name,
            chart.DataSet,
            reportPath,
            style,
            dataSetColumnFormatters,
            dataSetInvariantColumnFormatters,
            BuildChartQuery(dataSetColumnFields.ToArray(), chart.SectionId),
            chartLayout?.Hidden ?? false);
    }

    private IWebViewSectionConfiguration GetVirtualChartSectionConfiguration(WebViewSection section, IReadOnlyDictionary<string, string> options)
    {
        static IWebViewSectionConfiguration ConfigureVirtualChartTemplateSource(
            string templateChartSectionId,
            WebViewVirtualChart virtualChartSection,
            WebViewChartBlockInfo virtualChartLayout,
            IReadOnlyDictionary<string, WebViewDataSet> dataSets,
            IReadOnlyDictionary<string, WebViewReportParameter> parameters,
            IFormatterFactory formatterFactory)
        {
            if (!dataSets.TryGetValue(virtualChartSection.DataSet, out var dataSet))
            {
                throw new ObjectNotFoundException($"Failed to generate the report. Unable to find the dataset \"{virtualChartSection.DataSet}\".");
            }

            var virtualChartSectionField = virtualChartSection.VirtualChartSectionField;
            var virtualChartNameField = virtualChartSection.VirtualChartNameField;

            var sectionIdFormatter = WebViewFormatters.GeWebViewSectionColumnFormatter(
                formatterFactory,
                virtualChartSectionField.Field,
                virtualChartSectionField.Formatter,
                dataSet,
                parameters);

            var sectionNameFormatter = WebViewFormatters.GeWebViewSectionColumnFormatter(
                formatterFactory,
                virtualChartNameField.Field,
                virtualChartNameField.Formatter,
                dataSet,
                parameters);

            var query = BuildVirtualChartQuery(
                virtualChartSectionField.Field,
                virtualChartNameField.Field,
                virtualChartSection.SectionId);

            var dataSetColumnFormatters = ImmutableDictionary.CreateRange(
                [
                    KeyValuePair.Create(virtualChartSectionField.Field, sectionIdFormatter),
                    KeyValuePair.Create(virtualChartNameField.Field, sectionNameFormatter)
                ]);

            var dataSetInvariantColumnFormatters = ImmutableDictionary<string, IValueFormatter>.Empty;

            return new VirtualChartSectionConfiguration(
                templateChartSectionId,
                virtualChartSection.DataSet,
                virtualChartSectionField.Field,
                virtualChartNameField.Field,
                virtualChartLayout?.Hidden ?? false,
                dataSetColumnFormatters,
                dataSetInvariantColumnFormatters,
                query);
        }

        static IWebViewSectionConfiguration ConfigureVirtualChartSection(
            WebViewVirtualChart virtualChartSection,
            ChartSectionConfiguration virtualChartConfiguration,
            string templateSectionId,
            string virtualSectionId,
            string virtualSectionName)
        {
            var virtualChartSectionField = virtualChartSection.VirtualChartSectionField;
            var virtualChartNameField = virtualChartSection.VirtualChartNameField;

            // The virtual section id must be the filter value followed by the template section id.
            // For example, "42chartA" with template "chartA" gives a filter value of "42". When
            // the template id is not found, the index is -1 and the range below throws.
            var sectionIdPostfixIndex = virtualSectionId.LastIndexOf(templateSectionId, StringComparison.OrdinalIgnoreCase);
            var sectionFilterValue = virtualSectionId[..sectionIdPostfixIndex];

            var namePostfix = virtualChartSection.VirtualChartNameField.ReplaceInTitle;
            var currentName = virtualChartConfiguration.Name;

            // This configuration was built only for this call from the virtual chart template, so
            // changing its id, name and query here affects nothing else.
            virtualChartConfiguration.VirtualId = templateSectionId;
            // ReplaceInTitle marks the text in the template title that is replaced by the virtual
            // section's name.
            virtualChartConfiguration.Name = !string.IsNullOrEmpty(namePostfix)
                ? currentName.Replace(namePostfix, virtualSectionName)
                : currentName;

            var currentFilter = virtualChartConfiguration.Query.Filter;
            var sectionIdFilter = new PredicateExpression
            {
                Operation = Operation.Equal,
                Property = virtualChartSectionField.Field,
                Value = sectionFilterValue
            };

            // The section-id predicate is ANDed onto the filter the chart query already has, so
            // each virtual chart shows only the rows whose section field equals the prefix.
            virtualChartConfiguration.Query.Filter = currentFilter.Combine(sectionIdFilter, Operation.And);

            return virtualChartConfiguration;
        }

        if (section.Type != WebViewSectionType.ChartVirtual)
        {
            throw new ArgumentException(nameof(section.Type));
        }

        var templateChartSectionId = section.Id;
        var virtualChartSection = section.Data.ToObject<WebViewVirtualChart>();
        var virtualChartSectionField = virtualChartSection.VirtualChartSectionField;
        var virtualChartNameField = virtualChartSection.VirtualChartNameField;

        // With no "SectionIdKey" option the id equals the template id, and the template-source
        // branch below is taken.
        var virtualChartSectionId = options.GetValueOrDefault("SectionIdKey", templateChartSectionId);
        var virtualChartSectionName = options.GetValueOrDefault("SectionNameKey") ?? string.Empty;

        if (string.Equals(templateChartSectionId, virtualChartSectionId, StringComparison.OrdinalIgnoreCase))
        {
            var formatterFactory = _reportsFormattingService.GetFormatterFactory();
            var virtualChartLayout = Layout?.VirtualCharts?.ChartBlocks?.FirstOrDefault(b =>
                 string.Equals(b.Id, virtualChartSectionId, StringComparison.OrdinalIgnoreCase));

            return ConfigureVirtualChartTemplateSource(
                templateChartSectionId,
                virtualChartSection,
                virtualChartLayout,
                _dataSets,
                _parameters,
                formatterFactory);
        }

        // The virtual chart template is configured as an ordinary chart under the virtual id, then
        // adjusted for the virtual section.
        var virtualChartSectionConfig = (ChartSectionConfiguration)GetChartSectionConfiguration(new WebViewSection
        {
            Id = virtualChartSectionId,
            Type = WebViewSectionType.Chart,
            Data = virtualChartSection.VirtualChartTemplate
        });

        return ConfigureVirtualChartSection(
            virtualChartSection,
            virtualChartSectionConfig,
            templateChartSectionId,
            virtualChartSectionId,
            virtualChartSectionName);
    }

    private IWebViewSectionConfiguration GetTableSectionConfiguration(WebViewSection section)
    {
        if (section.Type != WebViewSectionType.TableOverview &&
            section.Type != WebViewSectionType.Table)
        {
            throw new ArgumentException(nameof(section.Type));
        }

        var tableLayout = ImmutableDictionary.GetValueOrDefault(_tableLayouts, section.Id);
        var tableLayoutHidden = tableLayout?.Hidden ?? false;

        var formatterFactory = _reportsFormattingService.GetFormatterFactory();
        var tableSection = section.Data.ToObject<WebViewTable>();

        var tableColumns = new List<TableColumnConfiguration>();
        var dataSetFormatters = new Dictionary<string, IValueFormatter>(StringComparer.OrdinalIgnoreCase);
        var dataSetInvariantColumnFormatters = new Dictionary<string, IValueFormatter>(StringComparer.OrdinalIgnoreCase);

        if (!_dataSets.TryGetValue(tableSection.DataSet, out var dataSet))
        {
            throw new ObjectNotFoundException($"Failed to generate the report. Unable to find the dataset \"{tableSection.DataSet}\".");
        }

        var layoutTableColumns = tableLayout?.Columns ?? tableSection.Columns.Select(c => new WebViewTableColumnInfo
        {
            Id = c.Field,
            Visible = !c.Hidden,
            Order = null,
            Size = c.Width
        }).ToArray();

        // This comparer is the default ordinal, case-sensitive one. Layout ids must match field
        // names exactly, and a duplicate field throws.
        var tableSectionColumns = tableSection.Columns.ToDictionary(k => k.Field);

        // OrderBy(HasValue) puts columns without an Order first, in their original order. Ordered
        // columns follow, ascending. Layout columns with no matching template field are skipped.
        foreach (var layoutColumn in layoutTableColumns.OrderBy(c => c.Order.HasValue).ThenBy(c => c.Order))
        {
            if (!tableSectionColumns.TryGetValue(layoutColumn.Id, out var column))
            {
                continue;
            }

            var columnFormatter = WebViewFormatters.GeWebViewSectionColumnFormatter(
                formatterFactory,
                column.Field,
                column.Formatter,
                dataSet,
                this._parameters);

            var columnConfig = new TableColumnConfiguration
            {
                Id = column.Field,
                Name = column.Label,
                Size = layoutColumn.Size ?? column.Width ?? 100, // default size;
                Align = column.Align,
                Visible = layoutColumn.Visible,
                ColorMap = ColorMapping.From(column.ColorMapping)
            };
            tableColumns.Add(columnConfig);

            dataSetFormatters.Add(column.Field, columnFormatter);

            if (column.ExtraInvariantCultureColumn)
            {
                var invariantColumnFormatter = WebViewFormatters.GeWebViewSectionColumnFormatter(
                    formatterFactory,
                    column.Field,
                    column.Formatter,
                    dataSet,
                    this._parameters,
                    invariantFormatter: true);

                dataSetInvariantColumnFormatters.Add(column.Field, invariantColumnFormatter);
            }
        }

        var groupBy = ConvertGroupByExpression(tableLayout?.GroupBy);
        foreach (var grouping in groupBy)
        {
            // A group-by column that is not shown still needs a formatter, so one is added here
            // without adding a column.
            if (!dataSetFormatters.ContainsKey(grouping.Property) &&
                tableSectionColumns.TryGetValue(grouping.Property, out var columnForGrouping))
            {
                var columnFormatter = WebViewFormatters.GeWebViewSectionColumnFormatter(
                    formatterFactory,
                    columnForGrouping.Field,
                    columnForGrouping.Formatter,
                    dataSet,
                    this._parameters);

                dataSetFormatters.Add(columnForGrouping.Field, columnFormatter);
            }
        }

        // Overview tables ignore the report-wide global filters and use only their own filters.
        var globalFilter = section.Type == WebViewSectionType.TableOverview ? null : ConvertFilterExpression(Layout?.GlobalFilters);
        // Saved layout filters replace the template default filters entirely; they are not merged
        // with them.
        var tableFilter = tableLayout?.Filters is not null
            ? ConvertFilterExpression(tableLayout.Filters)
            : ConvertFilterExpression(tableSection.DefaultFilters);

        var sorting = tableLayout?.Sorting is not null
            ? ConvertSortingExpression(tableLayout.Sorting)
            : ConvertSortingExpression(tableSection.DefaultSorting);

        var visibleColumnFields = tableColumns.Where(c => c.Visible).Select(c => c.Id).Distinct(StringComparer.OrdinalIgnoreCase).ToArray();
        var query = BuildTableQuery(globalFilter, tableFilter, sorting, visibleColumnFields, tableSection.SectionId);

        return new TableSectionConfiguration
        {
            Id = section.Id,
            Hidden = tableColumns.Count == 0 | tableLayoutHidden,
            Type = section.Type, // overview or base table
            Name = tableSection.Label,
            DataSet = tableSection.DataSet,
            Query = query,
            Grouping = groupBy,
            Columns = tableColumns.ToArray(),
            Formatters = dataSetFormatters,
            InvariantFormatters = dataSetInvariantColumnFormatters
        };
    }

    private IWebViewSectionConfiguration GetReportSectionConfiguration(WebViewSection section)
    {
        // A missing "Sections" entry gives a null array.
        var sections = section.Data["Sections"]?.ToObject<string[]>();
        return new ReportSectionConfiguration(section.Id, sections);
    }

    /// <summary>
    /// Unknown data set names throw. Only visible columns are exported as keys and names.
    /// </summary>
    public WebViewDataSetInfo GetDataSetInfo(string dataSetName, IEnumerable<TableColumnConfiguration> columnConfigurations = null)
    {
        if (!_dataSets.TryGetValue(dataSetName, out var dataSet))
        {
            throw new ObjectNotFoundException($"Failed to generate the report. Unable to find the dataset \"{dataSetName}\".");
        }

        return ConvertToDataSetInfo(dataSet, columnConfigurations);
    }
    private WebViewDataSetInfo ConvertToDataSetInfo(WebViewDataSet webViewDataSet, IEnumerable<TableColumnConfiguration> columnConfigurations = null)
    {
        static DataSetFieldInfo SelectDataSetFiled(WebViewField field)
        {
            return new DataSetFieldInfo
            {
                Name = field.Name,
                TypeName = string.IsNullOrEmpty(field.Type) ? string.Empty : field.Type
            };
        }

        var fields = webViewDataSet.Fields.Select(SelectDataSetFiled).ToArray();
        var dataSetName = webViewDataSet.Name;

        Logger.Info($"Prepare webview dataset \"{dataSetName}\" " +
                    $"with type = \"{webViewDataSet.Query.CommandType}\" " +
                    $"and command text = \"{webViewDataSet.Query.CommandText}\"");

        var dataSetParameters = webViewDataSet.Query.QueryParameters ?? Array.Empty<IDataSetParameter>();
        var parameters = new List<DataSetParameterInfo>(dataSetParameters.Count);
        foreach (var dataSetParameter in dataSetParameters)
        {
            var parameterName = dataSetParameter.Name.TrimStart('@');
            var parameterValue = dataSetParameter.Value;

            // This pulls the template parameter name out of an expression. For example,
            // "=Parameters!Start.Value" gives "Start".
            var parameterNameMatch = this._dataSetParameterRx.Match(parameterValue ?? string.Empty);
            var templateParameterName = parameterNameMatch.Success ? parameterNameMatch.Value : null;
            object parameterValueObject = DBNull.Value;

            if (string.IsNullOrEmpty(templateParameterName))
            {
                // Literal values pass through unchanged, and an empty one becomes DBNull.
                // DBNull.ToString() gives an empty string below.
                parameterValueObject = !string.IsNullOrEmpty(parameterValue) ? parameterValue : DBNull.Value;
            }
            else
            {
                if (_parameters.TryGetValue(templateParameterName, out var queryParameter))
                {
                    // A referenced parameter that is disabled, empty or unknown is sent as DBNull.
                    parameterValueObject = queryParameter.Enabled && !string.IsNullOrEmpty(queryParameter.Value)
                        ? queryParameter.Value
                        : DBNull.Value;
                }
            }

            Logger.Info($"Set dataset \"{dataSetName}\" parameter \"{parameterName}\" \"{parameterValueObject}\"");
            parameters.Add(new DataSetParameterInfo { ParameterName = parameterName, ParameterValue = parameterValueObject.ToString() });
        }

        string[] columnKeys = [], columnNames = [];
        if (columnConfigurations is not null)
        {
            var columnKeysList = new List<string>();
            var columnNamesList = new List<string>();
            foreach (var column in columnConfigurations)
            {
                if (column.Visible)
                {
                    columnKeysList.Add(column.Id);
                    columnNamesList.Add(column.Name);
                }
            }

            // Keys and names stay empty arrays unless at least one visible column exists.
            if (columnKeysList.Count > 0 || columnNamesList.Count > 0)
            {
                columnKeys = columnKeysList.ToArray();
                columnNames = columnNamesList.ToArray();
            }
        }

        return new WebViewDataSetInfo
        {
            DataSetName = dataSetName,
            CommandType = Enum.TryParse(webViewDataSet.Query.CommandType, true, out CommandType dataType) ? dataType : CommandType.Text,
            Options = webViewDataSet.Options,
            CommandText = webViewDataSet.Query.CommandText,
            Parameters = parameters.ToArray(),
            Fields = fields,
            UserSid = _userSid,
            TemplateUid = ReportTemplateUid,
            ColumnKeys = columnKeys,
            ColumnNames = columnNames
        };
    }

    private static SortAndFindQuery BuildSummaryQuery(string[] select, JArray sorting, JArray filters, int sectionId)
    {
        // The query starts at row 0 and has no practical row limit.
        var query = new SortAndFindQuery(0, int.MaxValue)
        {
            SelectedProperties = select,
            Sort = ConvertSortingExpression(sorting),
            Filter = ConvertFilterExpression(filters)
        };
        // Every query is restricted to its template section through the "section_id" column.
        query.AppendEqualityFilter("section_id", sectionId);
        return query;
    }

    private static SortAndFindQuery BuildChartQuery(string[] select, int sectionId)
    {
        var query = new SortAndFindQuery(0, int.MaxValue)
        {
            SelectedProperties = select
        };
        query.AppendEqualityFilter("section_id", sectionId);
        return query;
    }

    private static SortAndFindQuery BuildVirtualChartQuery(string sectionIdKey, string sectionNameKey, int sectionId)
    {
        var selectedProperties = new[] { sectionIdKey, sectionNameKey };

        var query = new SortAndFindQuery(0, int.MaxValue)
        {
            SelectedProperties = selectedProperties,
            Grouping = new GroupingExpression { GroupBy = selectedProperties },
        };
        query.AppendEqualityFilter("section_id", sectionId);
        return query;
    }

    private static SortAndFindQuery BuildTableQuery(FilterExpression globalFilter, FilterExpression tableFilter, SortExpression[] sorting, string[] selectedColumns, int sectionId)
    {
        var query = new SortAndFindQuery(0, int.MaxValue)
        {
            SelectedProperties = selectedColumns,
            Filter = globalFilter.Combine(tableFilter, Operation.And),
            Sort = sorting,
        };
        query.AppendEqualityFilter("section_id", sectionId);
        return query;
    }

    private static Grouping[] ConvertGroupByExpression(JArray groupBy)
    {
        if (groupBy is null)
        {
            return [];
        }

        return groupBy.ToObject<Grouping[]>();
    }

    private static FilterExpression ConvertFilterExpression(JArray defaultFiltering)
    {
        if (defaultFiltering is null)
        {
            return null;
        }

        // Filters whose operation resolves to None are dropped.
        var predicatesList = defaultFiltering.ToObject<Filtering[]>()
            .Select(f => new PredicateExpression { Property = f.Field, Value = f.Value, Operation = f.GetFilterOperation() })
            .Where(f => f.Operation != Operation.None)
            .ToArray();

        // Zero predicates means no filter. One predicate is used as is. More than one are ANDed
        // together.
        return predicatesList.Length switch
        {
            0 => null,
            1 => predicatesList[0],
            _ => new AggregateFilterExpression { Operation = Operation.And, Items = predicatesList }
        };
    }

    private static FilterExpression ConvertFilterExpression(JObject filters)
    {
        if (filters is null)
        {
            return null;
        }

        // The presence of an "items" array decides whether the JSON is read as an aggregate or as
        // a single predicate.
        var aggregateValues = filters["items"]?.Values<string>();
        if (aggregateValues is null)
        {
            return filters.ToObject<PredicateExpression>();
        }

        return filters.ToObject<AggregateFilterExpression>();
    }

    private static SortExpression[] ConvertSortingExpression(JArray sorting)
    {
        static Direction ToSortDirection(Models.SortDirection sortingDirection)
        {
            return sortingDirection switch
            {
                Models.SortDirection.None or Models.SortDirection.Ascending => Direction.Ascending,
                Models.SortDirection.Descending => Direction.Descending,
                _ => throw new ArgumentOutOfRangeException(nameof(sortingDirection), sortingDirection, "Unknown sorting direction")
            };
        }

        if (sorting is null)
        {
            return [];
        }

        return sorting.ToObject<Sorting[]>()
        .Select(s => new SortExpression { Collation = Collation.CurrentCulture, Direction = ToSortDirection(s.Direction), Property = s.Property })
        .ToArray();
    }

    private static IEnumerable<WebViewSection> ApplySectionFilter(IEnumerable<WebViewSection> sections, WebViewExportFormats format, IReadOnlyCollection<string> sectionFilter)
    {
        // Word sorts sections by the numeric order of the type enum; OrderBy keeps template order
        // within each type. Excel keeps only tables and nested reports.
        var webViewSections = format switch
        {
            WebViewExportFormats.Html => sections,
            WebViewExportFormats.Pdf => sections.OrderBy(s => s.Type),
            WebViewExportFormats.Csv => sections.Where(s => s.Type == WebViewSectionType.TableOverview || s.Type == WebViewSectionType.Table || s.Type == WebViewSectionType.Report)
                .OrderBy(s => s.Type),
            _ => throw new ArgumentOutOfRangeException(nameof(format), format, "Unknown export format")
        };

        // A null or empty filter keeps every section allowed for the format.
        if (sectionFilter is null || sectionFilter.Count == 0)
        {
            return webViewSections;
        }

        var sectionsFilter = sectionFilter.ToHashSet(StringComparer.InvariantCultureIgnoreCase);

        // Name, Description and Report sections are always kept, whatever the filter holds.
        return webViewSections.Where(s =>
            s.Type is WebViewSectionType.Name or WebViewSectionType.Description ||
            s.Type == WebViewSectionType.Report ||
            sectionsFilter.Contains(s.Id));
    }
}
