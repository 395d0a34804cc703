/*
 * Keeps SCVMM clusters, Hyper-V hosts, Hyper-V virtual machines and the server's custom property
 * definitions as PowerShell objects in dictionaries. It uses them to create custom properties, set
 * their values on objects, and export definitions and per-object values through a DataCreator.
 * Init loads all four, and IsCustomPropertyExists, SetCustomProperty and RetrieveCustomProperties
 * call it on first use; adding a property sets the definitions dictionary back to null so the
 * Properties getter reloads it. Against a 2008 server, checkVersion throws at the start of Init,
 * both AddCustomProperty overloads and RetrieveCustomPropertyForObject. PSInvoker runs commands in
 * an out-of-process PowerShell runspace with the VMM module imported, clearing its one shared
 * PowerShell instance's command list before each call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management;

using DataSets;
using Cyleno.Retriever.WMI;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Collections.ObjectModel;
using MelneRio.KeyGenerator;
using System.Security.Principal;
using Utilities;

namespace Cyleno.Retriever.HyperV.SCVMM
{
    public class CustomPropertyManager : IDisposable
    {
        /// <summary>
        /// Source of every PowerShell query in this class; both constructors set it, and Dispose
        /// disposes it, including a helper passed in from outside.
        /// </summary>
        private PSVmmHelper _psHelper;

        /// <summary>
        /// Custom property definitions keyed by their Name value; null means not loaded yet or
        /// marked stale, and the Properties getter then reloads it.
        /// </summary>
        private Dictionary<string, PSObject> _properties;
        /// <summary>
        /// Hyper-V VMs keyed by their ID string; Init fills it and skips VMs on any other
        /// virtualization platform.
        /// </summary>
        private Dictionary<string, PSObject> _vms;
        /// <summary>
        /// Hyper-V hosts keyed by ID, filtered by platform the same way as the VMs.
        /// </summary>
        private Dictionary<string, PSObject> _hosts;
        /// <summary>
        /// Host clusters keyed by Name rather than ID and not filtered by platform, so
        /// SetCustomProperty must receive a cluster's name as its scvmmId.
        /// </summary>
        private Dictionary<string, PSObject> _clusters;

		/// <summary>
		/// Set only at the end of Init, so it becomes true even when a collection failed to load;
		/// only a throw from checkVersion leaves it false and makes the next caller run Init again.
		/// </summary>
		bool _isInit = false;

        /// <summary>
        /// Builds its own helper for the given server, port and credentials, which Dispose later
        /// releases.
        /// </summary>
        public CustomPropertyManager( string serverName, int port, Credentials credentials )
            : base()
        {
            _psHelper = new PSVmmHelper( serverName, port, credentials );
        }

        public bool Is2008
        {
            get
            {
                return _psHelper.Is2008;
            }
        }

        /// <summary>
        /// Loads definitions on first read or after AddCustomProperty nulls the field. A failed
        /// load still leaves a dictionary, empty or partial, so the getter does not retry until the
        /// field is nulled again.
        /// </summary>
        private Dictionary<string, PSObject> Properties
        {
            get
            {
                if ( _properties == null )
                    retrieveCustomProperties();

                return _properties;
            }
        }

       

		/// <summary>
		/// Shares a helper created elsewhere; the argument must be a PSVmmHelper or the cast throws
		/// InvalidCastException. Dispose on this manager still disposes that helper.
		/// </summary>
		public CustomPropertyManager( object helper )
		{       
			_psHelper = (PSVmmHelper)helper;
		}

		
        /// <summary>
        /// Replaces the dictionary with a fresh one before querying, so a failure is only logged
        /// and keeps whatever entries were added before it; a repeated Name makes Add throw and
        /// ends the loop there.
        /// </summary>
        private void retrieveCustomProperties()
        {
            try
            {
                BaseLog.WriteInfo( "Custom properties collection initialization" );

                _properties = new Dictionary<string, PSObject>();
                foreach ( PSObject pso in _psHelper.GetCustomProperties() ) {
                    _properties.Add( pso.Properties[ "Name" ].Value.ToString(), pso );
				}

                BaseLog.WriteInfo( "Custom properties collection initialization was successful." );
            }
            catch (Exception ex)
            {
                BaseLog.WriteError( "Failed to initialize custom properties collection",ex);
            }
        }

        /// <summary>
        /// Runs checkVersion first, so a 2008 server throws before anything is loaded. Each
        /// collection then loads in its own try block: one failing is logged while the others still
        /// load, and a collection whose query throws keeps its previous value, which is null on the
        /// first run.
        /// </summary>
        public void Init()
        {
            checkVersion();

            try
            {
                BaseLog.WriteInfo( "Cluster collection initialization" );

                Collection<PSObject> pso = _psHelper.GetClusters();
                _clusters = new Dictionary<string, PSObject>();
                foreach ( PSObject c in pso )
                {
                    _clusters.Add( c.Properties[ "Name" ].Value.ToString(), c );
                }

                BaseLog.WriteInfo( "Cluster collection initialization was successful." );
            }
            catch ( Exception ex )
            {
                BaseLog.WriteError( "Failed to initialize cluster collection",ex );
            }

            try
            {

                BaseLog.WriteInfo( "Host collection initialization" );

                Collection<PSObject> pso = _psHelper.GetRawHosts();
                _hosts = new Dictionary<string, PSObject>();
                foreach ( PSObject h in pso )
                {
                    // Hosts whose VirtualizationPlatform value fails the Hyper-V test are skipped,
                    // not reported as errors.
                    if ( !HyperVHelper.IsHyperVPlatform( h.Properties[ "VirtualizationPlatform" ].Value.ToString() ) )
                        continue;

                    _hosts.Add( h.Properties[ "ID" ].Value.ToString(), h );
                }

                BaseLog.WriteInfo( "Host collection initialization was successful." );
            }
            catch ( Exception ex )
            {
                BaseLog.WriteError( "Failed to initialize host collection",ex );
            }

            try
            {
                BaseLog.WriteInfo( "Virtual machines collection initialization" );

                IList<PSObject> pso = _psHelper.GetAllVms();
                _vms = new Dictionary<string, PSObject>();
                foreach ( PSObject vm in pso )
                {
                    if ( !HyperVHelper.IsHyperVPlatform( vm.Properties[ "VirtualizationPlatform" ].Value.ToString() ) )
                        continue;

                    _vms.Add( vm.Properties[ "ID" ].Value.ToString(), vm );
                }

                BaseLog.WriteInfo( "Virtual machines collection initialization was successful." );
            }
            catch ( Exception ex )
            {
                BaseLog.WriteError( "Failed to initialize virtual machines collection",ex );
            }

            // Definitions are reloaded here even if the Properties getter already loaded them.
            retrieveCustomProperties();

            _isInit = true;            
        }
        
        /// <summary>
        /// Initialises on first call. Unlike the other entry points it catches nothing, so the 2008
        /// exception from Init reaches the caller. Name matching is case-sensitive because the
        /// dictionary uses the default string comparer.
        /// </summary>
        public bool IsCustomPropertyExists(string propertyName)
        {
            if (!_isInit)
                Init();

            return Properties.ContainsKey(propertyName);          
        }

        /// <summary>
        /// Guard before writes and per-object reads; the AddCustomProperty overloads,
        /// SetCustomProperty and RetrieveCustomPropertyForObject catch and log its exception.
        /// </summary>
        private void checkVersion()
        {
            if ( Is2008 )
                throw new Exception( "Writing custom properties to SCVMM 2008 is not supported" );
        }

        /// <summary>
        /// Creates a definition that applies to the given SCVMM member types. Any failure,
        /// including the 2008 rejection, is only logged, so the caller gets no signal that nothing
        /// was created.
        /// </summary>
        public void AddCustomProperty( string name, string description, string[] types)
        {
            try
            {
                checkVersion();

                _psHelper.CreateCustomProperty( name, description, types );

                _properties = null; // need refresh
            }
            catch ( Exception ex )
            {
                BaseLog.WriteError( string.Format("Failed to add custom property {0} to SCVMM server {1}", name, _psHelper.ServerName ), ex );
            }

        }

        /// <summary>
        /// Same as the other overload with the member types fixed to the three names
        /// getObjectTypeName produces, so the property can be set on VMs, hosts and clusters.
        /// </summary>
        public void AddCustomProperty(string name, string description)
        {
            try
            {
                checkVersion();

                string[] types = { "VM", "VMHost", "HostCluster" };
                _psHelper.CreateCustomProperty(name, description, types);

                _properties = null; // need refresh
            }
            catch (Exception ex)
            {
                BaseLog.WriteError(string.Format("Failed to add custom property {0} to SCVMM server {1}", name, _psHelper.ServerName), ex);
            }

        }

        /// <summary>
        /// Looks the object up in the cache matching objectType and the definition by name, and
        /// returns without writing or logging when either is missing. It adds the object's member
        /// type to the definition if absent, then sets the value. Example: a VM ID present in _vms
        /// and a property whose Members lists only VMHost gets VM added, then the value written.
        /// All errors are logged, not thrown.
        /// </summary>
        public void SetCustomProperty( VIObjectType objectType, string scvmmId, string customPropertyName, string customPropertyValue )
        {
            try
            {
                if ( !_isInit )
                    Init();

                PSObject targetObject = null;

                // Objects come only from the caches Init built once, so anything created on the
                // server after Init is not found by this manager.
                if ( objectType == VIObjectType.VM && _vms.ContainsKey( scvmmId ) )
                    targetObject = _vms[ scvmmId ];

                else if ( objectType == VIObjectType.HostSystem && _hosts.ContainsKey( scvmmId ) )
                    targetObject = _hosts[ scvmmId ];

                else if (objectType == VIObjectType.Cluster_VMM && _clusters.ContainsKey( scvmmId ) )
                    targetObject = _clusters[ scvmmId ];


                PSObject targetProperty = null;
                if ( Properties.ContainsKey(customPropertyName) )
                    targetProperty = Properties[customPropertyName];

                if ( targetProperty == null || targetObject == null )
                    return;

                // The member type is added before the value is written; the empty-name check keeps
                // object types that have no SCVMM member name from being added.
                if ( !IsPropertySupportMember( targetProperty, objectType ) && !String.IsNullOrEmpty(getObjectTypeName(objectType)))
                    _psHelper.AddMemberToCustomProperty( targetProperty, getObjectTypeName( objectType ) );

                _psHelper.SetCustomPropertyValue( targetObject, targetProperty, customPropertyValue );
            }
            catch ( Exception ex )
            {
                BaseLog.WriteError( string.Format(
                    "Failed to set custom property for object in SCVMM server {4}. Object: {0} ({1}), Custom property {2}, Value {3}", 
                    Enum.GetName(typeof(VIObjectType), objectType), 
                    scvmmId, 
                    customPropertyName, 
                    customPropertyValue,
                    _psHelper.ServerName), ex );
            }
        }

        /// <summary>
        /// Maps to the member type names used by custom property definitions: VM to VM, HostSystem
        /// to VMHost, Cluster_VMM to HostCluster, and any other type to an empty string, which
        /// callers treat as unsupported.
        /// </summary>
        private string getObjectTypeName( VIObjectType objectType )
        {
            return objectType == VIObjectType.VM ? "VM" :
                   objectType == VIObjectType.HostSystem ? "VMHost" :
                   objectType == VIObjectType.Cluster_VMM ? "HostCluster" : "";
        }

        /// <summary>
        /// Returns true when the definition's Members value, unwrapped from a PSObject if needed,
        /// enumerates an item whose text equals the object's member type name ignoring case; for
        /// example "vmhost" matches HostSystem. A missing Members entry, a value that is not
        /// enumerable, or an unmapped object type all give false.
        /// </summary>
        public bool IsPropertySupportMember(PSObject targetProperty, VIObjectType objectType)
        {

            if ( targetProperty.Properties[ "Members" ] == null || String.IsNullOrEmpty(getObjectTypeName(objectType)) )
                return false;
            object members = targetProperty.Properties[ "Members" ].Value;
            if ( members is PSObject )
                members = ( members as PSObject ).BaseObject;
            IEnumerable memberList = members as IEnumerable;
            if ( memberList == null )
                return false;
            IEnumerator enumerator = memberList.GetEnumerator();
            while ( enumerator.MoveNext() )
            {
                if ( string.Compare( enumerator.Current.ToString(), getObjectTypeName( objectType ), StringComparison.CurrentCultureIgnoreCase ) == 0 )
                    return true;                
            }
            return false;
        }
  

        /// <summary>
        /// Exports each definition as an SCVMM_CustomProperty object keyed from the server name and
        /// property name, with its name, ID, optional description and member types. The first call
        /// runs Init, which loads definitions; later calls only reload them. Init sits outside the
        /// try, so its exception reaches the caller, while a failure inside the loop is logged and
        /// ends the export of the remaining definitions.
        /// </summary>
        public void RetrieveCustomProperties(DataCreator creator, string scvmmServerKey)
        {
            if ( !_isInit )
                Init();
            else
                retrieveCustomProperties();//need refresh

            try
            {
                foreach ( KeyValuePair<string, PSObject> pso in Properties )
                {
                    //Create custom property object
                    string key = ObjectKeyGenerator.GenerateCustomPropertyKey( _psHelper.ServerName, pso.Key );
                    creator.AddObject( key, VIObjectType.SCVMM_CustomProperty, pso.Key );
                    creator.AddProperty( key, VIPropType.Name, pso.Key, false );
                    // ID is read without a null check, unlike Description below.
                    creator.AddProperty( key, VIPropType.ID, pso.Value.Properties[ "ID" ].Value.ToString() );

                    if ( pso.Value.Properties[ "Description" ].Value != null )
                        creator.AddProperty( key, VIPropType.Description, pso.Value.Properties[ "Description" ].Value.ToString() );

                    //Create custom property members
                    object members = pso.Value.Properties[ "Members" ].Value;
                    if ( members != null )
                    {
                        IList pMembers = members as IList;

                        if ( members is PSObject )
                            pMembers = (members as PSObject).BaseObject as IList;

                        int count = 0;
                        // Member types are stored under positional keys starting at "0"; for
                        // example Members VM, VMHost give "0" = VM and "1" = VMHost.
                        foreach ( object member in pMembers )
                            creator.AddPropertyEx( key, ( count++ ).ToString(), VIPropType.CustomProperty_Type, member.ToString() );

                        // The link to the server is added only for definitions with a non-null
                        // Members value, and only when a server key is given.
                        if ( !string.IsNullOrEmpty( scvmmServerKey ) )
                            creator.AddLinkProperty( scvmmServerKey, key, VIObjectType.SCVMMServer, VIObjectType.SCVMM_CustomProperty );
                    }
                }
            }
            catch ( Exception ex )
            {
                BaseLog.WriteError( string.Format("Failed to retrieve custom properties from SCVMM server {0}", _psHelper.ServerName), ex );
            }        
        }

        /// <summary>
        /// Copies an object's CustomProperty table into per-object entries: each key becomes a name
        /// entry and a value entry, both keyed by the property name and numbered from 1 in
        /// Hashtable enumeration order. For example, {Owner: "ops", Tier: null} enumerated Owner
        /// first gives Owner at 1 with value "ops" and Tier at 2 with an empty value, since
        /// Convert.ToString of null returns an empty string. Errors, including the 2008 rejection,
        /// are logged.
        /// </summary>
        public void RetrieveCustomPropertyForObject(PSObject pso, string objectKey, DataCreator creator)
        {
            //Get custom properties
            try
            {
                checkVersion();

                // The property name is matched ignoring case, and a null pso also yields null
                // here.
                object anyObject = PSHelper.TryGetValue( pso, "CustomProperty" );
                if ( pso == null || anyObject == null )
                    return;

                Hashtable customProperties = anyObject as Hashtable;
                // The table may arrive wrapped in a PSObject, in which case its base object is
                // used.
                if (anyObject is PSObject)
                    customProperties = (anyObject as PSObject).BaseObject as Hashtable;
                            

                int i = 1;
                foreach ( DictionaryEntry entry in customProperties )
                {
                    creator.AddPropertyEx( objectKey, entry.Key.ToString(), VIPropType.CustomProperty_Name, i, entry.Key.ToString());
                    creator.AddPropertyEx( objectKey, entry.Key.ToString(), VIPropType.CustomProperty_Value, i, Convert.ToString( entry.Value ) );
                    i++;
                }                                                        
            }
            catch ( Exception ex )
            {                
                BaseLog.WriteError( "Failed to retrieve custom property for object: '" + objectKey + "'.", ex );                            
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Disposes the helper whichever constructor supplied it; the cached dictionaries are left
        /// as they are.
        /// </summary>
        public void Dispose()
        {
            if ( _psHelper != null )
                _psHelper.Dispose();
        }

        #endregion
    }


    /// <summary>
    /// Hosts one out-of-process PowerShell runspace and a single PowerShell instance over it. Each
    /// Invoke clears that instance's commands first, so calls run one after another on the same
    /// instance.
    /// </summary>
    class PSInvoker : IDisposable
    {
        /// <summary>
        /// The child process, the runspace opened in it and the PowerShell instance bound to it are
        /// created together by InitializeConnection and released together by Dispose.
        /// </summary>
        private PowerShellProcessInstance _pwsh;
        private Runspace _runspace;
        private PowerShell _invoke;

        private bool _is2008;

        public PSInvoker( bool is2008 )
        {
            _is2008 = is2008;
        }

        /// <summary>
        /// Runs once the runspace is open. A Restricted policy is raised to RemoteSigned for the
        /// process scope only, so script-based modules such as the one imported next can load
        /// without changing machine or user settings. Failures are logged and rethrown as
        /// ApplicationException, which aborts InitializeConnection.
        /// </summary>
        private void checkExecutionPolicy()
        {
            try
            {
                BaseLog.WriteInfo( "Check execution policy" );
                
                // InvokeScalar demands exactly one result, so an empty or multi-item reply also
                // lands in the catch.
                if ( this.InvokeScalar( "Get-ExecutionPolicy" ).ToString().ToLower() == "restricted" )
                {
                    Invoke( "Set-ExecutionPolicy RemoteSigned -Scope Process -Force" );
                    BaseLog.WriteInfo( "Execution policy for process has been updated successfully." );
                }                    
            }
            catch ( Exception ex )
            {
                BaseLog.WriteError( "Failed to check or update execution policy", ex );
                throw new ApplicationException("Failed to check or update execution policy",ex);
            }
        }

        /// <summary>
        /// Creates the runspace only when none exists, so a second call reuses it but still
        /// rechecks the policy and imports the module again.
        /// </summary>
        public void InitializeConnection()
        {            
            try
            {
                BaseLog.WriteInfo( "Trying to locate SCVMM Client Console on Cyleno ONE server machine" );

                if ( _runspace == null )
                {
                    // Starts a PowerShell 5.1 child process with no credentials, no initialization
                    // script and no WOW64, so the module is loaded there rather than in this
                    // process.
                    _pwsh = new PowerShellProcessInstance( new Version( 5, 1 ), null, null, false );
                    _runspace = RunspaceFactory.CreateOutOfProcessRunspace( TypeTable.LoadDefaultTypeFiles(), _pwsh );
                    _runspace.Open();
                    _invoke = PowerShell.Create( _runspace );
                }

                checkExecutionPolicy();

                BaseLog.WriteInfo( "Importing SCVMM module..." );               

                // Null when the console's registry key is absent; Import-Module then fails and the
                // catch below reports the console as not found.
                string moduleName = getModulePath();

                BaseLog.WriteInfo( "Module path: "+moduleName );

                Invoke( "Import-Module",
                    new CommandParameter( "Name", moduleName ) );


                BaseLog.WriteInfo( "SCVMM Client Console on Cyleno ONE server machine has been located" );
            }
            catch ( Exception ex )
            {
                // Only the original message is logged here; callers receive a generic
                // ApplicationException.
                BaseLog.WriteError( ex.Message, ex );
                throw new ApplicationException("Failed to locate SCVMM Client Console on Cyleno ONE server machine");                
            }
        }

        /// <summary>
        /// Reads InstallPath from the console's setup key in the registry view matching the OS
        /// bitness and appends the manifest's relative path; for example InstallPath D:\VMM gives
        /// D:\VMM\bin\psModules\virtualmachinemanager\virtualmachinemanager.psd1.
        /// </summary>
        private string getModulePath()
        {

            string setupRegKeyName = @"Software\Microsoft\Microsoft System Center Virtual Machine Manager Administrator Console\Setup";
            RegistryKey root = RegistryKey.OpenBaseKey( RegistryHive.LocalMachine, Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32 );
            RegistryKey scvmmKey = root.OpenSubKey( setupRegKeyName );
            if ( scvmmKey == null )
                return null;

            return Path.Combine( scvmmKey.GetValue( "InstallPath" ).ToString(), @"bin\psModules\virtualmachinemanager\virtualmachinemanager.psd1" );
        }

        /// <summary>
        /// Closes the runspace before disposing the PowerShell instance and the child process,
        /// swallows any error, and nulls the fields so a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if ( _runspace != null )
                {
                    _runspace.Close();
                    _runspace.Dispose();
                }

                if ( _invoke != null )
                    _invoke.Dispose();

                if ( _pwsh != null )
                    _pwsh.Dispose();

                _runspace = null;
                _invoke = null;
                _pwsh = null;
            }
            catch { }
        }

        /// <summary>
        /// Returns an empty collection before InitializeConnection has run, whereas the command
        /// overloads below need _invoke to be set.
        /// </summary>
        public Collection<PSObject> Invoke( String script )
        {
            if ( _invoke != null )
            {
                _invoke.Commands.Clear();
                return _invoke.AddScript( script ).Invoke();
            }
            else
                return new Collection<PSObject>();
        }

        public Collection<PSObject> Invoke( string commandName, params CommandParameter[] parameters )
        {
            // Clearing first keeps this command from being piped after ones added by earlier
            // calls.
            _invoke.Commands.Clear();
            _invoke.AddCommand( commandName );
            Array.ForEach( parameters, c => _invoke.AddParameter( c.Name, c.Value ) );

            return _invoke.Invoke();
        }

        public Collection<PSObject> Invoke( string commandName, string parameterName, object parameterValue )
        {
            _invoke.Commands.Clear();
            return _invoke.AddCommand( commandName ).AddParameter( parameterName, parameterValue ).Invoke();
        }

        /// <summary>
        /// Demands exactly one result; zero or several throw with the query in the message.
        /// </summary>
        public PSObject RetrieveObject( string query )
        {
            Collection<PSObject> coll = this.Invoke( query );

            if ( coll.Count == 0 )
                throw new Exception( String.Format( "Unable to retrieve object. Query: [{0}]", query ) );

            if ( coll.Count > 1 )
                throw new Exception( String.Format( "Too many object were retrieved. Query: [{0}]", query ) );

            return coll[ 0 ];
        }

        /// <summary>
        /// Same single-result rule as RetrieveObject, but unwraps the PSObject to its base value
        /// and passes a null element through as null.
        /// </summary>
        public object InvokeScalar( string query )
        {
            Collection<PSObject> coll = this.Invoke( query );

            if ( coll.Count == 0 )
                throw new Exception( String.Format( "Unable to retrieve result. Query: [{0}]", query ) );

            if ( coll.Count > 1 )
                throw new Exception( String.Format( "Too many results were retrieved. Query: [{0}]", query ) );

            if ( coll[ 0 ] == null )
                return null;

            return coll[ 0 ].BaseObject;
        }

        /// <summary>
        /// Checks an already-run result for exactly one item.
        /// </summary>
        internal PSObject GetObject( Collection<PSObject> Coll )
        {
            if ( Coll.Count != 1 )
                throw new Exception( "Object not found, or multiple objects returned" );

            return Coll[ 0 ];
        }
			
    }
}
