/*
 * Asks IIS, through Utils.ExecIisAppCmd, about the reporting web site. It checks whether a site
 * with that name exists, and reads the host name and Web API port from the site's appSettings
 * section. Both methods parse the XML output of appcmd with XPath.
 */
using System;
using System.Xml;

namespace MelneRio.SettingsTool
{
    public class ReporterWebSettings
    {
        private const int ERROR_FILE_NOT_FOUND = 2;

        private const string SiteName = "CylenoReporter";
        private const string ServerHostSettingName = "ServerHost";
        private const string WebApiPortSettingName = "WebApiPort";

        /// <summary> Check if CylenoReporter web site is installed </summary>
        public static bool IsInstalled()
        {
            try
            {
                var (stdout, stderr, exitCode) = Utils.ExecIisAppCmd($"list sites /xml");

                // A non-zero exit code is logged together with both output streams and is reported
                // as not installed.
                if (exitCode != 0)
                {
                    Utilities.BaseLog.WriteError($"Failed to get IIS site list\nexit code: {exitCode}\nstdout: {stdout}\nstderr: {stderr}");
                    return false;
                }
                var sites = new XmlDocument();
                sites.LoadXml(stdout);

                // With /xml, appcmd lists each site as a SITE element whose name is in the
                // attribute SITE.NAME. The match here is exact and case-sensitive.
                return sites.DocumentElement.SelectSingleNode($".//SITE[@{"SITE.NAME"}='{SiteName}']") != null;
            }
            catch (Exception e) when (e is System.ComponentModel.Win32Exception { NativeErrorCode: ERROR_FILE_NOT_FOUND })
            {
                // appcmd.exe   ---   not installed — skip quietly
                return false;
            }
            catch (Exception e) // it is ok if site is not installed
            {
                // Any other failure, including output that is not valid XML, is logged and treated
                // as not installed.
                Utilities.BaseLog.WriteError(e);
                return false;
            }
        }

        public static (string hostname, int port) GetServerHostnamePort()
        {
            // Unlike IsInstalled, a non-zero exit code here is logged and then thrown as an
            // exception.
            var (stdout, stderr, exitCode) = Utils.ExecIisAppCmd($"list config {SiteName} /section:appSettings");

            if (exitCode != 0)
            {
                Utilities.BaseLog.WriteError($"Failed to get {SiteName} site configuration\nexit code: {exitCode}\nstdout: {stdout}\nstderr: {stderr}");
                throw new Exception($"Failed to get {SiteName} site configuration");
            }

            var XDoc = new XmlDocument();
            XDoc.LoadXml(stdout);
            // Reads the value attribute of the add elements keyed ServerHost and WebApiPort; for
            // example, value="8080" on the port entry gives port 8080. A missing key throws
            // NullReferenceException, and a non-numeric port makes int.Parse throw
            // FormatException.
            var hostname = XDoc.DocumentElement.SelectSingleNode($".//add[@key='{ServerHostSettingName}']").Attributes["value"].Value;
            var port = int.Parse(XDoc.DocumentElement.SelectSingleNode($".//add[@key='{WebApiPortSettingName}']").Attributes["value"].Value);
            return (hostname, port);
        }
    }
}
