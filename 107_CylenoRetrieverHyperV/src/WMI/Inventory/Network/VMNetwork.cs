/*
 * Reads one Hyper-V virtual network adapter from its WMI settings object: name, MAC address,
 * static-MAC flag and emulated or synthetic type. It then collects the switch port paths the
 * adapter connects to and, when the invoker's IsV2 is false, the first resolvable port's MAC
 * spoofing setting and access VLAN. retrieve drives these steps in that order, running
 * getPortParameters only when connections were found. WMI queries go through the Host two levels
 * up the parent chain and through the shared cache.
 */
using System;
using System.Collections.Generic;
using System.Management;

using DataSets;
using Cyleno.Retriever.WMI;
using Utilities;

namespace Cyleno.Retriever.HyperV.WMI.Inventory.Network
{
    public class VMNetwork : PropertiesRetriever
    {
        public List<string> Connections
        {
            get { return _connections; }
        }
        /// <summary>
        /// Port paths the adapter connects to; retrieveConnections fills or replaces it and
        /// getPortParameters resolves the entries.
        /// </summary>
        private List<string> _connections = new List<string>();

        public VMNetwork( ManagementObject mo, PropertiesRetriever vm )
            : base( mo, vm )
        {
            _objectType = VIObjectType.HV_VMNetwork;
        }

        /// <summary>
        /// Built from the parent VM's key, the name and the MAC address, so retrieve must have
        /// stored MacAddr first and Parent must be a VM.
        /// </summary>
        protected override string getKey()
        {
            return ObjectKeyGenerator.GenerateHVVMNetworkKey( ( (VM)Parent ).Key, Name, _properties[ VIPropType.MacAddr ].ToString() );
        }

        /// <summary>
        /// Walks adapter, VM, host; returns null when either parent is missing or the grandparent
        /// is not a Host, and the retrieval steps below then do nothing.
        /// </summary>
        public WMIInvoker VirtualizationInvoker
        {
            get
            {
                if ( Parent == null || Parent.Parent == null )
                    return null;

                Host h = Parent.Parent as Host;
                if ( h == null )
                    return null;

                return h.VirtualizationInvoker;

            }
        }

        /// <summary>
        /// Uses the first connection that resolves to a port and stops there. When IsV2 is true it
        /// stops before recording anything; otherwise it stores the MAC spoofing flag and, for each
        /// VLAN endpoint bound to the port in access mode, the AccessVLAN value.
        /// </summary>
        private void getPortParameters()
        {
            WMIInvoker i = VirtualizationInvoker;
            WmiCache cache = Helper.Cache;

            if ( i == null )
                return;


            try
            {
                BaseLog.WriteInfo( "Retrieving port parameters for vm network {0}", Name );

                foreach ( string con in _connections )
                {
                    if ( !string.IsNullOrEmpty( con ) )
                    {

                        ManagementObject port = cache.CacheGetInstance( i, con );
                        
                        if ( port != null )
                        {
                            if ( i.IsV2 )
                                break;

                            _properties.Add( VIPropType.NetPortEnableMAC, port.GetValue( "AllowMacSpoofing" ) );

                            ManagementObject[] eps = cache.CacheGetRelated( i, port, WmiCache.LookupType.Class,
                                "Msvm_VLANEndpoint",
                                 "Msvm_BindsTo" );

                            foreach ( ManagementObject ep in eps )
                            {

                                // Endpoints in any other mode are skipped, so only access-mode
                                // endpoints contribute a VLAN number.
                                if ( (ushort)ep.GetValue( "OperationalEndpointMode" ) == 2 ) //Access
                                {
                                    ManagementBaseObject[] settings = cache.CacheGetRelated( i, ep, WmiCache.LookupType.Class,
                                        "Msvm_VLANEndpointSettingData",
                                        "Msvm_NetworkElementSettingData" );

                                    foreach ( ManagementBaseObject setting in settings )
                                        _properties.Add( VIPropType.NetPortVLANNum, setting.GetValue( "AccessVLAN" ) );
                                }
                            }

                            // Later connections are ignored once one port has been read.
                            break;
                        }
                    }
                }

                BaseLog.WriteInfo( "Retrieving port parameters for vm network {0} was successful.", Name );
            }
            catch ( Exception ex )
            {
                WMIHelper.ProcessException( string.Format("Failed to retrieve port parameters for vm network {0}", Name ), ex);
            }
        }


