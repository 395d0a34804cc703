using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DataSets;
using ReportWriters.ReportFormatters.Reporter.Visio;
using VisioReport.VISplitting;

namespace VisioReport
{
    /// <summary>
    /// Turns the Visio reports of a data file into the documents to draw. Each report of the task becomes one
    /// document per part of the split infrastructure (the storage report splits by virtual disks, the
    /// others by VMs; the Hyper-V and datastore utilization reports take the whole data set); when a report
    /// needs more than one part, an index document links to all of them and each page links back to it. In
    /// the free edition a report that is not free is drawn as unavailable. Files go to the dated reports
    /// folder.
    /// </summary>
    public class ReportsInitializer
    {
        private readonly DataSetVi _dsVi;
        private readonly SplitEngine _splitEngine;
        private readonly string _reportFolder;
        private readonly List<DataSetVi.DataTableReportsRow> _reports = new List<DataSetVi.DataTableReportsRow>();

        public ReportsInitializer(DataSetVi dsVi, SplitEngine splitEngine, string reportFolder)
        {
            _dsVi = dsVi;
            _splitEngine = splitEngine;
            _reportFolder = reportFolder;
        }

        /// <summary>Takes the data file's reports whose type is the task's formatter type.</summary>
        public void InitializeReports(string taskGuid)
        {
            _reports.Clear();
            _reports.AddRange(_dsVi.DataTableReports.Where(r =>
                string.Equals(DataSetOptions.GetReportType(_dsVi, r.ReportId).ToString(), taskGuid, StringComparison.OrdinalIgnoreCase)));
        }

        public ReportDocuments CreateDocuments()
        {
            var result = new ReportDocuments();
            var index = new IndexSource(_splitEngine.Tree.Root, _dsVi);
            foreach (var row in _reports)
            {
                var parts = new List<ViPart>();
                foreach (var part in Parts(row))
                {
                    var caption = part == null || Parts(row).Count == 1 ? row.Label : row.Label + " " + (parts.Count + 1);
                    var fileName = Utils.GenerateFileName_(_reportFolder, caption, Shared.VisioExtension);
                    result.Documents.Add(Create(row, part, caption, fileName).Create());
                    if (part != null)
                    {
                        part.ReportFileName = fileName;
                        parts.Add(part);
                    }
                }
                index.LinkDefinitions[row.ReportId] = new IndexLinkDefinition(row.Label, parts);
            }
            if (index.LinkDefinitions.Values.Any(l => l.DatasetParts.Count > 1))
            {
                result.Index = new IndexReport(index, Utils.GenerateFileName_(_reportFolder, IndexReport.ReportName, Shared.VisioExtension)).Create();
                foreach (var document in result.Documents)
                {
                    document.SetHomeLinkToPages(Path.GetFileName(result.Index.FileName));
                }
                result.Documents.Insert(0, result.Index);
            }
            return result;
        }

        /// <summary>The parts of the infrastructure a report is drawn for; null for a report of the whole data set.</summary>
        private IList<ViPart> Parts(DataSetVi.DataTableReportsRow row)
        {
            switch (row.ReportId)
            {
                case DataSetOptions.VisioReportStorageFreeSpaceId:
                case DataSetOptions.VisioReportHyperVConfigId:
                case DataSetOptions.VisioReportHyperVStorageId:
                    return new ViPart[] { null };
                case DataSetOptions.VisioReportStorageId:
                    return _splitEngine.VisioSplitConfigs.ConfigForVDisksCalculation.GetViParts();
                default:
                    return _splitEngine.VisioSplitConfigs.ConfigForVMsCalculation.GetViParts();
            }
        }

        private IReport Create(DataSetVi.DataTableReportsRow row, ViPart part, string caption, string fileName)
        {
            if (Shared.Instance.ReportsConfig.IsFreeEdition && !Shared.IsAllowedInFreeEdition(row))
            {
                return new UnavailableReport(new InfrastructureSource(_dsVi, part, row), caption, fileName);
            }
            switch (row.ReportId)
            {
                case DataSetOptions.VisioReportConfigurationId:
                    return new ConfigurationReport(new DataSetSource(_dsVi, part), caption, fileName);
                case DataSetOptions.VisioReportNetworkId:
                    return new NetworkReport(new DataSetSource(_dsVi, part), caption, fileName);
                case DataSetOptions.VisioReportStorageId:
                    return new StorageReport(new DataSetSource(_dsVi, part), caption, fileName);
                case DataSetOptions.VisioReportVMotionId:
                    return new VMotionReport(new DataSetSource(_dsVi, part), caption, fileName);
                case DataSetOptions.VisioReportStorageFreeSpaceId:
                    return new DatastoreUtilizationReport(_dsVi, caption, fileName);
                case DataSetOptions.VisioReportHyperVConfigId:
                    return new HyperV_Configuration(_dsVi, caption, fileName);
                case DataSetOptions.VisioReportHyperVStorageId:
                    return new HyperV_Storage(_dsVi, caption, fileName);
                case DataSetOptions.VisioReportPermissionsId:
                    return new PermissionsReport(new InfrastructureSource(_dsVi, part, row), caption, fileName);
                default:
                    return new InfrastructureReport(new InfrastructureSource(_dsVi, part, row), caption, fileName);
            }
        }
    }
}
