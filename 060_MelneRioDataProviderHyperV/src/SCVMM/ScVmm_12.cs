/*
 * Connects to a Virtual Machine Manager server by importing the console's PowerShell module from
 * its registered install path. It also limits job queries by a count of hours and rejects servers
 * whose version does not match the installed console.
 */
using System;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Net;
using Microsoft.Win32;
using JetBrains.Annotations;

namespace MelneRio.DataProvider.HyperV.SCVMM
{
    /// <summary>
    /// Powershell interface to SCVMM
    /// </summary>
    internal class ScVmm_12 : PSVmmHelper
    {
        /// <summary>
        /// Passing null as the init function makes PSInvoker start its own out-of-process
        /// PowerShell host.
        /// </summary>
        public ScVmm_12([NotNull] string i_Servername, NetworkCredential i_Creds, Version i_MyVersion) : base(i_Servername, i_Creds, null, i_MyVersion)
        {
        }
        #region PSVmmHelper overrides

        protected override void doInit()
        {
            Log.Instance.Info("Creating SCVMM 2012 helper");
            var cmd = new Command("Import-Module");
            cmd.Parameters.Add("Name", getModulePath());

            Invoker.Invoke(cmd);
        }

        private string getModulePath()
        {
            var path = @"Software\Microsoft\Microsoft System Center Virtual Machine Manager Administrator Console\Setup";
            var regKey = Registry.LocalMachine.OpenSubKey(path);
            // A missing InstallPath value formats as empty text, which yields a relative path that
            // starts with "\bin".
            return $@"{regKey.GetValue("InstallPath")}\bin\psModules\virtualmachinemanager\virtualmachinemanager.psd1";
        }
        #endregion //PSVmmHelper overrides

        /// <summary>
        /// Asks Get-Job for the newest jobs, one per started hour in the window. For example, 10:15
        /// to 13:00 is 2.75 hours, which gives -Newest 3.
        /// </summary>
        protected override void adjustJobCommand(Command i_Command, DateTime i_StartTime, DateTime i_EndTime)
        {
            var last = (int)Math.Ceiling((i_EndTime - i_StartTime).TotalHours);
            i_Command.Parameters.Add("Newest", last);
        }

        /// <summary>
        /// Runs right after connecting. It rejects servers with a major version below 3, and
        /// servers whose minor version differs from the console's when the console version is
        /// known. If reading or parsing the server version fails, the connection is accepted.
        /// </summary>
        protected override void afterConnected()
        {
            bool isOk = true;
            Version ver = null;
            try
            {
               ver = new Version(VMMServer.Properties["ProductVersion"].Value.ToString());
               if (ver.Major < 3)
                  isOk = false; // back compatable
               // For example, a console at 4.0 and a server at 4.1 differ in the minor version, so
               // the connection is rejected.
               if (m_MyVersion != null && m_MyVersion.Minor != ver.Minor)
                  isOk = false;
            }
            catch
            {

            }
            if (!isOk)
               throw new Exception($"The version of the specified SCVMM server {(ver != null ? ver.ToString() : "Unknown")} is incompatible with installed version of SCVMM Admin Console {(m_MyVersion != null ? m_MyVersion.ToString() : "Unknown")}.");
        }
    }
}