        /// <summary>
        /// When IsV2 is true it goes from the adapter's settings to the owning VM settings, then to
        /// that VM's port allocations, keeping the HostResource paths of allocations that have one
        /// and point at this adapter or at none. Otherwise it copies the adapter's own Connection
        /// array. A null invoker leaves the list untouched.
        /// </summary>
        private void retrieveConnections()
        {
            WMIInvoker i = VirtualizationInvoker;
            WmiCache cache = Helper.Cache;

            if ( i == null )
                return;

            if ( i.IsV2 )
            {
                // Starting from an empty list keeps a repeated call from accumulating earlier
                // paths.
                _connections = new List<string>();

                ManagementObject[] vmsettings = cache.CacheGetRelated( i,
                    _mo,
                    WmiCache.LookupType.Class,
                    "Msvm_VirtualSystemSettingData",
                    "Msvm_VirtualSystemSettingDataComponent" );

                foreach ( ManagementObject vmsetting in vmsettings )
                {
                    ManagementObject[] ports = cache.CacheGetRelated( i,
                        vmsetting,
                        WmiCache.LookupType.Class,
                        "Msvm_EthernetPortAllocationSettingData",
                        "Msvm_VirtualSystemSettingDataComponent" );

                    foreach ( ManagementObject port in ports )
                    {
                        // A port allocation names its adapter's settings in Parent; one without
                        // Parent counts for every adapter of the VM.
                        string parent = port.GetValue( "Parent" ) as string;
                        // Paths are compared by relative path ignoring case, so server and
                        // namespace prefixes do not affect the match.
                        if ( port.GetValue( "HostResource" ) != null && ( parent == null ||
                             string.Equals( new ManagementPath( parent ).RelativePath, _mo.Path.RelativePath, StringComparison.OrdinalIgnoreCase ) ) )
                        {
                            string[] connection = (string[])port.GetValue( "HostResource" );
                            _connections.AddRange( connection );
                        }
                    }

                    // Only the first VM settings object found is read.
                    break;
                }
            }
            else
            {
                // When Connection is null the list keeps its previous contents, empty on first
                // use.
                if ( _mo.GetValue( "Connection" ) != null )
                {
                    string[] connection = (string[])_mo.GetValue( "Connection" );
                    _connections = new List<string>( connection );
                }
            }

        }

        /// <summary>
        /// Name is stored before the try, so it is set even when later steps fail; errors inside
        /// the try are handed to WMIHelper.ProcessException.
        /// </summary>
        protected override void retrieve()
        {
            base.retrieve();
            _properties.Add( VIPropType.Name, _mo.GetValue( "ElementName" ) );

            try
            {
                BaseLog.WriteInfo( "Retrieving properties for vm network {0}", Name );

                _properties.Add( VIPropType.MacAddr, _mo.GetValue( "Address" ) );
                _properties.Add( VIPropType.StaticMAC, _mo.GetValue( "StaticMacAddress" ) );
                // The WMI system property __CLASS decides the type: the emulated port settings
                // class maps to Emulated and every other class to Synthetic.
                VMNetworkType type = _mo.GetStringValue( "__CLASS" ) == "Msvm_EmulatedEthernetPortSettingData" ?
                            VMNetworkType.Emulated : VMNetworkType.Synthetic;
                _properties.Add( VIPropType.Type, Enum.GetName( typeof( VMNetworkType ), type ) );

                retrieveConnections();

                if ( _connections != null && _connections.Count > 0 )
                    getPortParameters();

                BaseLog.WriteInfo( "Retrieving properties for vm network {0} was successful.", Name );
            }
            catch ( Exception ex )
            {
                WMIHelper.ProcessException( string.Format("Failed to retrieve properties for vm network {0}", Name ), ex);
            }
        }

        



    }
}
