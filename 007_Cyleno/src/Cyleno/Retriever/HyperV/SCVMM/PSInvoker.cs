using System;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;

namespace Cyleno.Retriever.HyperV.SCVMM
{
    /// <summary>
    /// A class which handles PowerShell X86 assembly invocation based on functions defined in the PSHelper class
    /// </summary>
    internal class PSInvoker : IDisposable
    {
        private Runspace _runspace;
        // RunspaceInvoke (Windows PowerShell only) is gone from the PowerShell SDK: a script runs as a pipeline
        // of the runspace, which is what RunspaceInvoke did.
        private bool _is2008;

        /// <summary>
        /// Opens the runspace immediately; construction fails if the VMM console cannot be loaded.
        /// </summary>
        public PSInvoker(bool is2008)
        {
            _is2008 = is2008;
            initializeConnection();
        }

        /// <summary>
        /// Check and update execution policy if required
        /// </summary>
        private void checkExecutionPolicy()
        {
            try
            {
                // Restricted policy would stop the VMM module script from loading; RemoteSigned is
                // set for this process only and leaves machine policy unchanged.
                if (InvokeScalar("Get-ExecutionPolicy").ToString().ToLower() == "restricted")
                {
                    Invoke("Set-ExecutionPolicy RemoteSigned -Scope Process -Force");
                }
            }
            catch (Exception e)
            {
                // An empty or multiple result from Get-ExecutionPolicy also ends up here, since
                // InvokeScalar throws on both.
                throw new ApplicationException("Failed to check or update execution policy", e);
            }
        }

        /// <summary>
        /// Load vmm shell settings and setup connection to powershell
        /// </summary>
        private void initializeConnection()
        {
            try
            {
                if (_runspace == null)
                {
                    // The 2008 console ships as a snap-in that must be in the runspace
                    // configuration before the runspace opens; later consoles ship a module
                    // imported after opening.
                    if (_is2008)
                    {
                        // InitialSessionState replaces RunspaceConfiguration (removed from the PowerShell SDK).
                        InitialSessionState config = InitialSessionState.CreateDefault();
                        PSSnapInException snapInException = null;
                        // A snap-in load error is returned through snapInException and is not
                        // checked here; the failure shows up later when a VMM cmdlet is missing.
                        // The PowerShell SDK loads no snap-ins (ImportPSSnapIn is obsolete as an error): the
                        // snap-in's name is imported as a module instead.
                        config.ImportPSModule(new[] { "Microsoft.SystemCenter.VirtualMachineManager" });
                        _runspace = RunspaceFactory.CreateRunspace(config);
                    }
                    else
                    {
                        _runspace = RunspaceFactory.CreateRunspace();
                    }
                }

                // The execution policy is checked after opening and before importing the module,
                // because the import is the step the policy can block.
                _runspace.Open();

                checkExecutionPolicy();

                if (!_is2008)
                {
                    Command cmd = new Command("Import-Module");
                    // When the console registry key is absent the path is null and Import-Module
                    // fails, which the catch below turns into the missing-console message.
                    cmd.Parameters.Add("Name", getModulePath());
                    Invoke(cmd);
                }
            }
            catch (Exception ex)
            {
                // Every failure here, including policy errors, is reported as a missing console;
                // the original exception is not attached.
                throw new ApplicationException("Failed to locate SCVMM Client Console on Cyleno ONE server machine");
            }

        }

        /// <summary>
        /// Get path to module file
        /// </summary>
        /// <returns></returns>
        private string getModulePath()
        {
            const string subKey = "Software\\Microsoft\\Microsoft System Center Virtual Machine Manager Administrator Console\\Setup";

            // The view follows the operating system, so a 32-bit process on 64-bit Windows still
            // reads the 64-bit console key.
            Microsoft.Win32.RegistryKey rkBase = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine,
                Environment.Is64BitOperatingSystem ? Microsoft.Win32.RegistryView.Registry64 : Microsoft.Win32.RegistryView.Registry32);

            Microsoft.Win32.RegistryKey rk = rkBase.OpenSubKey(subKey);

            if (rk == null)
            {
                return null;
            }

            // Throws when the key exists without InstallPath, and that error is likewise reported
            // as a missing console.
            return System.IO.Path.Combine(rk.GetValue("InstallPath").ToString(), @"bin\psModules\virtualmachinemanager\virtualmachinemanager.psd1");
        }

