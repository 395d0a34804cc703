/*
 * Singleton that turns report files into queued report tasks and runs them one at a time on a
 * background thread. AddTasksFromFile opens a file, writes the current UI options into its data
 * set, groups its reports into report sets and enqueues one task per set. If no worker is running,
 * it raises StartGeneration and starts doGenerateTasks. The worker drains the shared queue,
 * reporting progress and errors through each task's Notificator, then closes the files it used and
 * raises AllTaskCompletedEv. The m_IsGenerating flag, tested and set under the queue lock, keeps a
 * second worker from starting while one is draining.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ReportWriters;
using DataSets;
using static DataSets.DataSetOptions;
using DataSetLib.Vmr;
using GUIUtils;
using Microsoft.Win32;

namespace ReportViewer
{
    class TaskManagementEngine
    {
        public delegate void AllTaskCompletedEvHandler();
        public delegate void StartGenerationEvHandler();

        /// <summary>
        /// Raised on the background worker thread after the queue empties, so handlers that touch
        /// controls must marshal to the UI thread.
        /// </summary>
        public event AllTaskCompletedEvHandler AllTaskCompletedEv;
        /// <summary>
        /// Raised on the thread calling AddTasksFromFile, just before a new worker thread starts.
        /// </summary>
        public event StartGenerationEvHandler StartGeneration;

        public static bool IsGenerating { get { return m_IsGenerating; } }

        /// <summary>
        /// Base for queued work. Generate wraps the subclass's generateImpl so that any exception
        /// becomes a notification rather than stopping the worker loop: a CancelException becomes a
        /// warning and any other exception an error.
        /// </summary>
        abstract internal class ReportTaskBase
        {
            private string m_ID;
            abstract public string Name
            {
                get;
            }

            /// <summary>
            /// Created with the task's ID, so every message this task fires is tagged with that ID.
            /// </summary>
            protected Notificator m_Notificator;
            abstract protected bool generateImpl();

            protected ReportTaskBase(string I_ID)
            {
                m_ID = I_ID;
                m_Notificator = new Notificator(m_ID);
            }

            public string ID
            {
                get 
                {
                    return m_ID;
                }
            }

            public void Generate()
            {
                try
                {
                    m_Notificator.FireRunning("Starting generation", "Starting generation", 0);
                    generateImpl();
                }
                catch (CancelException CEx)
                {
                    m_Notificator.FireWarning(CEx.Message);
                }
                catch (Exception Ex)
                {
                    m_Notificator.FireError(Ex.Message);
                }
            }

            public void NotifyAboutPending()
            {
                m_Notificator.FirePending(string.Empty);
            }

            public void NotifyAboutError(string errMsg)
            {
                m_Notificator.FireError(errMsg);
            }
        }

        /// <summary>
        /// Generates one report set from one file. The constructor receives a reference from
        /// AddRef, which generateImpl releases after a successful run.
        /// </summary>
        internal class ReportTask : ReportTaskBase
        {
            private VmrReader m_VmrFile;
            protected DataSetOptions.ReportSet m_ReportSet;
            protected ReportWriters.ReportFormattersFactory m_ReportFactory;

            public VmrReader VmrFile
            {
                get
                {
                    return m_VmrFile;
                }
            }

            internal ReportTask(
                string i_ID, 
                VmrReader i_VmrFile, 
                DataSetOptions.ReportSet i_ReportSet, 
                ReportFormattersFactory i_ReportFactory)
                : base(i_ID)
            {
                m_VmrFile = i_VmrFile;
                m_ReportSet = i_ReportSet;
                m_ReportFactory = i_ReportFactory;
            }

            protected override bool generateImpl()
            {
                // A null or empty report set fails the task, and Generate turns the exception into
                // an error notification.
                if (m_ReportSet == null || m_ReportSet.ReportIDs.Count == 0)
                    throw new InvalidOperationException(
                        "Failed in generating report '" + Name + "' because it contains no reports.");

                // TryCreateFormatter returns null for a report type the factory does not know,
                // which also fails the task.
                IReportFormatter formatter = m_ReportFactory.TryCreateFormatter(m_ReportSet.ReportType);
                if (formatter == null)
                    throw new Exception(string.Format("Unknown report type. ({0})", m_ReportSet.ReportType));

                // Formatter progress is forwarded as running notifications while Generate runs.
                // The finally block unsubscribes even if generation throws; a new delegate with
                // the same target and method matches the subscribed one.
                formatter.OnProgress += new FormatterProgressDelegate(OnFormatterProgress);
                try
                {
                    string sFolder = GUIUtils.GUIVIAPI.Config.m_ReportsFolder;
                    formatter.Generate(m_Notificator, m_ReportSet.Name, m_ReportSet.ReportIDs, m_VmrFile, sFolder);
                }
                finally
                {
                    formatter.OnProgress -= new FormatterProgressDelegate(OnFormatterProgress);
                }

                // Runs only after a successful run. If the formatter throws, the reference stays
                // held, and doGenerateTasks closes the file when the queue is drained.
                m_VmrFile.Release();
                return true;
            }

            private void OnFormatterProgress(object i_Sender, FormatterProgressEventArgs i_Args)
            {
                m_Notificator.FireRunning(i_Args.Message, i_Args.DetailedMessage, (int)i_Args.Progress);
            }

            public override string Name
            {
                get
                {
                    return m_ReportSet.Name;
                }
            }

            public string ReportFileName
            {
                get
                {
                    return m_VmrFile.Name;
                }
            }
        }

        /// <summary>
        /// Shared by AddTasksFromFile (producer) and the worker thread (consumer). It is also the
        /// lock that guards m_IsGenerating.
        /// </summary>
        private static Queue<ReportTaskBase> m_TaskQueue = new Queue<ReportTaskBase>();
        /// <summary>
        /// Every task ever added, keyed by its ID, so GetReportTaskByID still finds a task after it
        /// has left the queue.
        /// </summary>
        private static Dictionary<string, ReportTaskBase> m_AllTasks = new Dictionary<string, ReportTaskBase>();
        protected ReportFormattersFactory m_ReportFactory = new ReportFormattersFactory();

        private TaskManagementEngine()
        {
        }

        private static TaskManagementEngine m_Instance = null;

        /// <summary>
        /// Double-checked creation under m_SyncLock; once the instance exists, the outer check
        /// skips the lock.
        /// </summary>
        public static TaskManagementEngine Instance()
        {
            if (m_Instance == null)
            {
                lock (m_SyncLock)
                {
                    if (m_Instance == null)
                        m_Instance = new TaskManagementEngine();
                }
            }
            return m_Instance;
        }

        private static object taskStateCmdSync = new object();
        private TasksStatesCommands m_tasksStateCommand;
        /// <summary>
        /// Command the worker reads between tasks, guarded by its own lock. Run is only a default
        /// that the locked read overwrites.
        /// </summary>
        public static TasksStatesCommands TasksStateCommand 
        { 
            get
            {
                var cmd = TasksStatesCommands.Run;
                lock (taskStateCmdSync)
                {
                    cmd = TaskManagementEngine.Instance().m_tasksStateCommand;
                }
                return cmd;
            }
            set
            {
                lock (taskStateCmdSync)
                {
                    TaskManagementEngine.Instance().m_tasksStateCommand = value;
                }
            }
        }

        private static void doGenerateTasks()
        {
            var vmrFiles = new List<VmrReader>();
            for (; ; )
            {
                ReportTaskBase task;
                lock (m_TaskQueue)
                {
                    if (m_TaskQueue.Count == 0)
                    {
                        // Cleared together with the empty check, so a file added after this point
                        // starts a new thread.
                        m_IsGenerating = false;
                        break;
                    }
                    task = m_TaskQueue.Dequeue();
                }
                // Each distinct file used by a task is collected so it can be closed once the
                // queue runs dry.
                GetVmrFile(vmrFiles, task);
                task.Generate();
                // A CancelCurrent set during this task is reset to Run afterwards, so it does not
                // carry over to the next queued task.
                if (TasksStateCommand == TasksStatesCommands.CancelCurrent)
                    TasksStateCommand = TasksStatesCommands.Run;
            }
            // Closes each collected file that is still open, whether or not its tasks succeeded.
            foreach (var I in vmrFiles)
            {
                if (!I.Closed)
                {
                    Logger.LogString("Closing vmr " + I.Name);
                    I.Close();
                }
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // The flag is already cleared before the event is raised, so a file added from a
            // completion handler starts a new thread.
            if (m_Instance.AllTaskCompletedEv != null)
                m_Instance.AllTaskCompletedEv();
        }

        /// <summary>
        /// Adds the task's file only if the list has no equal reader yet; tasks that are not
        /// ReportTask contribute nothing.
        /// </summary>
        private static void GetVmrFile(List<VmrReader> vmrFiles, ReportTaskBase task)
        {
            var reportTask = task as ReportTask;
            if (reportTask != null)
            {
                VmrReader vmrFile = reportTask.VmrFile;
                if (!vmrFiles.Contains(vmrFile))
                    vmrFiles.Add(vmrFile);
            }
        }

        private static bool m_IsGenerating = false;
        /// <summary>
        /// The flag is normally already set by AddTasksFromFile. A background thread does not keep
        /// the process alive after the main form exits.
        /// </summary>
        private void GenerateTasks()
        {
            m_IsGenerating = true;
            generationThread = new Thread(new ThreadStart(doGenerateTasks));
            generationThread.IsBackground = true;
            generationThread.Start();
        }

        /// <summary>
        /// One counter shared by tasks and errors, so each notification gets its own ID.
        /// </summary>
        private static int m_iLastID = 0;
        private static object m_SyncLock = new object();

        private string ERROR_REPORT_NAME
        {
            get
            {
                return DataSetOptions.InventoryWordReportSet.Name;
            }
        }

        private string m_sErrFileName = null;
        /// <summary>
        /// Takes the next ID so the error appears as its own entry, and remembers the failing file
        /// for ErrFileName.
        /// </summary>
        private void AddError(string sErr, string sErrFileName)
        {
            string sLastID = m_iLastID.ToString();
            ++m_iLastID;
            m_sErrFileName = sErrFileName;
          
            Notificator.FireError(sLastID, sErr);
        }

        public string ErrFileName
        {
            get
            {
                return m_sErrFileName;
            }
        }

        /// <summary>
        /// Returns null when the ID is unknown or belongs to a task that is not a ReportTask.
        /// </summary>
        internal static ReportTask GetReportTaskByID(string id)
        {
            ReportTaskBase src_task = null;
            m_AllTasks.TryGetValue(id, out src_task);
            if (src_task != null)
            {
                ReportTask task = src_task as ReportTask;
                if (task != null)
                    return task;
            }
            return null;
        }

        /// <summary>
        /// The same counter value serves as task ID and dictionary key before it is incremented:
        /// with m_iLastID at 3 the task gets "3" and the next one "4". AddRef gives each task its
        /// own reference to the shared file.
        /// </summary>
        private void AddReportTask(ReportSet reportSet, VmrReader i_File)
        {
            if (reportSet.ReportIDs.Count == 0)
                throw new ArgumentException("Failed in adding report task, because no reports in task.");

            var rt = new ReportTask(m_iLastID.ToString(), i_File.AddRef(), reportSet, m_ReportFactory);
            lock (m_TaskQueue)
                m_TaskQueue.Enqueue(rt);
            // Dictionary.Add throws if the key is already present.
            m_AllTasks.Add(m_iLastID.ToString(), rt);
            ++m_iLastID;

            rt.NotifyAboutPending();
        }

        private void RemoveFileNameFromSettings(string FileName)
        {
            ReportViewer.Properties.Settings.Default.LastFiles.Remove(FileName);
        }

        /// <summary>
        /// Keeps up to five recent files, newest last. Removing the name first moves a reopened
        /// file to the end; the oldest entry is dropped when five remain. For example, [a,b,c,d,e]
        /// plus c gives [a,b,d,e,c], and plus f gives [b,c,d,e,f].
        /// </summary>
        private void AddFileNameToSettings(string fName)
        {
            var LastFiles = ReportViewer.Properties.Settings.Default.LastFiles;
            if (LastFiles == null)
                LastFiles = new System.Collections.Specialized.StringCollection();
            LastFiles.Remove(fName);
            if (LastFiles.Count >= 5)
                LastFiles.RemoveAt(0);
            LastFiles.Add(fName);
            ReportViewer.Properties.Settings.Default.LastFiles = LastFiles;
            ReportViewer.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Groups the data set's report rows into report sets. A row whose type and ID appear in a
        /// predefined set joins a copy of that set, created on the first match. An unmatched row
        /// gets its own one-report set labelled by the row. An empty type GUID means the file needs
        /// a newer version. Excel inventory rows are skipped when the registry setting disables
        /// them.
        /// </summary>
        private void GenerateReportSets(
            DataSetVi dsVi,
            out List<ReportSet> theReports)
        {
            theReports = new List<ReportSet>();
            for (int i = 0; i < dsVi.DataTableReports.Rows.Count; i++)
            {
                DataSetVi.DataTableReportsRow reportRow =
                    (DataSetVi.DataTableReportsRow)dsVi.DataTableReports.Rows[i];

                Guid reportTyp = DataSetOptions.GetReportType(dsVi, reportRow.ReportId);

                if (Guid.Empty == reportTyp)
                    throw new InvalidOperationException("Incompatible DalvaTra version. Later version is required.");

                if(DataSetOptions.InventoryExcelGuid == reportTyp 
                    && !Utilities.ReportViewerRegistrySettings.ExcelInventoryEnabled)
                {
                    var sb = new System.Text.StringBuilder();
                    
                    sb.AppendLine("Registry settings");
                    sb.AppendLine(Utilities.ReportViewerRegistrySettings.REPORT_VIEWER_REG_PATH);
                    sb.AppendLine("Registry value Name: ExcelInventoryEnabled");
                    sb.AppendLine("Excel Inventory report is disabled. Excel Inventory was not generated.");

                    Logger.LogString(sb.ToString());
                    continue;
                }

                // Finds a predefined set of the same type that lists this row's report ID.
                ReportSet dsRepSet = ReportSets.Find
                (
                    delegate(ReportSet repSet)
                    {
                        return
                            repSet.ReportType == reportTyp &&
                            repSet.ReportIDs.FindIndex(
                                delegate(string repId)
                                {
                                    return repId == reportRow.ReportId;
                                }) >= 0;
                    }
                );

                ReportSet theRepSet = null;
                if (dsRepSet == null)
                {
                    //no reports of this type for this set
                    theRepSet = new ReportSet(reportTyp, reportRow.Label, new string[] { reportRow.ReportId });
                    theReports.Add(theRepSet);
                }
                else
                {
                    //we already found reports of given type for this set
                    theRepSet = theReports.Find(
                    delegate(ReportSet repSet)
                    {
                        return repSet.ID == dsRepSet.ID;
                    });
                    // A copy of the predefined set already in theReports means an earlier row
                    // matched it, so this ID is appended; otherwise a copy keeping the set's ID
                    // and name is created.
                    if (theRepSet != null)
                    {
                        theRepSet.ReportIDs.Add(reportRow.ReportId);

                    }
                    else
                    {
                        //new report set
                        theRepSet = new ReportSet(dsRepSet.ID, reportTyp, dsRepSet.Name, new string[] { reportRow.ReportId });
                        theReports.Add(theRepSet);
                    }
                }
            }
        }

        public void AddTasksFromFile(string FileName)
        {
            // A missing file is dropped from the recent list and reported as an error
            // notification, without throwing.
            if (!System.IO.File.Exists(FileName))
            {
                RemoveFileNameFromSettings(FileName);
                AddError(FileName + " does not exist.", FileName);
                return;
            }
            DataSetVi dsVi = null;
            // Recorded as recent before opening; any failure below removes it again.
            AddFileNameToSettings(FileName);

            VmrReader theFile = null;

            try
            {
                theFile = new VmrReader(FileName);
                // Files in the older format are rejected unless the registry setting allows them.
                if (!theFile.CheckVersion() && !Utilities.ReportViewerRegistrySettings.GenerateOldVMRs)
                {
                    throw new ApplicationException("Cannot process VMR files with the previous data format.");
                }

                theFile.AddVIObjectIfNecessary("_VI_");
                theFile.AddChainsIfNecessary();
                dsVi = theFile.DataSet;
            }
            catch (VmrReader.VmrCurruptedException vmrEx)
            {
                RemoveFileNameFromSettings(FileName);
                string sErrMsg = "Wrong format. " + FileName + " is not a correct Cyleno Report file";
                AddError(sErrMsg, FileName);
                // Open failures are both shown as error notifications and thrown to the caller.
                throw new Exception(sErrMsg, vmrEx);
            }
            catch (Exception ex)
            {
                RemoveFileNameFromSettings(FileName);

                AddError(ex.Message, FileName);
                throw ex;
            }

            // The current UI options are written into the data set before reports are grouped, so
            // every task from this file sees them.
            if (!string.IsNullOrEmpty(GUIUtils.GUIVIAPI.Config.ReportTitle))
                DataSetOptions.ReportCaptionToDatatable(dsVi, GUIUtils.GUIVIAPI.Config.ReportTitle);

            CalloutsVisibilityStateToDataSet(dsVi);
            LocalStoragesVisibilityStateToDataSet(dsVi);
            CustPaperSizeToDataSet(dsVi);
            RawDataAnalysisOptionsToDataSet(dsVi);

            List<DataSetOptions.ReportSet> theReports = null;

            GenerateReportSets(dsVi, out theReports);
            
            foreach (DataSetOptions.ReportSet repSet in theReports)
            {
                AddReportTask(repSet, theFile);
            }

            bool start;
            // Test-and-set under the queue lock, so only the call that finds no worker starts one.
            // The worker clears the flag under the same lock when it finds the queue empty.
            lock (m_TaskQueue)
            {
                start = !m_IsGenerating;
                m_IsGenerating = true;
            }
            if (start)
            {
                if (StartGeneration != null)
                    StartGeneration();
                GenerateTasks();
            }

            // Each task took its own reference through AddRef, so queued tasks still hold the file
            // after this release.
            theFile.Release();
            // GetTotalMemory(true) forces a collection and waits for finalizers before it returns.
            GC.GetTotalMemory(false);
            GC.Collect();
            GC.GetTotalMemory(true);
        }

        private void RawDataAnalysisOptionsToDataSet(DataSetVi dsVi)
        {
            DataSetOptions.RawDataAnalysisOptionsToDataTable(
                dsVi,
                GUIVIAPI.Config.RawDataAnalysisCustomAttributes,
                GUIVIAPI.Config.RawDataAnalysisProperties);
        }

        private void CustPaperSizeToDataSet(DataSetVi dsVi)
        {
            // Uses the paper size chosen by index when a custom size is enabled, otherwise the
            // unknown-size marker.
            if (GUIVIAPI.Config.UseCustomPaperSize)
                DataSetOptions.VisioPaperSizeToDatatable(dsVi,
                                                         VisioReport.VisioHelper.IndexToPaperSize(
                                                             GUIVIAPI.Config.PaperSizeIndex));
            else
                DataSetOptions.VisioPaperSizeToDatatable(dsVi,
                                                         VisioReport.VisioHelper.UnknownPaperSize);
        }

        private void CalloutsVisibilityStateToDataSet(DataSetVi dsVi)
        {
            DataSetOptions.UseCalloutsToDatatable(dsVi, GUIVIAPI.Config.ShowCallouts);
        }

        private void LocalStoragesVisibilityStateToDataSet(DataSetVi dsVi)
        {
            DataSetOptions.ShowLocalStoragesToDatatable(dsVi, GUIVIAPI.Config.ShowLocalStorages);
        }


        private Thread generationThread;
    }
}
