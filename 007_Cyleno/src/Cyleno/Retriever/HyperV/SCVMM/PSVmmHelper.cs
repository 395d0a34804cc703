/*
 * Connects to a VMM server through PowerShell and checks that the locally installed console
 * matches it. Reading VMMServer runs Get-VMMServer once through the inherited Invoker and caches
 * the result. Creating that Invoker first reads Is2008, which calls the initializeVersion override
 * here, so the local console version is read from the registry before any command runs.
 * CheckCompatibility then compares the server's ProductVersion with that local version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;

namespace Cyleno.Retriever.HyperV.SCVMM
{
    /// <summary>
    /// Class provides functions for handling SCVMM interaction
    /// </summary>
    internal class PSVmmHelper : PSHelper
    {
        /// <summary>
        /// VMMServer object (storing basic server details
        /// </summary>
        private PSObject m_VMMServer;

        /// <summary>
        /// Fallback local version, kept when the registry holds no ProductVersion;
        /// initializeVersion overwrites it with the installed console's version.
        /// </summary>
        string _localVersion = "2.0";

        /// <summary>
        /// Constructor which accepts hostname into the class
        /// </summary>
        public PSVmmHelper(string servername, int port, ConnectionTester.Credentials creds)
            : base(servername, port, creds) { }

        /// <summary>
        /// Check version compatibility with parent assembly and throw and exception if not compatible
        /// </summary>
        public void CheckCompatibility()
        {
            // Only the first character of each version is compared: server "3.1.6011.0" against
            // local "3.2.7510.0" gives "3" and "3", a match. ServerVersion is evaluated before
            // _localVersion is read, and getting the server object has already run
            // initializeVersion.
            if (!ServerVersion.Substring(0, 1).Equals(_localVersion.Substring(0, 1)))
            {
                // Tester turns this exception type into its incompatible-version message.
                throw new ConnectionTester.IncompatableVersionException("VERSIONS");
            }
        }

        /// <summary>
        /// Return server version from the VMMServer object
        /// </summary>
        public string ServerVersion
        {
            get
            {
                // Reads the ProductVersion property of the cached server object; the first read
                // triggers the Get-VMMServer call.
                object serverVersion = VMMServer.Properties["ProductVersion"].Value;
                return serverVersion.ToString();
            }
        }
        
        /// <summary>
        /// Reads the console's ProductVersion from HKLM in the native registry view and takes the
        /// number before the first dot as the major version. Any other failure is rethrown as a
        /// plain Exception carrying only the message. The initialized flag is set only on success,
        /// so a failed read is tried again on the next Is2008 access.
        /// </summary>
        protected override void initializeVersion()
        {
            const string subKey = "Software\\Microsoft\\Microsoft System Center Virtual Machine Manager Administrator Console\\Setup";
            int versionMajor = 2;
            object objVer = null;
            try
            {
                Microsoft.Win32.RegistryKey rkBase = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine,
                Environment.Is64BitOperatingSystem ? Microsoft.Win32.RegistryView.Registry64 : Microsoft.Win32.RegistryView.Registry32);

                Microsoft.Win32.RegistryKey rk = rkBase.OpenSubKey(subKey);

                // rk is null when the console key is absent, so this call throws the
                // NullReferenceException that becomes the install-the-console message below.
                objVer = rk.GetValue("ProductVersion");

                if (objVer != null)
                {
                    _localVersion = objVer.ToString();
                    // "3.2.7510.0" gives major 3, so _is2008 is false; a missing value keeps 2 and
                    // _is2008 true.
                    versionMajor = int.Parse(_localVersion.Substring(0, _localVersion.IndexOf('.')));
                }
                _is2008 = (versionMajor == 2);
            }
            catch (NullReferenceException)
            {
                string msg = string.Format("Cannot add Microsoft SCVMM Server. Please install Microsoft SCVMM Console on the Cyleno ONE Server machine '{0}' and try again.",
                    Environment.MachineName);
                throw new Exception(msg);
            }
            catch (Exception ex)
            { 
                throw new Exception(string.Format("{0}",  ex.Message));
            }
            _isInitializedVersion = true;
        }
 #region Method Calls

        /// <summary>
        /// Method responsible for working out the VMMServer object requested
        /// </summary>
        private void getServer()
        {
            // Builds the Get-VMMServer parameters: ComputerName always, Credential only when a
            // username is set, and Port only when it is positive. GetObject throws unless exactly
            // one server object comes back, so m_VMMServer is either set or left null with an
            // exception.
            List<CommandParameter> args = new List<CommandParameter>();
            args.Add(new CommandParameter("ComputerName", ServerName));
            if (Creds != null && !String.IsNullOrEmpty(Creds.Username))
            {
                args.Add(createCredParameter("Credential"));
            }
            if (Port > 0)
            {
                args.Add(new CommandParameter("Port", Port));
            }
            m_VMMServer = Invoker.GetObject(Invoker.Invoke("Get-VMMServer", args.ToArray()));
        }
        #endregion

        #region Properties

        /// <summary>
        /// Property which holds a vmmserver object, getting it if required
        /// </summary>
        public PSObject VMMServer
        {
            get
            {
                if (m_VMMServer == null)
                {
                    getServer();
                }
                return m_VMMServer;
            }
        }
        #endregion
    }
}
