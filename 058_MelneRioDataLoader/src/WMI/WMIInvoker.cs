/*
 * Opens a WMI connection to one server and namespace and wraps querying of it. The constructor
 * builds a ManagementScope. If WMI refuses explicit credentials for a local connection, it falls
 * back to the process identity. For the cimv2 namespace it also reads the OS version and product
 * type once, into nullable flags that the Is* properties expose. The query methods differ only in
 * enumeration options: rewindability (from the constructor or forced off), block size and timeout.
 * Returned ManagementObjectCollections belong to the caller, while the explicit IWmiDataProvider
 * methods copy the results and dispose the collection themselves.
 */
using System;
using System.Collections.Generic;
using System.Management;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Wmi;
using MelneRio.Net;
using static MelneRio.Net.Util;

namespace MelneRio.DataLoader.WMI
{
   public class WMIInvoker : IWmiDataProvider
   {
      /// <summary>
      /// Applies to Invoke(string) and, through it, to InvokeFirst and the IWmiDataProvider
      /// methods; the NoRewindable methods ignore it.
      /// </summary>
      private readonly bool _rewindable;
      /// <summary>
      /// Number of objects WMI returns per block in each enumeration that sets EnumerationOptions.
      /// </summary>
      private readonly int _wmiEnumBlockSize;

      /// <summary>
      /// Null means the constructor did not connect to cimv2, which makes the matching property
      /// throw.
      /// </summary>
      private bool? _isWin2012R2OrHigher;
      private bool? _isWin2012OrHigher;
      private bool? _isWin2016OrHigher;
      private bool? _isWorkstation;

      public bool IsWin2016OrHigher
      {
         get
         {
            // Only the cimv2 branch of the constructor sets this; any other namespace leaves it
            // null for the object's lifetime.
            if (!_isWin2016OrHigher.HasValue)
               throw new Exception("This property is available for cimv2 namespace only");

            return _isWin2016OrHigher.Value;
         }
      }

      public bool IsWin2012OrHigher
      {
         get
         {
            if (!_isWin2012OrHigher.HasValue)
               throw new Exception("This property is available for cimv2 namespace only");

            return _isWin2012OrHigher.Value;
         }
      }

      public bool IsWin2012R2OrHigher
      {
         get
         {
            if (!_isWin2012R2OrHigher.HasValue)
               throw new Exception("This property is available for cimv2 namespace only");

            return _isWin2012R2OrHigher.Value;
         }
      }

      public bool IsWorkstation
      {
         get
         {
            if (!_isWorkstation.HasValue)
               throw new Exception("This property is available for cimv2 namespace only");

            return _isWorkstation.Value;
         }
      }

      /// <summary>
      /// Scope path plus a colon: server "srv1" with namespace root\cimv2 gives
      /// "\\srv1\root\cimv2:". WmiCache prefixes relative object paths with it to form lookup keys,
      /// and uses it in its query registration keys.
      /// </summary>
      public string FullPathPrefix { get; }
      public string ServerName { get; }
      public ManagementScope Scope { get; }

