/*
 * Produces Visio diagrams for the loaded data set. GenerateImpl calls the static Generate, which
 * builds a report configuration from the data set options and initializes the shared Visio state.
 * Generate then splits the infrastructure into pages and prepares the documents, and ProcessVisio
 * renders and opens them. Progress is reported to the notificator throughout.
 */
using System;
using VisioReport;

namespace ReportWriters
{
    public class ReportVisio : ReportFormatterBase
    {
        /// <summary>
        /// Copies the reporting options into a new config object, including the classified data
        /// banner settings and a string with the collection path and date.
        /// </summary>
        private static VisioReport.VisioReportsConfig ConfigReports(DataSets.DataSetOptionsReporterWrapper dsOptWrap)
        {
            var banner = dsOptWrap.ClassifiedDataBanner;
            return new VisioReport.VisioReportsConfig
                   {
                       ReportsCaption = dsOptWrap.ReportsCaption,
                       PaperSize = dsOptWrap.VisioPaperSize,
                       UseCallouts = dsOptWrap.UseCallouts,
                       ShowLocalStorages = dsOptWrap.ShowLocalStorages,
                       ShowVMs = dsOptWrap.ShowVMs,
                       IsFreeEdition = dsOptWrap.IsFreeEdition,
                       CollectedFromOnDate = ReportWriters.ReportFormatters.Reporter.Visio.Utils.FormatCollectionPathAndDateString(dsOptWrap.DsVi),

                       BannersConfig = new VisioBannersConfig
                                       {
                                           EnabledSensitiveContentBanner = banner.EnabledSensitiveContentBanner,
                                           SensitiveContentBannerColor = banner.SensitiveContentBannerColor,
                                           SensitiveContentBannerText = banner.SensitiveContentBannerText,
                                       },
                   };
        }

        public override bool Supported => true;

        protected override void GenerateImpl(Notificator notificator, string reportName, string targetFileName)
        {
            if (ReportIds == null || ReportIds.Count == 0)
            {
                throw new InvalidOperationException("Failed in generating report because report ids array is null or empty.");
            }

            try
            {
                // The formatter Guid, as text, serves as the task id passed to InitializeReports.
                Generate(notificator, VmrFile, ReportFolder, GetFormatterType().ToString());
            }
            catch (System.IO.FileNotFoundException ex)
            {
                Logger.LogException(ex);
                throw new ApplicationException("Can't open Visio. Please check if it is installed on your computer and works properly. You may have to reinstall the program.");
            }
        }

        // Generates content for visio
        private static void Generate(Notificator notificator, DataSetLib.Vmr.VmrReader vmrFile, string reportFolder, string taskGuid)
        {
            notificator.FireRunning(50);

            // config
            var dsOptWrap = new DataSets.DataSetOptionsReporterWrapper(vmrFile.DataSet);

            var reportsConfig = ConfigReports(dsOptWrap);
            // Shared must be initialized before the later steps, which read Shared.Instance, for
            // example to set the step count.
            Shared.Initialize(reportsConfig, new UserNotificator(notificator));

            // split
            string currentState = Properties.Resources.SplitInfrastructure;
            notificator.FireRunning(currentState, currentState, (int)Notificator.MessageType.RUNNING);

            // MaxWeight is static and is set before the split runs.
            SplitEngine.MaxWeight = ReportWriters.ReportFormatters.Reporter.Visio.Utils.MaximumShapesOnPage;
            SplitEngine splitEngine = new SplitEngine(vmrFile.DataSet);
            splitEngine.SplitInfrastructure();

            // init
            currentState = Properties.Resources.ReadData;
            notificator.FireRunning(currentState, currentState, (int)Notificator.MessageType.RUNNING);

            ReportsInitializer rep = new ReportsInitializer(vmrFile.DataSet, splitEngine, reportFolder);

            // Reports must be initialized before CreateDocuments, whose StepCount then sizes the
            // progress reporting.
            rep.InitializeReports(taskGuid);

            ReportDocuments documents = rep.CreateDocuments();
            Shared.Instance.UserNotificator.StepCount = documents.StepCount;

            // process
            ProcessVisio(notificator, reportsConfig, documents);
        }

        private static void ProcessVisio(Notificator notificator, VisioReportsConfig reportsConfig, ReportDocuments documents)
        {
            // A registry setting chooses between an invisible and a visible Visio instance. Both
            // paths generate the documents first and open the files only afterwards.
            if (Utilities.ReportViewerRegistrySettings.UseInvisibleApp)
            {
                VisioStarter.GenerateDocuments(notificator, documents, reportsConfig);

                // Documents are opened only if the notificator's last message is still RUNNING, so
                // any other message type during generation leaves them closed.
                if (notificator.LastMessageType == Notificator.MessageType.RUNNING)
                {
                    VisioStarter.OpenDocuments(documents.FileNamesToOpen);
                }
            }
            else
            {
                VisioStarterVisible.GenerateDocuments(notificator, documents, reportsConfig);

                if (notificator.LastMessageType == Notificator.MessageType.RUNNING)
                {
                    VisioStarterVisible.OpenDocuments(documents.FileNamesToOpen);
                }
            }
        }

        public static Guid GetFormatterType()
        {
            return DataSets.DataSetOptions.VisioReportGuid;
        }

        protected override string GetFileExtension()
        {
            return "vsd";
        }
    }
}
