using System;
using System.IO;
using System.Runtime.InteropServices;
using Extensibility;
using ReportWriters;
using VisioReport;
using Visio = Microsoft.Office.Interop.Visio;

namespace CylenoReporterAddin
{
    /// <summary>
    /// The Visio add-in that draws the reports (VisioStarter.AddInProgId). The viewer starts Visio and runs its
    /// QueueMarkerEvent add-on with "solution=reporter xml_config=&lt;AddinConfig&gt;"; on that marker event the
    /// add-in connects to the viewer's notificator service over IPC remoting, asks it for the generation
    /// config (the document to draw), draws and saves the document in this Visio, and reports its steps and
    /// its completion back through the notificator.
    /// </summary>
    [ComVisible(true)]
    [ProgId(VisioStarter.AddInProgId)]
    public class Connect : IDTExtensibility2
    {
        private Visio.Application _application;

        public void OnConnection(object Application, ext_ConnectMode ConnectMode, object AddInInst, ref Array custom)
        {
            _application = (Visio.Application)Application;
            _application.MarkerEvent += OnMarkerEvent;
            VisioCommon.AddinFolder = Path.GetDirectoryName(typeof(Connect).Assembly.Location);
        }

        public void OnDisconnection(ext_DisconnectMode RemoveMode, ref Array custom)
        {
            _application.MarkerEvent -= OnMarkerEvent;
        }

        public void OnAddInsUpdate(ref Array custom)
        {
        }

        public void OnStartupComplete(ref Array custom)
        {
        }

        public void OnBeginShutdown(ref Array custom)
        {
        }

        private void OnMarkerEvent(Visio.Application app, int sequenceNum, string contextString)
        {
            var solution = AddinCmdParams.SOLUTION + "=" + AddinCmdValues.SOLUTION_REPORTER;
            var config = AddinCmdParams.XML_CONFIG + "=";
            var configAt = contextString?.IndexOf(config, StringComparison.Ordinal) ?? -1;
            if (contextString == null || !contextString.StartsWith(solution, StringComparison.Ordinal) || configAt < 0)
            {
                return;
            }
            var addinConfig = XmlStringSerializable<AddinConfig>.Deserealize(contextString.Substring(configAt + config.Length));
            var remoting = addinConfig.RemotingConfig;
            var notificator = IpcRemoting.GetObject<Notificator>(remoting.PortName, remoting.NotificatorService);
            notificator.InitMainMessageByCode(remoting.NotificationMainMessageCode);
            var userNotificator = new UserNotificator(notificator);
            if (addinConfig.StepInfo != null)
            {
                userNotificator.StepCount = addinConfig.StepInfo.StepCount;
                userNotificator.CurrentStep = addinConfig.StepInfo.CurrentStep;
            }
            try
            {
                var generationConfig = XmlStringSerializable<GenerationConfig>.Deserealize(userNotificator.RetrieveCustomString());
                Shared.Initialize(generationConfig.ReportsConfig, userNotificator);
                Stencils.OpenStencils(app);
                generationConfig.VisioDocument.Generate(app);
                userNotificator.CompleteOperation();
            }
            catch (Exception e)
            {
                Log.Exception(e);
                userNotificator.StopWorking(Result.Error, e.Message);
            }
        }
    }
}