      /// <summary>
      /// Logs and rethrows if the scope cannot connect or, for cimv2, if Win32_OperatingSystem
      /// returns nothing. i_Rewindable and i_EnumBlockSize are only stored here and applied later
      /// by the query methods.
      /// </summary>
      public WMIInvoker(IBaseLogger i_Log, string serverName, string nameSpaceFullName, string username, string password, bool i_Rewindable, int i_EnumBlockSize, bool forceCredentialsValidation)
      {
         // Credentials go to WMI only when Util.IsCurrentFullyQualifiedUser rejects the name or
         // validation is forced; otherwise the connection runs as the current identity and the log
         // shows "<current_user>".
         bool hasCreds = !Util.IsCurrentFullyQualifiedUser(username) || forceCredentialsValidation;

         try
         {
            i_Log.Info($"Creating WMI invoker for {serverName}\\{nameSpaceFullName} (user: '{(hasCreds ? username : "<current_user>")}')");

            ServerName = serverName;
            _rewindable = i_Rewindable;
            _wmiEnumBlockSize = i_EnumBlockSize;

            // Impersonate with PacketPrivacy has the server act as the caller with encrypted
            // traffic; "MS_409" requests the en-US locale.
            ConnectionOptions connectionOptions = new ConnectionOptions()
            {
               Impersonation = ImpersonationLevel.Impersonate,
               Authentication = AuthenticationLevel.PacketPrivacy,
               EnablePrivileges = true,
               Locale = "MS_409"
            };

            if (hasCreds)
            {
               connectionOptions.Username = username;
               connectionOptions.Password = password;
            }

            string path = @"\\" + ServerName + @"\" + nameSpaceFullName;

            var scope = new ManagementScope(path, connectionOptions);
            
            try
            {
               scope.Connect();
            }
            catch (ManagementException ex)
            {
               // Any other failure reaches the outer catch, which logs it and rethrows.
               if (ex.ErrorCode != ManagementStatus.LocalCredentials) //here its only credentials refused for a local connection
                  throw;

               // A forced validation checks the account with a network logon before the retry
               // below drops the credentials; the returned handle is only disposed.
               if (forceCredentialsValidation)
               {
                  //force account validation, if its locked, deactivated or
                  //whatever make sure we report the correct error
                  ParseUserName(username, out string validationUser, out string validationDomain);
                  using (LogonUser(validationUser, validationDomain, password, Logon32LogonType.LOGON32_LOGON_NETWORK, Logon32LogonProvider.LOGON32_PROVIDER_DEFAULT))//whatever it is, network logon is more than enough - no one allows batch logon outside of service scope
                  {
                     //if no exception occured, just let go on
                  }
               }

               //try again with local priveliges
               connectionOptions.Username = null;
               // With both cleared, the second scope connects as the current identity; if this
               // Connect fails too, that exception leaves the constructor.
               connectionOptions.Password = null;

               scope = new ManagementScope(path, connectionOptions);

               scope.Connect();
            }

            Scope = scope;
            // Taken from the connected scope, so IsV2 and WmiCache keys use this path rather than
            // the nameSpaceFullName argument.
            Namespace = Scope.Path.NamespacePath;
            FullPathPrefix = path + ":";

            //cimv2 namespace specific logic
            if (nameSpaceFullName == WmiNamespace.CIMV2)
            {
               // InvokeFirst goes through Invoke, which needs Scope, _rewindable and
               // _wmiEnumBlockSize; that is why they are assigned above this block.
               ManagementObject modd = InvokeFirst("SELECT Version, ProductType FROM Win32_OperatingSystem");
               // Example: "6.3.9600" gives Major 6 and Minor 3, so the 2012R2 and 2012 flags are
               // true and the 2016 flag is false; "10.0.17763" sets all three; "6.1.7601" sets
               // none.
               Version ver = new Version(modd["Version"].ToString());
               // < 2012R2: [6.0 .. 6.2]; >= 2012R2 -> [6.3 .. +inf]
               _isWin2012R2OrHigher = ver.Major == 6 && ver.Minor >= 3 || ver.Major > 6;
               // < 2012: [6.0 .. 6.1]; >= 2012 -> [6.2 .. +inf]
               _isWin2012OrHigher = ver.Major == 6 && ver.Minor >= 2 || ver.Major > 6;
               _isWin2016OrHigher = ver.Major >= 10;
               _isWorkstation = (uint)modd["ProductType"] == 1; // 1=> Work Station, 2=>Domain Controller, 3=> Server
            }

            i_Log.Info($"WMI invoker for {serverName}\\{nameSpaceFullName} (user '{(hasCreds ? username : "<current_user>")}') created");
         }
         catch (Exception ex)
         {
            i_Log.Error(ex, $"Failed to create WMI invoker for {serverName}\\{nameSpaceFullName} (user '{(hasCreds ? username : "<current_user>")}')");
            throw;
         }
      }

