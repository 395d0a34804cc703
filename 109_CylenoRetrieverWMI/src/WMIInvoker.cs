/*
 * Wraps a WMI connection to one namespace on one server and runs reads and queries against it. The
 * constructor builds the connection options, connects the shared `_scope` and turns COM and access
 * failures into `InvalidOperationException`. The class and instance getters, the WQL query methods
 * and the path lookup all reuse that one scope, so the constructor must finish before any of them
 * is used. A static helper probes whether a namespace exists by attempting that same connection.
 * Constants pair the older virtualization namespace and class names with their v2 counterparts,
 * and two delegates carry message and progress callbacks.
 */
namespace Cyleno.Retriever.WMI;

using System;
using System.Management;

using System.Security.Principal;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using Utilities;

public class WMIInvoker
{
    private string _serverName;

    /// <summary>
    /// Connected once in the constructor and shared by every query, class lookup and instance
    /// lookup below.
    /// </summary>
    private ManagementScope _scope;
    private string _fullPathPrefix;

    public WMIInvoker(string serverName, string nameSpaceFullName, AuthenticationLevel authenticationLevel, 
        string username, string password)
    {
        try
        {
            this._serverName = serverName;
            ConnectionOptions conOptions = new ConnectionOptions();

            conOptions.Impersonation = ImpersonationLevel.Impersonate;
            conOptions.Authentication = authenticationLevel;
            conOptions.EnablePrivileges = true;

            // Credentials are applied only when a username is given and `WMIHelper.IsLocalhost`
            // reports false, since WMI refuses explicit user credentials on local connections.
            if (!string.IsNullOrEmpty(username) && !WMIHelper.IsLocalhost(serverName))
            {
                conOptions.Username = username;
                conOptions.Password = password;
            }

            string fullPath = string.Format(@"\\{0}\{1}", this._serverName, nameSpaceFullName);
            this._scope = new ManagementScope(fullPath, conOptions);

            this._scope.Connect();
            // For server "HOST1" and namespace root\virtualization\v2, the prefix is
            // "\\HOST1\root\virtualization\v2:".
            this._fullPathPrefix = fullPath + ":";
        }
        catch (COMException ex)
        {
            throw new InvalidOperationException("Specified server is not available. Please verify server name and try again.", ex);
        }
        catch (UnauthorizedAccessException ex)
        {
            throw new InvalidOperationException("Access is denied. Please verify user credentials and try again.", ex);
        }
    }

    public string ServerName { get { return this._serverName; } }
    public string Namespace { get { return this._scope.Path.NamespacePath; } }
    public string FullPathPrefix { get { return this._fullPathPrefix; } }
    /// <summary>
    /// The check is case-insensitive and matches "v2" anywhere in the namespace path, so
    /// root\virtualization\v2 gives true and root\virtualization gives false.
    /// </summary>
    public bool IsV2 { get { return this._scope.Path.NamespacePath.ToLower().Contains(@"v2"); } }

    public ManagementObjectCollection GetInstances(string wmiClassName)
    {
        ManagementPath path = new ManagementPath();
        path.RelativePath = wmiClassName;
        // The options pass no context, an unlimited timeout and a request for amended (localized)
        // qualifiers.
        ManagementClass managementClass = new ManagementClass(this._scope, path, new ObjectGetOptions(null, TimeSpan.MaxValue, true));
        EnumerationOptions oppk = new EnumerationOptions();
        // Whether instances of derived classes are included comes from
        // `ReporterRegistrySettings.UseEnumerateDeepForHV`, unlike the overload below, where the
        // caller decides.
        oppk.EnumerateDeep = ReporterRegistrySettings.UseEnumerateDeepForHV;
        ManagementObjectCollection res = managementClass.GetInstances(oppk);
        return res;
    }

    public ManagementObjectCollection GetInstances(string wmiClassName, bool enumerateDeep)
    {
        ManagementPath path = new ManagementPath();
        path.RelativePath = wmiClassName;
        ManagementClass managementClass = new ManagementClass(this._scope, path, new ObjectGetOptions(null, TimeSpan.MaxValue, true));
        EnumerationOptions oppk = new EnumerationOptions();
        oppk.EnumerateDeep = enumerateDeep;
        ManagementObjectCollection res = managementClass.GetInstances(oppk);
        return res;
    }
    
    public ManagementClass GetClass(string wmiClassName)
    {
        ManagementPath path = new ManagementPath();
        path.RelativePath = wmiClassName;
        return new ManagementClass(this._scope, path, new ObjectGetOptions(null, TimeSpan.MaxValue, true));
    }

