using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Cyleno.Reporter.Shared.Infos.ReportDataInfos;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Interfaces;
using DataSets;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// An offline report: the inventory under the report's root objects at the last collection session, as
    /// 009's VI data set (objects, properties, connectors, their history and dates, the chains, a summary of
    /// object types per root and the report's options), written as a .vmr file that the report viewer (115,
    /// through 012's VmrReader) opens. The file is the data set's data as XML, without a schema (DataSet.WriteXml
    /// with XmlWriteMode.IgnoreSchema, UTF-8): DataSetVi's own tables give its shape, and
    /// new DataSetVi().ReadXml(path) reads it back.
    /// </summary>
    public class VmrReport
    {
        public const string FileExtension = ".vmr";

        /// <summary>
        /// Written into the file's options. An assembly without a version gives 1.0.0 rather than
        /// null.
        /// </summary>
        private static readonly Version DataSetVersion = typeof(VmrReport).Assembly.GetName().Version ?? new Version(1, 0, 0);

        private readonly VmrReportDto _report;
        private readonly IVmrReportDataProvider _dataProvider;

        public VmrReport(VmrReportDto report, IVmrReportDataProvider dataProvider, IReporterConfiguration reporterConfiguration)
        {
            _report = report;
            _dataProvider = dataProvider;
        }

        /// <summary>
        /// The offline report's settings: the report's parameter values (by name, in any case) over the
        /// default values of the same parameters in its definition (the RDL's ReportParameters), for the
        /// parameters RootIDsXML, BusinessViewXML, Visio, IncludeVMs, MultipathVisio, Multipath and
        /// RawDataAnalysis.
        /// </summary>
        public static VmrReportDto MakeVmrReportDto(int id, string name, string description, IDictionary<string, string> parameters, string definition)
        {
            // Names match in any case, so a caller's "rootidsxml" replaces the definition's
            // "RootIDsXML".
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Elements are matched by local name at any depth, so the RDL's namespace does not
            // matter.
            foreach (var parameter in XDocument.Parse(definition).Descendants().Where(e => e.Name.LocalName == "ReportParameter"))
            {
                // Only the first default value is kept. A parameter with no Value element is left
                // out unless the caller supplies it.
                var value = parameter.Descendants().FirstOrDefault(e => e.Name.LocalName == "Value")?.Value;
                if ((string)parameter.Attribute("Name") is { } parameterName && value != null)
                {
                    values[parameterName] = value;
                }
            }

            // Caller values are applied after the definition's defaults so they win. A null
            // dictionary leaves the defaults alone.
            foreach (var (key, value) in parameters ?? new Dictionary<string, string>())
            {
                values[key] = value;
            }

            // A missing flag, or one that bool.TryParse rejects, is false. For example, "True"
            // gives true, while "1" or "yes" gives false.
            bool Flag(string key) => values.TryGetValue(key, out var v) && bool.TryParse(v, out var b) && b;
            return new VmrReportDto
            {
                Id = id,
                Name = name,
                Description = description,
                RootIdsXml = values.GetValueOrDefault("RootIDsXML"),
                BusinessViewXml = values.GetValueOrDefault("BusinessViewXML"),
                Visio = Flag("Visio"),
                IncludeVms = Flag("IncludeVMs"),
                MultipathVisio = Flag("MultipathVisio"),
                Multipath = Flag("Multipath"),
                RawDataAnalysis = Flag("RawDataAnalysis")
            };
        }

        /// <summary>
        /// Reads the objects under the roots along every chain and gives the .vmr file; a report whose roots
        /// hold nothing at the session has no data (NoDataAvailable), one whose roots are not found
        /// has no root object.
        /// </summary>
        public async Task<ReportResultDataDto> Process(int sessionId, DateTime sessionStartDate, bool businessViewEnabled, bool isFree, CancellationToken cancellationToken)
        {
            // Only "id" elements without a namespace are read. No keys means no roots, so the
            // result is RootObjectIsMissing.
            var rootKeys = string.IsNullOrEmpty(_report.RootIdsXml)
                ? new List<string>()
                : XDocument.Parse(_report.RootIdsXml).Descendants("id").Select(e => e.Value).ToList();
            // A null chain list is treated as empty, which ends in RootObjectIsMissing.
            var chains = await _dataProvider.GetChainRow() ?? Array.Empty<ChainInfo>();
            var objects = new Dictionary<int, DbObjectInfo>();
            // Each chain id is queried once, even if several chain rows share it.
            foreach (var chainId in chains.Select(c => c.ChainId).Distinct())
            {
                cancellationToken.ThrowIfCancellationRequested();
                foreach (var item in await _dataProvider.GetObjectFromRootIdsXml(chainId, rootKeys, sessionId, businessViewEnabled))
                {
                    // An object reached by several chains is written once. The first one read is
                    // kept.
                    objects.TryAdd(item.Object.Id, item);
                }
            }

            // Roots follow the order of the keys. Keys with no matching object are dropped.
            var roots = rootKeys.Select(key => objects.Values.FirstOrDefault(o => o.Object.ObjectKey == key)).Where(o => o != null).ToList();
            if (roots.Count == 0)
            {
                return Result(ReportResultType.RootObjectIsMissing, sessionId, null);
            }

            // Only the roots themselves were found, with nothing under them.
            if (objects.Count == roots.Count)
            {
                return Result(ReportResultType.NoDataAvailable, sessionId, null);
            }

            var creator = new DataSetCreator();
            var ds = creator.DataSet;
            // Property ids must be unique, because ToDictionary throws on a duplicate. With no
            // properties, no object gets a named property.
            var properties = (await _dataProvider.GetReportProperties() ?? Array.Empty<PropertyInfo>()).ToDictionary(p => p.Id);
            foreach (var item in objects.Values)
            {
                WriteObject(creator, item, objects, properties);
            }

            creator.RemoveTypifiedColumns();
            foreach (var chain in chains)
            {
                creator.AddChainRow(chain.ChainId, chain.ParentType, chain.ChildType);
            }

            // Each session that created or deleted an object, or created or modified a property,
            // is asked for once so its date is in the file.
            var sessionIds = objects.Values.SelectMany(o => new[] { o.Object.CreationId, o.Object.DeletionId }
                .Concat(o.Properties.SelectMany(p => new[] { p.CreationId, p.ModificationId }))).Distinct();
            foreach (var session in await _dataProvider.GetSessionWithoutLogsByIds(sessionIds))
            {
                creator.AddDate(session.SessionId, session.StartDate.ToLocalTime());
            }

            foreach (var root in roots)
            {
                // Rows are counted per root. A type found under two roots gives two rows.
                foreach (var (type, count) in await _dataProvider.GetObjectTypeCountFromRoot(root.Object.ObjectKey, sessionId))
                {
                    var row = ds.DataTableObjectTypeSummary.NewDataTableObjectTypeSummaryRow();
                    row.RootKey = root.Object.ObjectKey;
                    row.RootName = root.Object.Name;
                    row.ObjectType = type;
                    row.Count = count;
                    ds.DataTableObjectTypeSummary.Rows.Add(row);
                }
            }

            WriteOptions(ds, roots, sessionStartDate, businessViewEnabled, isFree);
            // The whole file is built in memory before it is returned.
            using var file = new MemoryStream();
            ds.WriteXml(file, System.Data.XmlWriteMode.IgnoreSchema);
            return Result(ReportResultType.Ok, sessionId, file.ToArray());
        }

        private static void WriteObject(DataSetCreator creator, DbObjectInfo item, IReadOnlyDictionary<int, DbObjectInfo> objects, IReadOnlyDictionary<int, PropertyInfo> properties)
        {
            var row = item.Object;
            // A value with no named VIObjectType member becomes its number as text.
            var type = ((VIObjectType)row.ObjectType).ToString();
            // Every object gets a history row, deleted ones too. Only live objects get a current
            // row.
            creator.AddObjectHistory(row.Id, row.ObjectKey, type, row.CreationId, row.DeletionId, row.Name);
            if (!row.Deleted)
            {
                creator.AddObject(row.ObjectKey, type, row.Name);
            }

            foreach (var property in item.Properties)
            {
                // A property id with no report property leaves info null. The history row is still
                // written, with no name.
                properties.TryGetValue(property.PropertyId, out var info);
                var value = Value(property);
                creator.AddPropertyHistory(property.Id ?? 0, row.Id, property.PropertyKey, property.CreationId, property.ModificationId, property.Deleted,
                    property.PropertyId, info?.ReportName, info?.ReportNameSuffix, value, property.ParentId);
                // A deleted object or property keeps only its history: no connector and no current
                // property.
                if (row.Deleted || property.Deleted)
                {
                    continue;
                }

                // A parent inside this report makes a connector whose type is the parent's type
                // followed by the child's, such as "A" and "B" giving "AB". A parent outside the
                // report falls through to the property branch.
                if (property.ParentId is { } parentId && objects.TryGetValue(parentId, out var parent))
                {
                    creator.AddConnector(parent.Object.ObjectKey, row.ObjectKey,
                        ((VIObjectType)parent.Object.ObjectType).ToString() + type);
                }
                else if (info != null)
                {
                    // For example, ReportName "Size" with suffix "(GB)" gives "Size (GB)". An
                    // empty suffix gives "Size".
                    var name = string.IsNullOrEmpty(info.ReportNameSuffix) ? info.ReportName : $"{info.ReportName} {info.ReportNameSuffix}";
                    creator.AddPropertyEx(row.ObjectKey, property.PropertyId, property.PropertyKey, info.NameBase, name, value, property.Callout, false);
                }
            }
        }

        /// <summary>
        /// A property's value is its text, else its number, else its date in local time.
        /// </summary>
        private static string Value(DbObjectPropertyInfo property) =>
            property.Value ?? property.IntValue?.ToString() ?? property.DateTimeValue?.ToLocalTime().ToString();

        private void WriteOptions(DataSetVi ds, List<DbObjectInfo> roots, DateTime sessionStartDate, bool businessViewEnabled, bool isFree)
        {
            DataSetOptions.AddVersionToDataSet(ds, DataSetVersion);
            DataSetOptions.ReportCaptionToDatatable(ds, _report.Name);
            // Keys are joined by ";" and names by "; ". For example, keys "a;b" and names "A; B".
            DataSetOptions.MultipleRootObjectKeyToDatatable(ds, string.Join(";", roots.Select(r => r.Object.ObjectKey)));
            DataSetOptions.RootNameToDatatable(ds, string.Join("; ", roots.Select(r => r.Object.Name)));
            // The report covers one session, so the collection date and both ends of the history
            // range are its start, in local time.
            DataSetOptions.CollectionDateToDatatable(ds, sessionStartDate.ToLocalTime().ToString());
            DataSetOptions.HistoryStartDateToDatatable(ds, sessionStartDate.ToLocalTime());
            DataSetOptions.HistoryEndDateToDatatable(ds, sessionStartDate.ToLocalTime());
            DataSetOptions.BusinessViewEnabledToDatatable(ds, businessViewEnabled);
            DataSetOptions.BusinessViewGroupsToDatatable(ds, _report.BusinessViewXml ?? string.Empty);
            DataSetOptions.ShowVmToDatatable(ds, _report.IncludeVms);
            DataSetOptions.FreeEditionToDatatable(ds, isFree);
            // Exactly one Excel report is chosen: raw data or inventory.
            if (_report.RawDataAnalysis)
            {
                DataSetOptions.RawDataExcelReportToDataSet(ds);
            }
            else
            {
                DataSetOptions.InventoryExcelReportToDataSet(ds);
            }

            if (_report.Visio)
            {
                DataSetOptions.VisioStorageReportToDataSet(ds, null);
                DataSetOptions.VisioNetworkReportToDataSet(ds, null);
                DataSetOptions.VisioConfigurationReportToDataSet(ds, null);
            }

            if (_report.Multipath)
            {
                DataSetOptions.MultipathExcelReportToDataSet(ds);
            }

            if (_report.MultipathVisio)
            {
                DataSetOptions.MultipathVisioReportToDataSet(ds);
            }
        }

        /// <summary>
        /// FileBytes is null for every result except Ok.
        /// </summary>
        private ReportResultDataDto Result(ReportResultType resultType, int sessionId, byte[] file) => new()
        {
            ReportId = _report.Id,
            SessionId = sessionId,
            FileName = _report.Name + FileExtension,
            DisplayName = _report.Name,
            Description = _report.Description,
            ResultType = resultType,
            FileBytes = file
        };
    }
}
