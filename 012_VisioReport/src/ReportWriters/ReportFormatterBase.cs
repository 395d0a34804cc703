/*
 * Drives every formatter through one path. The explicit IReportFormatter.Generate validates its
 * input and stores the request in protected fields. It then calls the subclass's GenerateImpl with
 * a file name built from the folder, the report name and the extension. Subclasses supply
 * Supported, GenerateImpl and GetFileExtension, and they report progress through RaiseProgress to
 * handlers attached via the interface's OnProgress event.
 */
using DataSetLib.Vmr;
using ReportWriters.ReportFormatters.Reporter.Visio;
using System;
using System.Collections.Generic;

namespace ReportWriters
{
    /// <summary>
    /// Base class for all report formatters
    /// </summary>
    public abstract class ReportFormatterBase : IReportFormatter
    {
        event FormatterProgressDelegate IReportFormatter.OnProgress
        {
            add => _progressDelegate += value;
            remove => _progressDelegate -= value;
        }

        private FormatterProgressDelegate _progressDelegate;
        /// <summary>
        /// Shared by all formatter instances, so the log is initialized once. The flag is set only
        /// after Init succeeds, so the next constructed formatter retries a failed Init.
        /// </summary>
        private static Boolean _logInitialized = false;

        /// <summary>
        /// Per-instance lock: concurrent Generate calls on the same formatter run one after another
        /// and never mix their ids, folder or file.
        /// </summary>
        private readonly object _generateLock = new object();
        /// <summary>
        /// Ids are replaced on each Generate call, so reuse of an instance holds only the
        /// current request's ids.
        /// </summary>
        protected readonly List<String> ReportIds = new List<String>();
        protected String ReportName = String.Empty;
        protected String ReportFolder = String.Empty;
        protected VmrReader VmrFile;
        protected Boolean IsFreeEdition;

        public abstract Boolean Supported { get; }

        protected ReportFormatterBase()
        {
            if (_logInitialized)
            {
                return;
            }

            try
            {
                Utilities.BaseLog.Init("Cyleno Report Viewer");
                _logInitialized = true;
            }
            catch (Exception)
            {

            }
        }

        protected void RaiseProgress(String message, Single progress)
        {
            RaiseProgress(message, null, progress);
        }

        private void RaiseProgress(String message, String detailedMessage, Single progress)
        {
            _progressDelegate?.Invoke(this, new FormatterProgressEventArgs(message ?? String.Empty, detailedMessage ?? String.Empty, progress));
        }

        protected abstract void GenerateImpl(Notificator notificator, String reportName, String targetFileName);

        protected virtual String GenerateReportFileName()
        {
            return Utils.GenerateFileName_(ReportFolder, ReportName, GetFileExtension());
        }

        protected abstract String GetFileExtension();

        private void RejectUnsupported()
        {
            if (!Supported)
            {
                throw new ApplicationException(ReportName + " is not supported.");
            }
        }

        void IReportFormatter.Generate(Notificator notificator, string reportName, List<string> reportIds, VmrReader file, string reportFolder)
        {
            lock (_generateLock)
            {
                // Null or empty ids, or a null file, throw ArgumentException before any field is
                // touched. A rejected call therefore leaves the previous request's state as it
                // was.
                if (reportIds == null || reportIds.Count == 0 || file == null)
                {
                    throw new ArgumentException();
                }
                // ReportName is assigned before RejectUnsupported so that its error message names
                // the report.
                ReportName = reportName;

                RejectUnsupported();

                ReportFolder = reportFolder;
                ReportIds.Clear();
                ReportIds.AddRange(reportIds.ToArray());
                VmrFile = file;

                var dsOptWrap = new DataSets.DataSetOptionsReporterWrapper(VmrFile.DataSet);
                IsFreeEdition = dsOptWrap.IsFreeEdition;

                // GenerateReportFileName reads ReportFolder, ReportName and the subclass
                // extension, so it must run after those fields are set above.
                GenerateImpl(notificator, ReportName, GenerateReportFileName());
            }
        }
    }
}