      /// <summary>
      /// Gets all instances of a particular WMI class
      /// </summary>
      /// <param name="wmiClassName">The class to search for</param>
      /// <returns>A collection of objects of the specified class</returns>
      public ManagementObjectCollection GetInstances(string wmiClassName)
      {
         var mp = new ManagementPath();
         mp.RelativePath = wmiClassName;

         // The ManagementClass is disposed on return, but the collection it produced goes to the
         // caller to enumerate and dispose; default enumeration options apply.
         using (var mc = new ManagementClass(Scope, mp, new ObjectGetOptions(null, TimeSpan.MaxValue, true)))
         {
            return mc.GetInstances();
         }
      }

      /// <summary>
      /// Forward-only enumeration in blocks of _wmiEnumBlockSize. ReturnImmediately lets the call
      /// return before all results arrive, and the collection can be walked only once.
      /// </summary>
      public ManagementObjectCollection GetInstancesNoRewindable(string wmiClassName)
      {
         var mp = new ManagementPath();
         mp.RelativePath = wmiClassName;

         using (var mc = new ManagementClass(Scope, mp, new ObjectGetOptions(null, TimeSpan.MaxValue, true)))
         {
            var enumOptions = new EnumerationOptions
            {
               Rewindable = false,
               BlockSize = _wmiEnumBlockSize,
               ReturnImmediately = true
            };

            return mc.GetInstances(enumOptions);
         }
      }



      /// <summary>
      /// Unlike GetInstances, the ManagementClass is returned undisposed and the caller owns it.
      /// </summary>
      public ManagementClass GetClass(string wmiClassName)
      {
         var mp = new ManagementPath();
         mp.RelativePath = wmiClassName;

         return new ManagementClass(Scope, mp, new ObjectGetOptions(null, TimeSpan.MaxValue, true));
      }

      public ManagementObject CreateInstance(string wmiClassName)
      {
         // Creates the instance in memory only; nothing is written to the server here.
         return GetClass(wmiClassName).CreateInstance();
      }

      /// <summary>
      /// WMI invoke by query
      /// </summary>
      public ManagementObjectCollection Invoke(string queryFormat, params object[] args)
      {
         // string.Format fills in the arguments before the query reaches WMI, so literal braces in
         // WQL must be doubled.
         return Invoke(string.Format(queryFormat, args));
      }

      
      /// <summary>
      /// Ignores _rewindable; WmiCache uses this for registered custom queries.
      /// </summary>
      public ManagementObjectCollection InvokeNoRewindable(string query)
      {
         var enumOptions = new EnumerationOptions
         {
            Rewindable = false,
            BlockSize = _wmiEnumBlockSize,
            ReturnImmediately = true
         };

         var objectQuery = new ObjectQuery(query);

         using (var searcher = new ManagementObjectSearcher(Scope, objectQuery, enumOptions))
            return searcher.Get();
      }

      /// <summary>
      /// WMI invoke by query
      /// </summary>
      public ManagementObjectCollection Invoke(string query)
      {
         // When _rewindable is false, the returned collection can be enumerated only once.
         var enumOptions = new EnumerationOptions
         {
            Rewindable = _rewindable,
            BlockSize = _wmiEnumBlockSize,
            ReturnImmediately = true
         };

         var objectQuery = new ObjectQuery(query);
         
         using (var searcher = new ManagementObjectSearcher(Scope, objectQuery, enumOptions))
            return searcher.Get();
      }

      /// <summary>
      /// Default EnumerationOptions, so neither _rewindable nor _wmiEnumBlockSize applies.
      /// </summary>
      public ManagementObjectCollection InvokeWithoutOptions(string query)
      {      
         var objectQuery = new ObjectQuery(query);

         return new ManagementObjectSearcher(Scope, objectQuery).Get();
      }