    public ManagementObject CreateInstance(string wmiClassName)
    {
        // Produces a new local instance from the class definition; nothing is written to WMI here.
        return GetClass(wmiClassName).CreateInstance();        
    }

    public ManagementObjectCollection Invoke(string queryFormat, params object[] args)
    {
        return this.Invoke(string.Format(queryFormat, args));
    }

    public ManagementObjectCollection Invoke(string query)
    {
        ObjectQuery objQuery = new ObjectQuery(query);

        using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(this._scope, objQuery))
        {
            // The collection goes back to the caller, who owns it and should dispose it, as
            // `InvokeFirst` does.
            return searcher.Get();
        }
    }

    public ManagementObject InvokeFirst(string query, params object[] args)
    {        
        // Arguments are formatted into the query text before it runs, so braces meant literally in
        // the WQL must be doubled.
        string format = string.Format(query, args);
        using (ManagementObjectCollection collection = this.Invoke(format))
        {
            ManagementObject moResult = FindFirst(collection);

            // An empty result throws with the query text and host name instead of returning null.
            if (moResult == null) //EMPTY
            {
                throw new Exception(string.Format("There no query results. Query: '{0}'. Host: '{1}'", format, this._serverName));
            }

            return moResult;
        }
    }

    public ManagementObject GetInstance(string path)
    {
        ManagementPath managementPath = new ManagementPath(path);
        ManagementObject managementObject = new ManagementObject(this._scope, managementPath, new ObjectGetOptions(null, TimeSpan.MaxValue, true));

        try
        {
            // Reading `ClassPath` makes the object bind to WMI, so a path that does not exist
            // fails here instead of later at the caller.
            var tmp = managementObject.ClassPath;
        }
        catch (ManagementException ex)
        {
            // Only a not-found status is turned into null; every other WMI error is rethrown.
            if (ex.ErrorCode == ManagementStatus.NotFound)
                return null;
            else
                throw;
        }

        return managementObject;
    }

    public static ManagementObject FindFirst(ManagementObjectCollection moc)
    {
        // Returns on the first element, so only one item is enumerated, and null means the
        // collection was empty.
        foreach (ManagementObject moValue in moc)
        {
            return moValue;
        }

        return null;
    }

    public static bool IsNamespaceExist(string ServerName, Credentials Creds, string nameSpaceFullName)
    {
        try
        {
            // A successful constructor means the connection to the namespace succeeded; the
            // invoker itself is not kept.
            WMIInvoker testInvoker = new WMIInvoker(ServerName, nameSpaceFullName, System.Management.AuthenticationLevel.PacketPrivacy, Creds.User, Creds.Password);
            return true;
        }
        catch (InvalidOperationException ex)
        {
            // Unavailable-server and access-denied failures are passed on to the caller; any other
            // `InvalidOperationException` falls through to false.
            if (ex.InnerException is UnauthorizedAccessException || ex.InnerException is COMException)
            {
                throw ex;
            }
        }
        catch { }

        return false;
    }
}

/// <summary>
/// Each pair gives the older name and its v2 equivalent, so callers can choose by
/// `WMIInvoker.IsV2`.
/// </summary>
public static class HV_WMI_NamespaceDiffs
{
    public const string RootMSCluster = @"root\mscluster";
    public const string RootVirtualization = @"root\virtualization";
    public const string RootVirtualizationV2 = @"root\virtualization\v2";
    public const string VirtualSwitch = @"Msvm_VirtualSwitch";
    public const string VirtualEthernetSwitch = @"Msvm_VirtualEthernetSwitch";
    public const string SwitchPort = @"Msvm_SwitchPort";
    public const string EthernetSwitchPort = @"Msvm_EthernetSwitchPort";
    public const string SwitchLANEndpoint = @"Msvm_SwitchLANEndpoint";
    public const string LANEndpoint = @"Msvm_LANEndpoint";
    public const string NumLearnableAddresses = @"NumLearnableAddresses";
    public const string MaxNumMACAddress = @"MaxNumMACAddress";
    public const string MaxMemoryBlocksPerNumaNode = @"MaxMemoryBlocksPerNumaNode";
    public const string MaxProcessorsPerNumaNode = @"MaxProcessorsPerNumaNode";
    public const string MaxNumaNodesPerSocket = @"MaxNumaNodesPerSocket";
}

public delegate void MessageEventHadler(string message);
/// <summary>
/// The handler can set `cancel` to ask the caller to stop the session.
/// </summary>
public delegate void SessionProgressEventHandler(string message, int percentCompleted, out bool cancel);
