using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using ReportWriters;
using ReportWriters.Properties;
using Utilities;
using Visio = Microsoft.Office.Interop.Visio;

namespace VisioReport
{
    /// <summary>Starter of Cyleno visio report.</summary>
    public static partial class VisioStarterVisible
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
        /// <summary>
        /// The same starter as VisioStarter, but with a visible Application class and a synchronous
        /// add-on call without a timeout.
        /// </summary>
        private const string OPENING_VISIO_DETAILS = "Opening Visio.";


        // Object provides infatmation about .Net remoting configuration.
        private static RemotingConfig m_RemotingConfig;

        // Object provides information for report generation.
        private static GenerationConfig m_GenerationConfig;

        // Object provides notifications for report generator status.
        private static Notificator m_Notificator;

        // Stores Notificator result status.
        private static Notificator.MessageType m_ResultMessageType;

        #region Visio Window Manipulation

        [DllImport("User32.dll")]
        private static extern bool CloseWindow(IntPtr hWnd);

        [DllImport("User32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, Int32 nCmdShow);

        [DllImport("User32.dll")]
        private static extern bool OpenIcon(IntPtr hWnd);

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
            if (m_Notificator.ID == id)
                m_ResultMessageType = msgType;
        }

        /// <summary>Open specified files in Visio.</summary>
        /// <param name="fileNames">Files to be opened in Visio.</param>
        public static void OpenDocuments(ICollection<string> fileNames)
        {
            string message = Resources.OpenReports;
            m_Notificator.FireRunning(message, message);
            Visio.ApplicationClass visApp = null;
            try
            {
                if (fileNames.Count == 0)
                {
                    Logger.LogString("fileNames.Count == 0");
                    return;
                }

                //Open Visio application.
                visApp = CreateVisio();
                // Hide sets Visible to false, so an opened document does not show Visio before
                // Show runs.
                Hide(visApp);

                Visio.Documents visDocuments = visApp.Documents;
                foreach (string fileName in fileNames)
                {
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

        /// <summary>Generates report documents.</summary>
        /// <param name="reportDocuments">Documents to be generated.</param>
        /// <param name="notificator">Notificator to inform user about generation state.</param>
        /// <param name="reportsConfig">Configuration object containing valuable information about generation.</param>        
        public static void GenerateDocuments(Notificator notificator, ReportDocuments reportDocuments, VisioReportsConfig reportsConfig)
        {
            m_Notificator = notificator;
            Notificator.ResultEvent += Notificator_ResultEvent;
            Notificator.CustomEvent += Notificator_CustomEvent;

            foreach (VisioDocument visioDoc in reportDocuments.Documents)
            {
                string messageText = Resources.InitializeGenerator + " (" + visioDoc.Name + " report)";
                notificator.FireRunning(messageText, messageText);
                string cmd = CreateCommand(CreateAddinConfig(visioDoc, reportsConfig).Serialize());

                //Open Visio application.
                Visio.ApplicationClass visApp = CreateVisio();
                Hide(visApp);

                try
                {
                    CheckReporterAddIn(visApp);
                    m_GenerationConfig = new GenerationConfig();
                    ConfigGeneration(m_GenerationConfig, reportsConfig, visioDoc);

                    Notificator.CustomStringEvent += Notificator_CustomStringEvent;

                    // Run addon that will create new document and generate.
                    Logger.LogString("Raising QueueMarkerEvent");
                    // Blocks until the add-on returns. There is no stall detection here, unlike
                    // VisioStarter.
                    visApp.Addons[QUEUE_MARKER_EVENT].Run(cmd);
                    Logger.LogString("Raised.");
                }
                catch (Exception exc)
                {
                    Logger.LogString(exc.ToString());
                    throw;
                }
                finally
                {
                    // Runs after the rethrow as well, so each document's Visio instance is
                    // released.
                    Clear(visApp);
                    Notificator.CustomStringEvent -= Notificator_CustomStringEvent;
                }
            }
        }

        private static void Hide(Visio.ApplicationClass visApp)
        {
            // Do not show visio window. Visio window will be shown by visio
            // at the end of its generation.
            visApp.Visible = false;
            IntPtr visWnd = new IntPtr((int)visApp.WindowHandle);
            CloseWindow(visWnd);
            // 0 is SW_HIDE.
            ShowWindow(visWnd, 0);
        }

        private static void Show(Visio.ApplicationClass visApp)
        {
            IntPtr visWnd = new IntPtr((int)visApp.WindowHandle);
            ShowVisio(visApp, visWnd);
        }

        private static string Notificator_CustomStringEvent()
        {
            return m_GenerationConfig.Serialize();
        }

        private static void Notificator_CustomEvent(object sender, EventArgs e)
        {
            if (e is UserNotificator.CompleteOperationArgs)
            {
                // This handler sets no completion flag; only the step progress is copied for the
                // next document.
                UserNotificator.CompleteOperationArgs args = (UserNotificator.CompleteOperationArgs)e;
                Shared.Instance.UserNotificator.StepCount = args.StepInfo.StepCount;
                Shared.Instance.UserNotificator.CurrentStep = args.StepInfo.CurrentStep;
            }
        }

        /// <summary>Shows visio window and makes sure that we did not leave it hidden.</summary>
        /// <param name="visApp">Visio application.</param>
        /// <param name="visWnd">Pointer to visio window.</param>
        private static void ShowVisio(Visio.ApplicationClass visApp, IntPtr visWnd)
        {
            Logger.LogString("Show Visio.");
            m_Notificator.FireRunning(OPENING_VISIO, OPENING_VISIO_DETAILS);
            visApp.Visible = true;

            Logger.LogString("Arrange documents.");
            m_Notificator.FireRunning(50);

            Logger.LogString("Open Icon.");
            OpenIcon(visWnd);
            visApp.Windows.Arrange(Visio.VisWindowArrange.visArrangeCascade);
        }

        /// <summary>Create instance of Visio application.</summary>        
        private static Visio.ApplicationClass CreateVisio()
        {
            Visio.ApplicationClass visApp;
            try
            {
                visApp = new Visio.ApplicationClass();
            }
            catch (Exception exc)
            {
                Logger.LogException(exc);
                throw new ApplicationException(CANT_OPEN_VISIO);
            }
            if (visApp is null)
            {
                throw new ApplicationException(CANT_OPEN_VISIO);
            }

            return visApp;
        }

        /// <summary>Check if add-in is installed.</summary>
        /// <param name="visApp">Visio application to check.</param>
        private static void CheckReporterAddIn(Visio.ApplicationClass visApp)
        {
            Logger.LogString("Checking Reporter Addin...");

            Microsoft.Office.Core.COMAddIns comAddIns = (Microsoft.Office.Core.COMAddIns)visApp.COMAddIns;
            object itemIndex = AddInProgId;
            COMAddIn comAddIn = null;

            try
            {
                Logger.LogString("Trying to get Reporter Add-In from Visio...");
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

            // InitializeRemoting must be called first; otherwise generation stops before Visio
            // starts.
            if (m_RemotingConfig is null)
                throw new Exception("You should initialize remoting in main form");

            addinConfig.RemotingConfig = m_RemotingConfig;
            // Mutates the shared remoting config object.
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