      public ManagementObjectCollection Invoke(string query, TimeSpan i_Timeout)
      {
         var objectQuery = new ObjectQuery(query);

         using (var searcher = new ManagementObjectSearcher(Scope, objectQuery))
         {
            // Only the timeout changes; rewindability and block size keep their defaults.
            searcher.Options.Timeout = i_Timeout;
            return searcher.Get();
         }         
      }

      /// <summary>
      /// Copies every object into a LinkedList and disposes the collection, so the returned
      /// sequence can be enumerated repeatedly; the ManagementObjects themselves are not disposed.
      /// </summary>
      IEnumerable<object> IWmiDataProvider.Invoke(string i_Wql)
      {
         var retVal = new LinkedList<object>();

         using (var moc = Invoke(i_Wql))
            foreach (ManagementObject mo in moc)
               retVal.AddLast(mo);

         return retVal;
      }

      IEnumerable<object> IWmiDataProvider.Invoke(string i_Wql, TimeSpan i_Timeout)
      {
         var retVal = new LinkedList<object>();

         using (var moc = Invoke(i_Wql, i_Timeout))
            foreach (ManagementObject mo in moc)
               retVal.AddLast(mo);

         return retVal;
      }

      /// <summary>
      /// Invokes query and returns first result. Throws exception of there is no results.
      /// </summary>
      public ManagementObject InvokeFirst(string query, params object[] args)
      {
         // The collection is disposed once the first object is taken. An empty result throws, and
         // the message holds the unformatted query text.
         using (var moc = Invoke(string.Format(query, args)))
         {
            var retVal = FindFirst(moc);

            if (retVal == null)
               throw new Exception($"There no query results. Query: '{query}'. Host: '{ServerName}'");

            return retVal;
         }
      }

      /// <summary>
      /// Returns null instead of throwing when the query has no results.
      /// </summary>
      public ManagementObject InvokeFirstNoThrow(string query, params object[] args)
      {
         using (var moc = Invoke(string.Format(query, args)))
         {
            return FindFirst(moc);
         }
      }

      /// <summary>
      /// WMI Invoke object by path
      /// </summary>
      public ManagementObject GetInstance(string path)
      {
         ManagementPath mp = new ManagementPath(path);
         return new ManagementObject(Scope, mp, new ObjectGetOptions(null, TimeSpan.MaxValue, true));
      }

      /// <summary>
      /// Returns on the first element; an empty sequence gives default(T), which is null for
      /// reference types.
      /// </summary>
      public static T FindFirst<T>(IEnumerable<T> i_Collection)
      {
         foreach (T mo in i_Collection)
            return mo;

         return default(T);
      }

      public static ManagementObject FindFirst(ManagementObjectCollection moc)
      {
         foreach (ManagementObject mo in moc)
            return mo;

         return null;
      }

      public static ManagementObject FindFirst(IEnumerable<ManagementObject> moc)
      {
         foreach (ManagementObject mo in moc)
            return mo;

         return null;
      }

      public static bool IsNamespaceExist(IBaseLogger i_Log, string ServerName, System.Net.NetworkCredential Creds, string @namespace)
      {
         // Connects to Root with rewindable enumeration, block size 10 and no forced validation; a
         // failed connection throws rather than returning false.
         var ww = new WMIInvoker(i_Log, ServerName, "Root", Creds.UserName, Creds.Password, true,10, false);

         // __NAMESPACE instances under Root name only its direct children, so "cimv2" can match
         // while "root\cimv2" or a nested name cannot; case is ignored.
         foreach (ManagementObject wmiName in ww.GetInstances("__NAMESPACE"))
         {
            string name = (string)wmiName["Name"];

            if (@namespace.Equals(name, StringComparison.OrdinalIgnoreCase))
            {
               return true;
            }
         }

         return false;
      }

      /// <summary>
      /// True for a path such as root\virtualization\v2, judged from the connected scope's
      /// namespace path.
      /// </summary>
      public bool IsV2 => Namespace.EndsWith(@"\v2", StringComparison.OrdinalIgnoreCase);
      public string Namespace { get; }
   }
}
