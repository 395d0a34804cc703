/*
 * Picks the IPC port name this viewer's remoting server uses, and exposes the server for that port
 * and a config carrying the port and the notificator service name. The static constructor fixes
 * the name once, on first use of the class. When Config.Hidden is set, a GUID suffix gives each
 * hidden process its own port.
 */
using System;
using ReportWriters;
using VisioReport;

namespace ReportViewer
{
    /// <summary>
    /// Encapsulates Remoting Server Side logic
    /// </summary>
    static class LocalRemoting
    {
        #region constants
        private const string MAIN_PORT_NAME = "ReportViewerPortName";
        #endregion

        #region static

        private static string m_LrPortName;
        public static string LrPortName
        {
            get
            {
                return m_LrPortName;
            }
        }

	    public static IpcRemoting RemotingServer
	    {
		    get 
		    { 
                return IpcRemoting.ServerInstance(LrPortName);
		    }
	    }

        public static RemotingConfig addinRemotingConfig
        { 
            get
            {
                // A new RemotingConfig is built on every read, so changes to one returned object
                // do not affect later reads.
                RemotingConfig vRemotingConfig = new RemotingConfig();
                vRemotingConfig.NotificatorService = VIEWER_NOTIFICATOR_SERVICE;
                vRemotingConfig.PortName = LrPortName;
                return vRemotingConfig;
            }
        }
        
        static LocalRemoting()
        {
            m_LrPortName = MAIN_PORT_NAME;
            // The result looks like ReportViewerPortName_ followed by the 36-character GUID
            // string.
            if (GUIUtils.GUIVIAPI.Config.Hidden)
                m_LrPortName = MAIN_PORT_NAME + "_" + Guid.NewGuid().ToString();
        }

        public const string VIEWER_MEDIATOR_SERVICE = "ViewerMediatorService";
        public const string VIEWER_NOTIFICATOR_SERVICE = "ViewerNotificatorService";

        #endregion

    }

}
