using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using ReportWriters;
using ReportWriters.Properties;
using Utilities;
using Visio = Microsoft.Office.Interop.Visio;
using System.Diagnostics;
using System.Threading.Tasks;

namespace VisioReport
{
    /// <summary>Starter of Cyleno visio report.</summary>
    public static partial class VisioStarter
    {
        // Name of standard Visio Addins method will be called to start work.
        // If QUEUE_MARKER_EVENT is tried to being called while Visio is not ready to accept it
        // the message is added to message queue and will be called when Visio is ready.
        private const string QUEUE_MARKER_EVENT = "QueueMarkerEvent";

        /// <summary>Progid of Visio COMAddin. It is been called to start report building after executing
        /// QUEUE_MARKER_EVENT method in this addin.</summary>
        public const string AddInProgId = "CylenoReporterAddin.Connect";

        /// <summary>Notifies main window with error about Visio.</summary>
        public const string CANT_OPEN_VISIO = "Can't open Visio. Please check if it is installed on your computer and works properly. You may have to reinstall the program.";

        // Notify message about extension.
        private const string NO_ADDIN = "Cyleno Reporter Add-In is not installed. Please reinstall Cyleno Report Viewer.";

        // Notify about problems.
        private const string NOT_GENERATED = "Visio Report was not generated. See logs for details. Please connect to Cyleno Support.";

        // Message to progress status when we start loading report.
        private const string OPENING_VISIO = "Please wait. Opening Visio.";
        private const string OPENING_VISIO_DETAILS = "Opening Visio.";

        /// <summary>Whether "CompleteOperation" event was raised.</summary>
        private static volatile bool m_CompleteRaised;

        // Object provides infatmation about .Net remoting configuration.
        private static RemotingConfig m_RemotingConfig;

        // Object provides information for report generation.
        private static GenerationConfig m_GenerationConfig;

        // Object provides notifications for report generator status.
        private static Notificator m_Notificator;

        // Stores Notificator result status.
        private static Notificator.MessageType m_ResultMessageType;

        #region Visio Window Manipulation

        /// <summary>
        /// Win32 imports that minimize, hide and restore the Visio main window by its handle; Visio
        /// does not hide itself.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool CloseWindow(IntPtr hWnd);

