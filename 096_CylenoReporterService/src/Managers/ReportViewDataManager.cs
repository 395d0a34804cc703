using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.ReportProcessing.Models.DataSetModel;
using Cyleno.Reporter.ReportProcessing.XmlReportProcessing.XmlParameters;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.DataSetInfo;
using Cyleno.Reporter.Shared.Infos.DeploymentProjects;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// What a report viewer needs to show an RDL report locally: the report file with its parameters' values
    /// written in as their defaults, the rows of each of its data sets (run on the reporter's database,
    /// serialized by <see cref="CustomDataTableSerializer"/>) and the same for each subreport it names. The
    /// values come from the caller, else the report's saved values, else the template's defaults; the user's
    /// SID and the server's time zone go to the SID and TimeZone parameters, and a business-view parameter is
    /// turned into the objects it stands for.
    /// </summary>
    public class ReportViewDataManager(IReportDataProvider reportDataProvider, IReportParametersStorage parametersStorage, ILicenseInformationService licenseService) : IReportViewDataManager
    {
        /// <summary>
        /// Depth starts at 0 and subreports load only below this limit, so at most four nested
        /// levels are sent. A report that names itself therefore still ends.
        /// </summary>
        private const int MaxSubReportDepth = 4;
        /// <summary>
        /// Takes the name out of a reference: "=Parameters!Region.Value" gives "Region".
        /// </summary>
        private static readonly Regex ReportParameterRx = new("(?<=Parameters!)(.*)(?=.Value)", RegexOptions.Compiled);

        public async Task<ReportViewData> ViewReport(int id, string userSid, string remoteAddress, bool skipDataTable, bool isScheduling, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            var templateId = await context.RsReports.AsNoTracking().Where(r => r.Id == id && r.Deleted == null).Select(r => (int?)r.RsReportDefinitionId).SingleOrDefaultAsync(cancellationToken)
                             ?? throw new ObjectNotFoundException(typeof(ReportViewData), id);
            var report = await ReportProvider.LoadReport(context, templateId, id, null);
            var restriction = (await licenseService.GetReportRestrictionsInfoAsync(id, cancellationToken))?.RestrictionType ?? RestrictionType.None;
            return await View(context, report, null, userSid, skipDataTable, isScheduling, restriction, 0);
        }

        public async Task<ReportViewData> ViewTemplate(int templateId, string parametersKey, string userSid, string remoteAddress, bool skipDataTable, bool isScheduling, CancellationToken cancellationToken)
        {
            IDictionary<string, string> values = null;
            // No key means the template's defaults. A key no longer in storage is refused instead
            // of falling back to the defaults.
            if (!string.IsNullOrEmpty(parametersKey) && !parametersStorage.TryGetValue(parametersKey, out values))
            {
                throw new BadRequestException("The report parameters have expired. Open the report again.");
            }

            await using var context = new ReporterDbContext();
            var report = await ReportProvider.LoadReport(context, templateId, null, values?.AsReadOnly());
            var restriction = (await licenseService.GetTemplateRestrictionsInfoAsync(templateId, cancellationToken))?.RestrictionType ?? RestrictionType.None;
            return await View(context, report, values, userSid, skipDataTable, isScheduling, restriction, 0);
        }

        /// <summary>The project is shown by the report template that takes a deployment project's id (its ProjectID parameter).</summary>
        public async Task<ReportViewData> ViewDeploymentProject(int projectId, string userSid, string remoteAddress, bool skipDataTable, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            // Checked first, so an unknown id fails as not found instead of running a report for
            // it.
            if (!await context.DeploymentProjects.AnyAsync(p => p.Id == projectId, cancellationToken))
            {
                throw new ObjectNotFoundException(typeof(DeploymentProjectInfo), projectId);
            }

            var values = new Dictionary<string, string> { ["ProjectID"] = projectId.ToString() };
            // Live main templates with a report file are tried by ascending id. The first whose
            // RDL declares ProjectID is used.
            foreach (var templateId in await context.RsReportDefinitions.AsNoTracking().Where(d => d.Deleted == null && d.ReportType == ReportTemplateType.Main &&
                             context.DefinitionResources.Any(r => r.DefinitionId == d.Id && r.DefinitionType == DefinitionType.Report))
                         .OrderBy(d => d.Id).Select(d => d.Id).ToListAsync(cancellationToken))
            {
                var report = await ReportProvider.LoadReport(context, templateId, null, values);
                if (ReportParameters(XDocument.Parse(report.ReportTemplateData)).ContainsKey("ProjectID"))
                {
                    return await View(context, report, values, userSid, skipDataTable, false, RestrictionType.None, 0);
                }
            }

            throw new ObjectNotFoundException("No report template shows deployment projects.");
        }

        public async Task<ReportViewData> ViewLicenseReport(string uid, string remoteAddress, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            // Guid.Parse throws for a uid that is not a GUID. The run has an empty SID and counts
            // as scheduled, so IsScheduling query parameters get "true".
            var report = await ReportProvider.LoadReport(context, await TemplateId(context, d => d.Uid == Guid.Parse(uid), uid), null, null);
            return await View(context, report, null, string.Empty, false, true, RestrictionType.None, 0);
        }

        public async Task<ReportViewData> ViewSubReport(string reportName, IDictionary<string, string> parameters, bool isDrillThrough, string userSid, string remoteAddress, bool skipDataTable, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            var report = await ReportProvider.LoadReport(context, await TemplateId(context, d => d.Name == reportName, reportName), null, parameters?.AsReadOnly());
            return await View(context, report, parameters, userSid, skipDataTable, false, RestrictionType.None, 0);
        }

        public async Task<DataSetInfo> GetReportDataSetData(string templateUid, string dataSetName, IDictionary<string, string> parameters, string userSid, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            var report = await ReportProvider.LoadReport(context, await TemplateId(context, d => d.Uid == Guid.Parse(templateUid), templateUid), null, parameters?.AsReadOnly());
            var document = XDocument.Parse(report.ReportTemplateData);
            var values = await ApplyParameters(document, report, parameters, userSid);
            // Data sets without a query are left out, so naming one also gives not found.
            var dataSet = DataSets(document).FirstOrDefault(d => d.Name == dataSetName)
                          ?? throw new ObjectNotFoundException($"The report \"{report.ReportDisplayName}\" has no data set \"{dataSetName}\".");
            return ToDataSetInfo(dataSet, values, false, userSid);
        }

        /// <summary>
        /// No order is applied, so when several live templates match, which one is returned is not
        /// fixed.
        /// </summary>
        private static async Task<int> TemplateId(ReporterDbContext context, System.Linq.Expressions.Expression<Func<Entities.Reporter.Reports.RsReportDefinition, bool>> match, string name) =>
            await context.RsReportDefinitions.AsNoTracking().Where(d => d.Deleted == null).Where(match).Select(d => (int?)d.Id).FirstOrDefaultAsync()
            ?? throw new ObjectNotFoundException(typeof(ReportViewData), name);

        private async Task<ReportViewData> View(ReporterDbContext context, ReportDto report, IDictionary<string, string> values, string userSid, bool skipDataTable, bool isScheduling, RestrictionType restriction, int depth)
        {
            var document = XDocument.Parse(report.ReportTemplateData);
            // ApplyParameters edits the document, so it is serialized afterwards and carries the
            // chosen values as defaults.
            var parameters = await ApplyParameters(document, report, values, userSid);
            var data = new ReportViewData
            {
                ReportName = report.ReportDisplayName,
                ReportDescription = report.ReportDescription,
                ReportPackName = report.ReportPackName,
                ReportAuthorSid = report.ReportAuthorSid,
                RestrictionType = restriction,
                ReportContent = document.ToString(SaveOptions.DisableFormatting),
                DataTables = new Dictionary<string, byte[]>(),
                SubReports = new Dictionary<string, ReportViewData>()
            };

            if (!skipDataTable)
            {
                // Uses one connection only when UseSingleTransaction parses as true,
                // case-insensitively. A missing value or any other text means false.
                var singleConnection = parameters.TryGetValue("UseSingleTransaction", out var single) && bool.TryParse(single, out var useSingle) && useSingle;
                var tables = await reportDataProvider.InvokeReportDataSets(DataSets(document).Select(d => ToDataSetInfo(d, parameters, isScheduling, userSid)).ToList(), singleConnection, isScheduling);
                foreach (var (name, table) in tables)
                {
                    data.DataTables[name] = CustomDataTableSerializer.Serialize(table);
                }
            }

            // Subreports named by an expression are chosen when the report runs; those named plainly are sent along.
            var subReports = document.Descendants().Where(e => e.Name.LocalName == "Subreport")
                .Select(e => e.Elements().FirstOrDefault(c => c.Name.LocalName == "ReportName")?.Value)
                .Where(n => !string.IsNullOrEmpty(n) && !n.StartsWith('=')).Distinct().ToList();
            // At the depth limit, the subreports are dropped and SubReports stays empty.
            foreach (var name in depth < MaxSubReportDepth ? subReports : [])
            {
                // A name that matches no live template is skipped without error.
                var templateId = await context.RsReportDefinitions.AsNoTracking().Where(d => d.Deleted == null && d.Name == name).Select(d => (int?)d.Id).FirstOrDefaultAsync();
                if (templateId != null)
                {
                    // A subreport gets its own template's defaults, not the parent's values. It
                    // keeps the parent's user, data, scheduling and restriction settings.
                    data.SubReports[name] = await View(context, await ReportProvider.LoadReport(context, templateId.Value, null, null), null, userSid, skipDataTable, isScheduling, restriction, depth + 1);
                }
            }

            return data;
        }

        /// <summary>Writes the parameters' values into the report as their defaults and returns them by name.</summary>
        private async Task<Dictionary<string, string>> ApplyParameters(XDocument document, ReportDto report, IDictionary<string, string> values, string userSid)
        {
            // Starts from the loaded parameters that have a value, keeping their type names.
            // ToDictionary throws on duplicate names.
            var given = report.Parameters.Where(p => p.Value != null).ToDictionary(p => p.Name, p => (Value: p.Value, Type: p.TypeName ?? string.Empty));
            foreach (var (name, value) in values ?? new Dictionary<string, string>())
            {
                // Given values win. A name the report does not know gets an empty type, so only
                // its name can mark it as a business view.
                given[name] = (value, given.TryGetValue(name, out var known) ? known.Type : string.Empty);
            }

            // SID is always the caller's user, whatever values were given. Null becomes empty.
            given["SID"] = (userSid ?? string.Empty, string.Empty);
            // A given non-empty TimeZone is kept. Otherwise it is the server's current UTC offset
            // in minutes: UTC+05:30 gives "330", and UTC-05:00 gives "-300".
            given["TimeZone"] = (given.TryGetValue("TimeZone", out var zone) && !string.IsNullOrEmpty(zone.Value)
                ? zone.Value
                : ((int)Math.Round(TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes)).ToString(), string.Empty);

            var result = new Dictionary<string, string>(StringComparer.InvariantCulture);
            // Only parameters the RDL declares are returned. Given values for other names are
            // dropped.
            foreach (var (name, element) in ReportParameters(document))
            {
                if (!given.TryGetValue(name, out var parameter))
                {
                    // An unvalued parameter reports the first Value element under it, or null if
                    // there is none.
                    result[name] = element.Descendants().FirstOrDefault(e => e.Name.LocalName == "Value")?.Value;
                    continue;
                }

                var value = parameter.Value;
                // A value that already starts with '<' counts as business-view XML and is left as
                // it is, so it is not converted twice.
                if (!string.IsNullOrEmpty(value) && !value.TrimStart().StartsWith('<') &&
                    (name.EndsWith("BusinessView", StringComparison.InvariantCultureIgnoreCase) || parameter.Type.EndsWith("BusinessView", StringComparison.InvariantCultureIgnoreCase)))
                {
                    value = XmlBusinessViewParameter.MakeBusinessViewXml(await reportDataProvider.UpdateBusinessViewParameter(value));
                }

                // The new elements must share the parameter's namespace to be read as RDL.
                var ns = element.Name.Namespace;
                // Old defaults are removed, so exactly one DefaultValue with one value remains. A
                // null value gives an empty Value element.
                element.Elements().Where(e => e.Name.LocalName == "DefaultValue").Remove();
                element.Add(new XElement(ns + "DefaultValue", new XElement(ns + "Values", new XElement(ns + "Value", value))));
                result[name] = value;
            }

            return result;
        }

        /// <summary>
        /// Parameters without a Name attribute are ignored. When a name repeats, the first element
        /// wins.
        /// </summary>
        private static Dictionary<string, XElement> ReportParameters(XDocument document) =>
            document.Descendants().Where(e => e.Name.LocalName == "ReportParameter" && e.Attribute("Name") != null)
                .GroupBy(e => e.Attribute("Name").Value).ToDictionary(g => g.Key, g => g.First());

        private static IEnumerable<RdlDataSet> DataSets(XDocument document) =>
            document.Descendants().Where(e => e.Name.LocalName == "DataSet").Select(RdlDataSet.FromXml).Where(d => d.Query != null);

        /// <summary>
        /// A data set's query parameters take the value of the report parameter that they name
        /// ("=Parameters!X.Value") or their own text; scheduled runs set IsScheduling.
        /// </summary>
        private static DataSetInfo ToDataSetInfo(RdlDataSet dataSet, IReadOnlyDictionary<string, string> parameters, bool scheduling, string userSid) => new()
        {
            DataSetName = dataSet.Name,
            CommandType = (CommandType)dataSet.Query.Type,
            CommandText = dataSet.Query.Text,
            UserSid = userSid,
            Fields = dataSet.Fields.Select(f => new DataSetFieldInfo { Name = f.Name, TypeName = f.TypeName ?? string.Empty }).ToArray(),
            Parameters = dataSet.Query.Parameters.Select(p =>
            {
                var match = ReportParameterRx.Match(p.Value ?? string.Empty);
                // Text that is not a reference passes as written. On scheduled runs IsScheduling
                // becomes "true". An unknown name ends up as an empty string.
                var value = !match.Success ? p.Value
                    : scheduling && match.Value == "IsScheduling" ? "true"
                    : parameters.GetValueOrDefault(match.Value);
                // Leading '@' signs are stripped, so "@Region" becomes "Region".
                return new DataSetParameterInfo { ParameterName = p.Name.TrimStart('@'), ParameterValue = value ?? string.Empty };
            }).ToArray()
        };
    }
}