        #region IDisposable Members
        /// <summary>
        /// Errors during close are swallowed so that disposal, including from the finalizer, never
        /// throws.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (_runspace != null)
                {
                    _runspace.Close();
                    _runspace.Dispose();
                    _runspace = null;
                }
            }
            catch { } 
        }
        #endregion

        #region Wmi Invocation Methods
        /// <summary>
        /// Invokes the provided PowerShell script, returning the command result as an object collection
        /// </summary>
        /// <param name="script">PowerShell script</param>
        /// <returns>Collection of PSObjects representing the result</returns>
        public System.Collections.ObjectModel.Collection<PSObject> Invoke(string script)
        {
            using (Pipeline pipeline = _runspace.CreatePipeline(script))
            {
                return pipeline.Invoke();
            }
        }

        /// <summary>
        /// Invokes the named command using the provided parameters, returning the command result as an object collection
        /// </summary>
        /// <param name="commandName">Command name</param>
        /// <param name="Params">One or more CommandParameter objects to be passed into the command</param>
        /// <returns>Collection of PSObjects representing the result</returns>
        public System.Collections.ObjectModel.Collection<PSObject> Invoke(string commandName, params CommandParameter[] Params)
        {
            Command command = new Command(commandName);
            foreach (CommandParameter param in Params)
            {
                command.Parameters.Add(param);
            }
            return Invoke(command);
        }

        /// <summary>
        /// Invokes the named command using the provided parameter, returning the command result as an object collection
        /// </summary>
        /// <param name="commandName">Command name</param>
        /// <param name="parameterName">Name of parameter to be passed into the command</param>
        /// <param name="parameterValue">Value of parameter to be passed into the command</param>
        /// <returns>Collection of PSObjects representing the result</returns>
        public System.Collections.ObjectModel.Collection<PSObject> Invoke(string commandName, string parameterName, object parameterValue)
        {
            Command command = new Command(commandName);
            command.Parameters.Add(parameterName, parameterValue);
            return Invoke(command);
        }

        /// <summary>
        /// Invoked the provided command (created a pipeline and executes it)
        /// </summary>
        /// <param name="command">A command (intitialized with it's parameters)</param>
        /// <returns></returns>
        public System.Collections.ObjectModel.Collection<PSObject> Invoke(Command command)
        {
            try
            {
                using (Pipeline _pipeLine = _runspace.CreatePipeline())
                {
                    _pipeLine.Commands.Add(command);
                    return _pipeLine.Invoke();
                }
            }
            catch (Exception e)
            {
                // Rethrown unchanged; the catch adds no handling.
                throw;
            }
        }

        /// <summary>
        /// Invoke the specified query, expecting only a single object to be returned
        /// </summary>
        /// <param name="query">Powershell script</param>
        /// <returns>The returned object</returns>
        /// <exception cref="System.Exception">No result or multiple results retrieved using the provided query</exception>
        public PSObject RetrieveObject(string query)
        {
            // The text runs as a script, so it may hold pipelines, but it must yield exactly one
            // object.
            System.Collections.ObjectModel.Collection<PSObject> objects = Invoke(query);

            if (objects.Count == 0)
            {
                throw new Exception(string.Format("Unable to retrieve object. Query: [{0}]", query));
            }
            if (objects.Count > 1)
            {
                throw new Exception(string.Format("Too many object were retrieved. Query: [{0}]", query));
            }
            return objects[0];
        }

        /// <summary>
        /// Invoke and expect a single object as output
        /// </summary>
        /// <param name="query">powerShell query</param>
        /// <returns>object as a result of powerShell execution</returns>
        public object InvokeScalar(string query)
        {
            System.Collections.ObjectModel.Collection<PSObject> objects = Invoke(query);

            if (objects.Count == 0)
            {
                throw new Exception(string.Format("Unable to retrieve result. Query: [{0}]", query));
            }
            if (objects.Count > 1)
            {
                throw new Exception(string.Format("Too many results were retrieved. Query: [{0}]", query));
            }
            // A single null result is allowed and returned as null instead of throwing.
            if (objects[0] == null)
                return null;

            return objects[0].BaseObject;
        }

        /// <summary>
        /// Extracts the first returned object from the provided collection
        /// </summary>
        /// <param name="Coll">Object collection</param>
        /// <returns></returns>
        internal PSObject GetObject(System.Collections.ObjectModel.Collection<PSObject> Coll)
        {
            // Zero and several results both throw, so a lookup that matches more than one server
            // is an error and not a pick of the first.
            if (Coll.Count != 1)
            {
                throw new Exception("Object not found, or multiple objects returned");
            }
            else
            {
                return Coll[0];
            }
        }
        #endregion
    }
}
