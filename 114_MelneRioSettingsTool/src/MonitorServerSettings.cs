using System.ComponentModel;
using System.ServiceProcess;

namespace MelneRio.SettingsTool
{
    /// <summary>
    /// The monitoring service, as ReporterServerSettings and CachingServiceSettings see theirs.
    /// </summary>
    internal class MonitorServerSettings
    {
        public const string ServiceName = "CylenoDCS";

        /// <summary>
        /// Only a "service does not exist" error counts as not installed; any other failure propagates.
        /// </summary>
        public static bool IsInstalled()
        {
            try
            {
                using var serviceController = new ServiceController(ServiceName);
                _ = serviceController.Status;
            }
            catch (InvalidOperationException e) when (e.InnerException is Win32Exception { NativeErrorCode: 1060 /*ERROR_SERVICE_DOES_NOT_EXIST*/ })
            {
                return false;
            }
            return true;
        }
    }
}