        [DllImport("User32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, Int32 nCmdShow);

        [DllImport("User32.dll")]
        private static extern bool OpenIcon(IntPtr hWnd);

        /// <summary>
        /// Yields the owning process id through the out parameter, so a stalled Visio can be killed
        /// by id.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint processId);

        #endregion

        /// <summary>Creates the command string, which will be passed to Visio.</summary>
        /// <param name="xmlConfig">String Specifying the report generator config file.</param>
        private static string CreateCommand(string xmlConfig)
        {
            return "solution=reporter xml_config=" + xmlConfig;
        }

        // Event raised on by Notificator when result is set.
        // We just want to save resultMessageType of last result event.
        private static void Notificator_ResultEvent(string id, Notificator.MessageType msgType)
        {
            // Several notificators can raise the static ResultEvent, so only results tagged with
            // this notificator's id are kept.
            if (m_Notificator.ID == id)
                m_ResultMessageType = msgType;
        }

        /// <summary>Open specified files in Visio.</summary>
        /// <param name="fileNames">Files to be opened in Visio.</param>
        public static void OpenDocuments(ICollection<string> fileNames)
        {
            string message = Resources.OpenReports;
            m_Notificator.FireRunning(message, message);
            Visio.InvisibleAppClass visApp = null;
            try
            {
                // With an empty list no Visio instance is created, and the finally block still
                // reports success or the free-edition warning, because the last message is still
                // RUNNING.
                if (fileNames.Count == 0)
                {
                    Logger.LogString("fileNames.Count == 0");
                    return;
                }

                //Open Visio application.
                visApp = CreateVisio();
                Hide(visApp);

                Visio.Documents visDocuments = visApp.Documents;
                foreach (string fileName in fileNames)
                {
                    // Each file is opened on its own so that one bad file is reported and the rest
                    // still open.
                    try
                    {
                        visDocuments.Open(fileName);
                    }
                    catch (Exception exc)
                    {
                        Logger.LogString(exc.ToString());
                        m_Notificator.FireError(exc.Message);
                    }
                }

                // Visio is shown only if at least one document opened; otherwise the instance is
                // released and a single error is raised.
                if (visDocuments.Count == 0)
                {
                    Clear(visApp);
                    m_Notificator.FireError(Resources.ErrorsOccured);
                    return;
                }

                Show(visApp);
            }
            catch (CancelException exc)
            {
                Clear(visApp);
                Logger.LogString(exc.Message);
                m_Notificator.FireWarning(exc.Message);

            }
            catch (Exception exc)
            {
                Clear(visApp);
                Logger.LogString(exc.ToString());
                m_Notificator.FireError(exc.Message);
            }
            finally
            {
                // Success is reported only when no error or warning replaced the RUNNING message
                // set at the start.
                if (m_Notificator.LastMessageType == Notificator.MessageType.RUNNING)
                {
                    if (Shared.Instance.ReportsConfig.IsFreeEdition)
                    {
                        m_Notificator.FireWarning(Resources.FreeEditionMessage);
                    }
                    else
                    {
                        m_Notificator.FireSuccess();
                    }
                }
            }
        }

        private static void KillProcess(int process_id)
        {
            Logger.LogString("Try to get process. ID: " + process_id.ToString());
            try
            {
                using (Process proc = Process.GetProcessById(process_id))
                {
                    // GetProcessById throws for an unknown id rather than returning null, so that
                    // case reaches the catch below.
                    if (proc == null)
                        Logger.LogString("Failed to retrieve process by id: " + process_id.ToString());

                    Logger.LogString("Process responding: " + proc.Responding.ToString());
                    // Kill is asynchronous and does not wait for the process to exit.
                    proc.Kill();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public static uint GetProcessID(Visio.InvisibleApp app)
        {
            // Stays 0 if the handles cannot be read; a later kill with id 0 then fails and is only
            // logged.
            uint visio_process_id = 0;
            try
            {
                int windowHandle32 = app.WindowHandle32;
                int windowHandle = app.WindowHandle;
                Logger.LogString($"WindowHandle32: {windowHandle32}; WindowHandle: {windowHandle};");
                uint process_id;

                // The window handle is widened from a 32-bit int into an IntPtr before the call.
                uint result = GetWindowThreadProcessId(new IntPtr(windowHandle32), out process_id);
                visio_process_id = process_id;
                Logger.LogString($"GetWindowThreadProcessId result: {result}; process_id: {process_id};");
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            return visio_process_id;
        }

        /// <summary>
        /// Returns QUEUE_MARKER_EVENT run task.
        /// </summary>
        /// <param name="visApp">Visio instance.</param>
        /// <param name="cmd">Command line to pass into Visio plugin.</param>
        private static Task StartQueueMarkerEventTask(Visio.InvisibleAppClass visApp, string cmd)
        {
            // The add-on call runs on a worker thread so the caller can poll for completion and
            // stop a Visio that hangs inside Run.
            return Task.Factory.StartNew(() =>
           {
               Logger.LogString("Raising QueueMarkerEvent");
               //Run addon that will create new document and generate.
               try
               {
                   visApp.Addons[QUEUE_MARKER_EVENT].Run(cmd);
               }
               catch (Exception ex)
               {
                   // Add-on failures are only logged, so the wait below ends normally and no
                   // exception reaches the caller.
                   Logger.LogException(ex);
               }
               Logger.LogString("Raised.");
           });
        }
        /// <summary>
        /// Waits for visApp completion. In case of not seeing the complete signal within 1 minute, kill the visio process.
        /// </summary>
        private static Visio.InvisibleAppClass WaitQueueMarkerEventTask(Task queue_marker_task, uint visio_process_id, Visio.InvisibleAppClass visApp)
        {
            try
            {
                Logger.LogString("Waiting for QUEUE_MARKER_EVENT task complete...");
                Stopwatch timeout_watch = new Stopwatch();
                bool timeout = false;
                // Polls every 10 seconds. The task may finish on its own, or, after a completion
                // event, Visio gets one more minute before it is killed.
                while (!queue_marker_task.Wait(TimeSpan.FromSeconds(10)))
                {
                    // Set in the previous pass after the kill, so the loop exits without waiting
                    // for the task again.
                    if (timeout)
                        break;
                    if (m_CompleteRaised)
                    {
                        Logger.LogString("Complete operation event raised. Start stopwatch object. Timeout 1 minute.");
                        timeout_watch.Start();
                        // The flag is cleared so that a later completion event calls Start again,
                        // which resumes rather than resets the stopwatch. The minute therefore
                        // counts from the first event.
                        m_CompleteRaised = false;
                    }
                    // A stopwatch that was never started stays at zero, so with no completion
                    // event the loop waits as long as the task runs.
                    if (timeout_watch.Elapsed > TimeSpan.FromMinutes(1))
                    {
                        Logger.LogString("Timeout 1 minute. Kill Visio.");
                        KillProcess((int)visio_process_id);
                        timeout = true;
                        // Returning null stops the caller from releasing a COM object whose
                        // process is gone.
                        visApp = null; // after killing needed to set return value to null.
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            return visApp;
        }
        /// <summary>
        /// Raises QUEUE_MARKER_EVENT event in a specific visio.
        /// Arregates completion events and measures a timeout, in casei it exceedes timeout, it kills the visio.
        /// </summary>
        /// <param name="visApp">Visio instance.</param>
        /// <param name="cmd">Command line argument to pass into visio plugin.</param>
        /// <returns>null if something happened and VISIO was killed, otherwise Visio instance.</returns>
        private static Visio.InvisibleAppClass QueueMarkerEvent(Visio.InvisibleAppClass visApp, string cmd)
        {
            // Cleared before the task starts, so that a completion event from an earlier document
            // cannot start the timeout.
            m_CompleteRaised = false;
            uint process_id = GetProcessID(visApp);
            Logger.LogString("Visio process id: " + process_id.ToString() + ". Start QUEUE_MARKER_EVENT task...");
            try
            {
                // Task.Dispose throws InvalidOperationException if the task is still running, as
                // it is after the kill; the catch below handles that.
                using (var queue_marker_task = StartQueueMarkerEventTask(visApp, cmd))
                {
                    visApp = WaitQueueMarkerEventTask(queue_marker_task, process_id, visApp);
                }
            }
            catch (InvalidOperationException ex)
            {
                Logger.LogException(ex);
            }
            return visApp;
        }

        /// <summary>Generates report documents.</summary>
        /// <param name="reportDocuments">Documents to be generated.</param>
        /// <param name="notificator">Notificator to inform user about generation state.</param>
        /// <param name="reportsConfig">Configuration object containing valuable information about generation.</param>        
        public static void GenerateDocuments(Notificator notificator, ReportDocuments reportDocuments, VisioReportsConfig reportsConfig)
        {   
            m_Notificator = notificator;
            // Static events are subscribed on every call and never removed, so repeated calls add
            // duplicate handlers.
            Notificator.ResultEvent += Notificator_ResultEvent;
            Notificator.CustomEvent += Notificator_CustomEvent;

            foreach (VisioDocument visioDoc in reportDocuments.Documents)
            {
                string messageText = Resources.InitializeGenerator + " (" + visioDoc.Name + " report)";
                notificator.FireRunning(messageText, messageText);
                // The add-in config is built before Visio starts, so a missing remoting config
                // throws before any Visio process exists.
                string cmd = CreateCommand(CreateAddinConfig(visioDoc, reportsConfig).Serialize());

                //Open Visio application.
                Logger.LogString("Try to create Visio...");
                var visApp = CreateVisio();
                Logger.LogString("Created");
                Hide(visApp);

                try
                {
                    CheckReporterAddIn(visApp);
                    m_GenerationConfig = new GenerationConfig();
                    ConfigGeneration(m_GenerationConfig, reportsConfig, visioDoc);

                    // Subscribed just before the add-on runs and removed in finally, so only the
                    // current document's generation config is served.
                    Notificator.CustomStringEvent += Notificator_CustomStringEvent;
                    // May return null when Visio was killed; Clear then receives null.
                    visApp = QueueMarkerEvent(visApp, cmd);
                }
                catch (Exception exc)
                {
                    Logger.LogString(exc.ToString());
                    throw;
                }
                finally
                {
                    // Runs even after a rethrow, so the Visio instance and the string handler are
                    // released for each document.
                    Clear(visApp);
                    Notificator.CustomStringEvent -= Notificator_CustomStringEvent;
                }
            }
        }

        private static void Hide(Visio.InvisibleAppClass visApp)
        {
            int hand = visApp.WindowHandle;
            int winHand = visApp.WindowHandle32;
            // The formatted string is discarded, so nothing is logged here.
            string.Format("Hide Visio. WindowHandle32: {0}; WindowHandle: {1};", winHand, hand);
            IntPtr visWnd = new IntPtr(hand);
            CloseWindow(visWnd);
            // 0 is SW_HIDE. The window is minimized first, then hidden.
            ShowWindow(visWnd, 0);
        }

        private static void Show(Visio.InvisibleAppClass visApp)
        {
            IntPtr visWnd = new IntPtr((int)visApp.WindowHandle);
            ShowVisio(visApp, visWnd);
        }

        private static string Notificator_CustomStringEvent()
        {
            // Serves the current document's config to whoever raises CustomStringEvent; set before
            // the handler is attached.
            return m_GenerationConfig.Serialize();
        }

        private static void Notificator_CustomEvent(object sender, EventArgs e)
        {
            if (e is UserNotificator.CompleteOperationArgs)
            {
                UserNotificator.CompleteOperationArgs args = (UserNotificator.CompleteOperationArgs)e;
                // Step progress is carried forward so that the next document's add-in config
                // continues the step count.
                Shared.Instance.UserNotificator.StepCount = args.StepInfo.StepCount;
                Shared.Instance.UserNotificator.CurrentStep = args.StepInfo.CurrentStep;

                // Volatile because it is set on the event thread and read by the polling loop.
                m_CompleteRaised = true;
            }
        }

        /// <summary>Shows visio window and makes sure that we did not leave it hidden.</summary>
        /// <param name="visApp">Visio application.</param>
        /// <param name="visWnd">Pointer to visio window.</param>
        private static void ShowVisio(Visio.InvisibleAppClass visApp, IntPtr visWnd)
        {
            Logger.LogString("Show Visio.");
            m_Notificator.FireRunning(OPENING_VISIO, OPENING_VISIO_DETAILS);
            visApp.Visible = true;

            Logger.LogString("Arrange documents.");
            m_Notificator.FireRunning(50);

            Logger.LogString("Open Icon.");
            // Restores the window minimized by Hide before the documents are cascaded.
            OpenIcon(visWnd);
            visApp.Windows.Arrange(Visio.VisWindowArrange.visArrangeCascade);
        }

        /// <summary>Create instance of Visio application.</summary>        
        private static Visio.InvisibleAppClass CreateVisio()
        {
            Visio.InvisibleAppClass visApp;
            try
            {
                visApp = new Visio.InvisibleAppClass();
            }
            catch (Exception exc)
            {
                Logger.LogException(exc);
                throw new ApplicationException(CANT_OPEN_VISIO);
            }
            // A constructor never returns null; this check only guards the typed result.
            if (visApp is null)
            {
                throw new ApplicationException(CANT_OPEN_VISIO);
            }

            return visApp;
        }

        /// <summary>Check if add-in is installed.</summary>
        /// <param name="visApp">Visio application to check.</param>
        private static void CheckReporterAddIn(Visio.InvisibleAppClass visApp)
        {
            Logger.LogString("Checking Reporter Addin...");

            Microsoft.Office.Core.COMAddIns comAddIns = (Microsoft.Office.Core.COMAddIns)visApp.COMAddIns;
            object itemIndex = AddInProgId;
            COMAddIn comAddIn = null;

            try
            {
                Logger.LogString("Trying to get Reporter Add-In from Visio...");
                // Item takes the index by ref as an object, so the ProgId is boxed first. A
                // missing add-in throws, and that is reported as NO_ADDIN.
                comAddIn = comAddIns.Item(ref itemIndex);
                Logger.LogString("Success.");
            }
            catch (Exception exc)
            {
                Logger.LogString(exc.Message);
                throw new ApplicationException(NO_ADDIN, exc);
            }

            if (comAddIn is null)
            {
                throw new ApplicationException(NO_ADDIN);
            }

            // Logs whether the add-in is connected; a disconnected add-in is not rejected here.
            Logger.LogString("Add-In connected: " + comAddIn.Connect);
        }

        /// <summary>Create report generator config object.</summary>
        /// <param name="visioDoc">Visio document with stencil.</param>
        /// <param name="reportsConfig">Generation settings.</param>
        /// <returns> Addin config. </returns>
        private static AddinConfig CreateAddinConfig(VisioDocument visioDoc, VisioReportsConfig reportsConfig)
        {
            AddinConfig addinConfig = new AddinConfig();

            addinConfig.StepInfo = new UserNotificator.StepInfo
            {
                StepCount = Shared.Instance.UserNotificator.StepCount,
                CurrentStep = Shared.Instance.UserNotificator.CurrentStep
            };

            // InitializeRemoting must be called before any generation.
            if (m_RemotingConfig is null)
                throw new Exception("You should initialize remoting in main form");

            addinConfig.RemotingConfig = m_RemotingConfig;
            // This writes to the shared m_RemotingConfig instance, so every later config carries
            // the latest message code.
            addinConfig.RemotingConfig.NotificationMainMessageCode = m_Notificator.GetMainMessageCode();
            
            return addinConfig;
        }

        /// <summary>Configurate report generator configuration.</summary>
        /// <param name="generationConfig">Instance of GenerationConfig class.</param>
        /// <param name="reportsConfig">Main report config.</param>
        /// <param name="visioDoc">Report document.</param>
        private static void ConfigGeneration(GenerationConfig generationConfig, VisioReportsConfig reportsConfig,
            VisioDocument visioDoc)
        {
            generationConfig.Source = GenerationSource.VisioDocument;
            generationConfig.ReportsConfig = reportsConfig;
            generationConfig.VisioDocument = visioDoc;
        }

        /// <summary>Configurates the objects that stores valuable information about remoting configuration.</summary>
        /// <param name="remotingConfig">Remoting Config.</param>
        public static void InitializeRemoting(RemotingConfig remotingConfig)
        {
            m_RemotingConfig = remotingConfig;
        }
    }
}
