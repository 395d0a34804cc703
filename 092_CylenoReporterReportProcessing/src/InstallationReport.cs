/*
 * Prepares an XML report template for installation. It parses the template from a string, or from
 * UTF-8 bytes, and exposes its metadata, parameters, data sets and sub-report names. Process is
 * the main step. For a main report it fills a missing description and author, sets default custom
 * metadata, rejects duplicate section names, resets data sources, and copies each template
 * parameter's value into the matching caller-supplied parameter. For a sub-report it only resets
 * data sources. The result is then read back with SaveToString.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Text;
using System.Web;
using Cyleno.Reporter.ReportProcessing.Models.DataSet;
using Cyleno.Reporter.ReportProcessing.XmlReportProcessing;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.StructuredLogging;
using Serilog;

namespace Cyleno.Reporter.ReportProcessing;

public class InstallationReport
{
    private static readonly ILogger Log = LogProvider.GetLogger();
    private readonly string _templateName;
    private readonly XmlReport _report;
    private readonly XmlReportInfo _reportInfo;
    private readonly ReportParameterDto[] _parameters;
    public bool IsSubReport { get; }

    /// <summary>
    /// The metadata properties read and write the report-info object taken from the parsed report
    /// in the constructor.
    /// </summary>
    public string ReportName
    {
        get => _reportInfo.ReportName;
        set => _reportInfo.ReportName = value;
    }

    public string ReportTemplateUid
    {
        get => _reportInfo.ReportTemplateUid;
        set => _reportInfo.ReportTemplateUid = value;
    }

    public string ReportDescription
    {
        get => _reportInfo.ReportDescription;
        set => _reportInfo.ReportDescription = value;
    }

    public string ReportAuthor
    {
        get => _reportInfo.ReportAuthor;
        set => _reportInfo.ReportAuthor = value;
    }

    public IEnumerable<string> GetSubReportNames() => _report.GetSubReportNames();
    public IEnumerable<IDataSet> GetReportDataSets() => _report.GetReportDataSets();

    /// <summary>
    /// A null parameter list from the template yields an empty dictionary keyed by parameter name.
    /// </summary>
    public IDictionary<string, ReportParameterDto> GetReportDefaultParameters() =>
        _report.GetReportParameters()?.ToImmutableDictionary(k => k.Name, v => v) ??
        ImmutableDictionary<string, ReportParameterDto>.Empty;

    public InstallationReport(string templateName, string templateData, ReportParameterDto[] parameters)
    {
        _report = new XmlReport(templateData);
        _reportInfo = _report.ReportInfo;
        _templateName = templateName;
        _parameters = parameters;
        // A report built from a string is always treated as a main report.
        IsSubReport = false;
    }

    public InstallationReport(string templateName, byte[] templateData, ReportParameterDto[] parameters,
        bool isSubReport = false)
    {
        var templateStr = Encoding.UTF8.GetString(templateData);
        // Slicing from the first '<' drops anything that was decoded before the XML, such as a
        // byte-order mark. If the text has no '<', IndexOf gives -1 and the range throws.
        _report = new XmlReport(templateStr[templateStr.IndexOf('<')..]);
        _reportInfo = _report.ReportInfo;
        _templateName = templateName;
        _parameters = parameters;
        IsSubReport = isSubReport;
    }

    /// <summary>
    /// Sub-reports skip metadata defaults, section validation and parameter matching.
    /// </summary>
    public void Process()
    {
        if (!IsSubReport)
        {
            ProcessReportTemplate();
        }
        else
        {
            ProcessReportDataSource();
        }
    }

    public string SaveToString() => _report.SaveToString(true);

    private void ProcessReportTemplate()
    {
        Log.Info("Process report template " + _templateName);
        if (string.IsNullOrEmpty(_reportInfo.ReportDescription))
        {
            _reportInfo.ReportDescription = _templateName;
        }
        if (string.IsNullOrEmpty(_reportInfo.ReportAuthor))
        {
            _reportInfo.ReportAuthor = "Cyleno ONE Reporter";
        }
        _report.SetDefaultCustomReportMetaInformation();

        ValidateReportSections();
        // Data sources are reset before the template's parameters are read.
        ProcessReportDataSource();

        var reportParameters = _report.GetReportParameters();
        if (reportParameters == null)
        {
            Log.Info("Template not contain parameters \"" + _templateName + "\"");
            return;
        }

        // This counts template parameters that found a supplied match. Unmatched template
        // parameters that carry a value are skipped and not counted.
        int paramsCount = 0;
        foreach (var reportParameter in reportParameters)
        {
            try
            {
                // SingleOrDefault throws InvalidOperationException when two supplied parameters
                // share this name. The catch below logs and rethrows it.
                var p = _parameters.SingleOrDefault(p =>
                    string.Equals(p.Name, reportParameter.Name, StringComparison.InvariantCulture));
                if (p == null)
                {
                    // An unmatched template parameter is only tolerated when it carries its own
                    // non-empty value.
                    if (!string.IsNullOrEmpty(reportParameter.Value))
                    {
                        Log.Verbose("RDL parameter \"{ReportParameterName}\" not defined in schema",
                            reportParameter.Name);
                        continue;
                    }
                    var trace =
                        $"Report parameter \"{reportParameter.Name}\" with Prompt \"{reportParameter.Prompt}\" not defined in report pack schema \"{_templateName}\"";
                    Log.Error(trace);
                    throw new InvalidOperationException(trace);
                }

                // The template value is written into the caller's parameter object after HTML
                // decoding, so "a &amp; b" becomes "a & b". A null value is stored as an empty
                // string.
                p.Value = HttpUtility.HtmlDecode(reportParameter.Value ?? string.Empty);
            }
            catch (InvalidOperationException e)
            {
                Log.Error(e, "Report template contains parameters with same name = \"{ReportParameterName}\"",
                    reportParameter.Name);
                throw;
            }
            paramsCount++;
        }

        // Supplied parameters of type "ParametersGroupValue" are left out of the count. For
        // example, three supplied parameters with one group value require exactly two matched
        // template parameters.
        if (paramsCount != _parameters.Count(p => p.TypeName != "ParametersGroupValue"))
        {
            throw new Exception(
                "Report pack is not valid: ReportSchema parameter count not equals report parameters \"" +
                _templateName + "\"");
        }
    }

    private void ValidateReportSections()
    {
        // Sections are grouped by name, and each name occurring more than once is collected. For
        // example, sections A, B, A yield "A".
        var duplicatedSectionNames = _report.GetReportSections()
            .GroupBy(g => g.SectionName)
            .Where(g => g.Count() > 1)
            .Select(k => k.Key)
            .ToList();

        if (duplicatedSectionNames.Any())
        {
            throw new InvalidOperationException(
                $"Report template \"{_templateName}\" contains duplicated sections \"{string.Join(",", duplicatedSectionNames)}\"");
        }
    }

    private void ProcessReportDataSource()
    {
        Log.Info("Process report template data sources \"" + _templateName + "\"");
        // The log lines around this call mark the start and end of the data-source update for the
        // template.
        _report.SetDefaultReportDataSources();
        Log.Info("Report template data sources updated \"" + _templateName + "\"");
    }
}
