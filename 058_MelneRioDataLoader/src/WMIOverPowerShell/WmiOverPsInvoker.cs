/*
 * Runs WQL queries inside a Hyper-V virtual machine and serves them through IWmiDataProvider. The
 * base class opens a PowerShell session on the server. The constructor then stores the VM
 * credential in a session variable and checks that the VM is reachable by running hostname in it.
 * Each query passes through invokeVmWmi, which prepends the Get-WmiCustom definition and wraps
 * each result. It then goes to invokeOnVm, which wraps the script in Invoke-Command -VMId with
 * that credential variable. A RemoteException after construction calls RemoveInvoker on the
 * ConnectionHolder with the VM DNS name and namespace.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Management.Automation;
using System.Management.Automation.Language;
using System.Management.Automation.Runspaces;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security;
using MelneRio.DataLoader.PowerShell;
using MelneRio.DataLoader.Performance.WMI;
using MelneRio.DataLoader.WMI;
using MelneRio.DataProvider.Api;
using SelvoVio;

namespace MelneRio.DataLoader.WMIOverPowerShell
{
    public class WmiOverPsInvoker : PSHelper , IWmiDataProvider
    {
        /// <summary>
        /// Get-WmiCustom connects a ManagementScope for the namespace and runs the query with an
        /// enumeration timeout given in seconds; trap emits the error record of a failing
        /// enumeration. The call built in invokeVmWmi passes no -Credential, so the credential
        /// branch is skipped.
        /// </summary>
        static string m_GetWmiObjectTimeoutFunc = 
@"Function Get-WmiCustom([string]$Query,[string]$Namespace = ""root\cimv2"",[int]$Timeout=15, [pscredential]$Credential) 
            { 
                $ConnectionOptions = new-object System.Management.ConnectionOptions
                $EnumerationOptions = new-object System.Management.EnumerationOptions

                if($Credential){
                    $ConnectionOptions.Username = $Credential.UserName;
                    $ConnectionOptions.SecurePassword = $Credential.Password;
                }


                $timeoutseconds = new-timespan -seconds $timeout 
                $EnumerationOptions.set_timeout($timeoutseconds)

                $assembledpath = ""$Namespace""
                #write-host $assembledpath -foregroundcolor yellow

                $Scope = new-object System.Management.ManagementScope $assembledpath, $ConnectionOptions 
                $Scope.Connect()

                $querystring = $Query
                #write-host $querystring

                $query = new-object System.Management.ObjectQuery $querystring 
                $searcher = new-object System.Management.ManagementObjectSearcher 
                $searcher.set_options($EnumerationOptions) 
                $searcher.Query = $querystring 
                $searcher.Scope = $Scope

                trap { $_ } $result = $searcher.get()

                return $result 
            }
            ";

        /// <summary>
        /// Gives objects that are not ManagementObject a string indexer that reads the value of the
        /// named PowerShell property.
        /// </summary>
        public class PsObjectWrapper
        {
            PSObject m_Obj;
            public PsObjectWrapper(PSObject i_PsObject)
            {
                m_Obj = i_PsObject;
            }

            public object this[string i_Prop]
            {
                get
                {
                    return m_Obj.Properties[i_Prop].Value;
                }
            }
        }

        // provide IWmiDataProvider
        IBaseLogger m_Log;

        public string VmGuid { get; private set; }
        public string VmDnsName { get; private set; }
        public string Namespace { get; private set; }

        string m_PsCredVar;


        /// <summary>
        /// Static, so each new instance gets a new variable name: the first uses cred0, the next
        /// cred1.
        /// </summary>
        static int m_ConnectionCounter = 0;

            TimeSpan m_ConnectTimeout = new TimeSpan(0, 1, 0);
        /// <summary>
        /// Used by the overload without a timeout, and sent to the VM as -Timeout 600.
        /// </summary>
        TimeSpan m_InvokeTimeout = new TimeSpan(0, 10, 0);
        ConnectionHolder m_ConnectionHolder;
        /// <summary>
        /// Set only as the constructor's last step, so a RemoteException from the hostname probe
        /// does not touch the holder. The constructor's catch disposes the session instead.
        /// </summary>
        volatile bool m_Constructed;

        public WmiOverPsInvoker(ConnectionHolder i_Parent, IBaseLogger i_Log, string i_ServerAddress, NetworkCredential i_ServerCreds, string i_VmDnsName, string i_VmGuid, NetworkCredential i_VmCreds, string i_Namespace)
        : base(i_ServerAddress, i_ServerCreds, (AuthenticationMechanism)MonitorServiceSettings.PsAuthMode, MonitorServiceSettings.PsDirectTimeoutSec.Count * 1000, null, new Version())
        {
            try
            {
                m_ConnectionHolder = i_Parent;
                m_Log = i_Log;
                VmGuid = i_VmGuid;
                VmDnsName = i_VmDnsName;
                Namespace = i_Namespace;

                // The Process scope limits the RemoteSigned policy to this session's process.
                if (Invoker.InvokeScalar("Get-ExecutionPolicy").ToString().ToLower() == "restricted")
                {
                    Invoker.Invoke("Set-ExecutionPolicy RemoteSigned -Scope Process -Force");
                }

                // Keeping the credential in a session variable lets the script text refer to
                // $credN instead of carrying the password.
                Command cmd = new Command("Set-Variable");
                m_PsCredVar = "cred" + (m_ConnectionCounter++);
                cmd.Parameters.Add("Name", m_PsCredVar);
                cmd.Parameters.Add("Value", PSHelper.ConvertCredential(i_VmCreds));
                Invoker.Invoke(cmd);

                // Set without any version query, so both are true for every instance.
                IsWin2012OrHigher = true;
                IsWin2012R2OrHigher = true;

                invokeOnVm("hostname");

                m_Constructed = true;
            }
            catch
            {
                if (m_Invoker != null)
                    m_Invoker.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Makes a single-quoted PowerShell literal out of a value.
        /// </summary>
        private static string quotePs(string i_Value)
        {
            // Null becomes ''; embedded single quotes are doubled, so a'b becomes 'a''b'.
            return "'" + CodeGeneration.EscapeSingleQuotedStringContent(i_Value ?? string.Empty) + "'";
        }

        private List<object> invokeVmWmi(string i_Wql)
        {
            return invokeVmWmi(i_Wql, m_InvokeTimeout);
        }

        private System.Collections.ObjectModel.Collection <PSObject> invokeOnVm(string i_ScriptBlock)
        {
            try
            {
                // VmGuid is quoted, but i_ScriptBlock is inserted as it is between the braces and
                // must be valid PowerShell.
                return Invoker.Invoke("Invoke-Command -VMId " + quotePs(VmGuid) + " -Credential $" + m_PsCredVar + " -ScriptBlock { " + i_ScriptBlock + " }");
            }
            catch (RemoteException)
            {
                if (m_Constructed)
                    m_ConnectionHolder.RemoveInvoker(VmDnsName, Namespace);

                throw;
            }
        }

        private List<object> invokeVmWmi(string i_Wql, TimeSpan i_Timeout)
        {
            // With namespace root\cimv2 and the default timeout, this yields Get-WmiCustom
            // -Namespace 'root\cimv2' -Query '...' -Timeout 600. Fractional seconds are truncated.
            string s = "Get-WmiCustom -Namespace " + quotePs(Namespace) + " -Query " + quotePs(i_Wql) + " -Timeout " + (int)i_Timeout.TotalSeconds;
            // The function text ends with a newline, so the call starts a new statement after the
            // definition, inside the same script block.
            var coll = invokeOnVm(m_GetWmiObjectTimeoutFunc + s);
            List<object> ret = new List<object>(coll.Count);
            foreach (var o in coll)
            {
                // ManagementObject results are returned as they are; anything else is wrapped in
                // PsObjectWrapper.
                ManagementObject obj = o.BaseObject as ManagementObject;
                if (obj == null)
                {
                    ret.Add(new PsObjectWrapper(o));
                }
                else
                {
                    ret.Add(obj);
                }
            }
            return ret;
        }

        IEnumerable<object> IWmiDataProvider.Invoke(string i_Wql)
        {
            return invokeVmWmi(i_Wql);
        }

        IEnumerable<object> IWmiDataProvider.Invoke(string i_Wql, TimeSpan i_Timeout)
        {
            return invokeVmWmi(i_Wql, i_Timeout);
        }

        public bool IsWin2012OrHigher { get; private set; }
        public bool IsWin2012R2OrHigher { get; private set; }
    }
}
