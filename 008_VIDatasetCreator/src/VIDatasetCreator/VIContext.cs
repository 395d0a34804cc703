using System;
using System.Collections.Generic;
using Cyleno.Visoap;
using System.Net.NetworkInformation;
using Evteto.Calderex.Vim;
using Microsoft.Data.SqlClient;
using System.Threading;
using Cyleno.Helpers;
using System.Linq;

namespace VIDatasetCreator
{
	/// <summary>
	/// Summary description for VIContext.
	/// </summary>
	public class VIContext
	{
		#region Data Members

		private VIInfo _info;

		public VISelectionData mData_;
		public DataSets.DataCreator mDSProxy;
        /// <summary>
        /// Indicates that processing disconnected network is done for current VC
        /// </summary>
        public bool mIsNetworkDisconnectedCreated;

        public Dictionary<int, string> CustomAttributes = new Dictionary<int, string>();
        public Cyleno.Visoap.VICollectedData collectedData;
        public ObjectTypeConverter ObjectTypeConverter;
        public ObjectKeyGenerator ObjectKeyGenerator;

        /// <summary>
        /// List of map objects (StoreMoREF->LUN_NAME). It's being filled in GetStoreToLUNMapping during
        /// Input stage of dataset creation.
        /// </summary>
        public List<StoreMoIDLUNnamePair> mStoreToLUNRelations = new List<StoreMoIDLUNnamePair>();

        /// <summary>
        /// A map from lun key names to lun display names, Validated/filled in (ProcessLunsAndPolicies). (not really the storeMorefID of the datestore).
        /// </summary>
        public Dictionary<string, List<string>> mLuns = new Dictionary<string, List<string>>();

        /// <summary>
        /// list of lists of policy values, indexed by lun key names. Validated/filled in (ProcessLunsAndPolicies). (not really the storeMorefID of the datestore).
        /// </summary>
        public Dictionary<string, LunPolicy> m_LunPolicies = new Dictionary<string, LunPolicy>();

        public Dictionary<string, string[]> m_LunsByStors = new Dictionary<string, string[]>();

        /// <summary>
        /// Pool for virtual switch and its connected port groups.
        /// </summary>
        public Dictionary<string, string> mSwitchConnectors = new Dictionary<string, string>();

        /// <summary>
        /// Cluster config info objects.
        /// </summary>
        public List<ClusterConfigInfo> mClustersConfigs = new List<ClusterConfigInfo>();
        #endregion

        #region Constructor

		public VIContext(VIInfo info)
		{
            _info = info;
		}

		#endregion


        #region Properties

        public VIInfo Info
        {
            get
            {
                return _info;
            }
        }

        /// <summary>
        /// These properties read collectedData on every call, so they throw NullReferenceException
        /// until collectedData is assigned.
        /// </summary>
        public List<UserSearchResult> UsersList
        {
            get { return collectedData.UsersList; }
        }

        public List<AuthorizationRole> RoleList
        {
            get { return collectedData.RoleList; }
        }

        public List<AuthorizationPrivilege> PrivilegeList
        {
            get { return collectedData.PrivilegeList; }
        }

        public AuthorizationDescription AuthDescription
        {
            get { return collectedData.AuthDescription; }
        }

        public Dictionary<ManagedObjectReference, List<DistributedVirtualPort>> dvSwitchToActivePortListDict
        {
            get { return collectedData.DvSwitchToActivePortListDict; }
        }

        /// <summary>
        /// This stores which pnics are used by dvswitches on each host.
        /// First key is the host name, then dvswitch name and then the list of pnic devices that are attached to it.
        /// </summary>
        public Dictionary<string, Dictionary<string, List<string>>> hostToDvSwitchToPnic
        {
            get { return collectedData.HostToDvSwitchToPnic; }
        }


        public List<HostProfile> HostProfiles
        {
            get { return collectedData.HostProfiles; }
        }

        #endregion

        #region Private/Public Methods

        /// <summary>
        /// Get all the available property values for the reference
        /// Ex - capacity, datastore, name
        /// </summary>
        public DynamicProperty[] GetAllObjectProperties(ManagedObjectReference obj)
        {
            return GetObjectProperties(obj, String.Empty);
        }

        /// <summary>
        /// Get the dynamic property values for the reference
        /// Ex - capacity, datastore, name
        /// </summary>
        public DynamicProperty[] GetObjectProperties(ManagedObjectReference obj, string propertyName)
        {
            // A null or empty name becomes an empty name list, which is the request
            // GetAllObjectProperties relies on to read every property.
            if (String.IsNullOrEmpty(propertyName))
            {
                return GetObjectProperties(obj, new String[0] );
            }

            return GetObjectProperties(obj, new string[] { propertyName } );
        }

        /// <summary>
        /// Get the dynamic property values for the reference
        /// Ex - capacity, datastore, name
        /// </summary>
        public DynamicProperty[] GetObjectProperties(ManagedObjectReference obj, string[] propertyNames)
        {
            // Every property read goes through mData_, so this context cannot read the inventory
            // until the selection data has been assigned.
            if (mData_ == null)
            {
				throw new InvalidOperationException("Failed in getting property for object: '" + 
					obj.Value + "' because selection data reference is null.");
            }

			try
			{
				return mData_.RetrieveProperties(obj, propertyNames);
			}
			catch (Exception exc)
            {
                Utilities.BaseLog.WriteError(exc);
				// Database failures, thread aborts and cancellations are rethrown so they stop the
				// run; any other failure is only logged and treated as an empty result.
				if (exc is SqlException || exc is ThreadAbortException || exc is OperationCanceledException)
					throw;
			}

            // Callers see an empty array, not an exception, when the read fails, so they must
            // check the length before indexing element zero.
            return new DynamicProperty[0];
        }

        public object GetObjectPropertyValue(ManagedObjectReference mor, string property)
        {
            return ObjectContentParser.GetObjectByDynamicProperty(GetObjectProperties(mor, new string[] { property }));
        }

        /// <summary>
        /// Identifies the type of the object based on input obj (ManagedObjectReference or Actual)
        /// </summary>
        public string GetObjectType(object obj)
        {
            // Inventory references report their own type string, while the data objects below are
            // mapped to fixed names.
            if (obj is ManagedObjectReference)
            {
                return ((ManagedObjectReference)obj).type;
            }

            if (obj is HostInternetScsiHba)
            {
                return "HostInternetScsiHba";
            }

            if (obj is HostParallelScsiHba)
            {
                return "HostParallelScsiHba";

            }

            if (obj is HostBlockHba)
            {
                return "HostBlockHba";
            }

            if (obj is HostFibreChannelHba)
            {
                return "HostFibreChannelHba";
            }

            if (obj is HostPortGroup)
            {
                return "HostPortGroup";
            }

            if (obj is PhysicalNic)
            {
                return "PhysicalNic";
            }

            if (obj is HostVirtualSwitch)
            {
                return "HostVirtualSwitch";
            }

            if (obj is HostVirtualNic)
            {
                return "HostVirtualNic";
            }

            if (obj is VirtualDisk)
            {
                return "VirtualDisk";
            }

            // Unlisted types fall back to the full runtime type name, including the namespace.
            return obj.GetType().ToString();

        }


        /// <summary>
        /// Get the ManagedObjectReference of the parent
        /// </summary>
        public string GetObjectParentName(ManagedObjectReference obj)
        {
            if (obj == null)
                return String.Empty;
            try
            {
                // Any failure, including a null parent at the root, gives an empty name rather
                // than an exception.
                ManagedObjectReference parent = GetValidParent(obj);
                if (parent != null)
                    return GetObjectName(parent);
            }
            catch (Exception)
            {
            }
            return String.Empty;
        }

        /// <summary>
        /// Gets all child managed objects for a root folder
        /// </summary>
        public ObjectContent[] GetChildObjectsFromRoot(ManagedObjectReference refObj)
        {
            if ( mData_ == null)
            {
				throw new InvalidOperationException("Failed in retrieving childs object from root because selection data reference is null.");
            }

			return mData_.RetrieveContent(refObj, true).ToArray();
		}

        /// <summary>
        /// Gets the object content for the root folder
        /// </summary>
        public ObjectContent[] GetRootFolderObjectContent()
        {
            if (mData_ == null)
            {
				throw new InvalidOperationException("Failed in retrieving root folder content because selection data reference is null.");
			}

            return mData_.RetrieveContent().ToArray();
        }

        /// <summary>
        /// Gets the name for the object reference
        /// </summary>
        public string GetObjectName(ManagedObjectReference obj)
        {
            if (obj == null)
                return String.Empty;
            try
            {
                // A missing object or a failed read both give an empty string, so an empty result
                // cannot tell "no name" from "read failed".
                return ObjectContentParser.GetStringbyDynamicProperty(GetObjectProperties(obj, "name"));
            }
            catch (Exception)
            {
            }
            return String.Empty;
        }

        /// <summary>
        /// Gets the ManagedObjectReference of the parent
        /// </summary>
        public ManagedObjectReference GetObjectParent(ManagedObjectReference obj)
        {
            // GetObjectParent throws on null, while GetObjectName and GetObjectParentName return
            // an empty string instead.
            if (obj == null)
                throw new ArgumentNullException("", "Failed in getting object parent due to obj reference is null.");

            return ObjectContentParser.GetMORbyDynamicProperty(GetObjectProperties(obj, new string[] { "parent" }));

        }

        /// <summary>
        /// Check if passed object is child of second level folder, precisely of datacenter.
        /// </summary>
        /// <returns>true if passed folder is child of the datacenter</returns>
        private bool IsChildOfDatacenter(ManagedObjectReference obj)
        {
            ManagedObjectReference parent = GetObjectParent(obj);
            return parent != null && VITypeHelper.IsDatacenter(parent);
        }

        /// <summary>
        /// Check if the object should be potentially counted as valid parent folder to the Root VI.
        /// Should not match the first level VI folders (Vms,...), other examples of folders are skipped.
        /// </summary>
        /// <param name="obj">test object</param>
        /// <returns></returns>
        public bool IsObjectValid(ManagedObjectReference obj)
        {
            try
            {
                // The result is discarded; the call is kept only because an unknown type throws
                // and so makes the object invalid.
                _info.TYPE(obj.type);
                // A folder directly under a datacenter (such as the first level VM folder) is not
                // a valid parent, so the climb continues past it.
                return IsChildOfDatacenter(obj) ? false : true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Find the parent object of the obj reference, checking the valid type. Example - Skips checking on parent object of virtualMachines folders.
        /// </summary>
        public ManagedObjectReference GetValidParent(ManagedObjectReference obj)
        {
            if (obj == null)
                throw new ArgumentNullException("", "Failed in getting valid VI object parent due to obj reference is null.");

            // This recurses until a valid parent is found or the root is reached, where null is
            // returned; depth equals the number of skipped levels.
            var parent = GetObjectParent(obj);
            if (parent != null)
            {
                if (IsObjectValid(parent))
                    return parent;
                else
                    return GetValidParent(parent);
            }
            return null;
        }
		/// <summary>
		/// Climb up the tree until the datacenter parent is found
		/// </summary>
		/// obj the object to get the parent for
		/// return the datacenter parent
		public ManagedObjectReference GetParentDatacenter(ManagedObjectReference obj)
		{
			if (obj == null)
			{
				return null;
			}
			// This climbs one parent at a time; an object with no datacenter above it yields null
			// once the parent chain ends.
			ManagedObjectReference parent = GetObjectParent(obj);
			if (parent != null && VITypeHelper.IsDatacenter(parent))
			{
				return parent;
			}
			if (parent != null)
			{
				return GetParentDatacenter(parent);
			}
			return null;
		}

        public String GetOpaqueNetworkMorefByID(ManagedObjectReference hostMoRef, string networkID)
        {
            if (hostMoRef == null)
                throw new ArgumentNullException("GetOpaqueNetworkMorefByID -> hostMoRef");

            string ret = string.Empty;
            DynamicProperty[] prop = GetObjectProperties(hostMoRef, new string[] { "network" });
            if (prop != null && prop.Length > 0)
            {
                // The cast assumes the host "network" property holds a reference array; any other
                // value type throws InvalidCastException here.
                ManagedObjectReference[] networkSelfRef = (ManagedObjectReference[])prop[0].val;
                if (networkSelfRef != null)
                {
                    foreach (ManagedObjectReference net in networkSelfRef)
                    {
                        // Only opaque networks carry an opaque network id in their summary, so
                        // other network types are skipped.
                        if (VITypeHelper.IsOpaqueNetwork(net))
                        {
                            prop = GetObjectProperties(net, "summary");
                            if (prop != null && prop.Length > 0)
                            {
                                OpaqueNetworkSummary opaqueNetworkSummary = prop[0].val as OpaqueNetworkSummary;
                                // The comparison is ordinal and case sensitive; the first match
                                // wins and an empty string means no match.
                                if (opaqueNetworkSummary != null && string.Equals(opaqueNetworkSummary.opaqueNetworkId, networkID))
                                {
                                    ret = net.Value;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }

        public String GetNetworkMoRefByName(ManagedObjectReference hostMoRef, string networkName)
        {
            string ret = "";
            DynamicProperty[] prop = GetObjectProperties(hostMoRef, new string[] { "network" });
            if (prop != null && prop.Length > 0)
            {
                ManagedObjectReference[] networkSelfRef = (ManagedObjectReference[])prop[0].val;
                if (networkSelfRef != null)
                {
                    for (int index = 0; index < networkSelfRef.Length; index++)
                    {
                        // Opaque networks are excluded here and are looked up by id through
                        // GetOpaqueNetworkMorefByID instead.
                        if (!VITypeHelper.IsOpaqueNetwork(networkSelfRef[index]))
                        {
                            DynamicProperty[] networkProp = GetObjectProperties(networkSelfRef[index], new string[] { "name" });
                            // The name match is case sensitive (ignoreCase is false), so "VM
                            // Network" does not match "vm network".
                            if (networkProp != null && networkProp.Length > 0 && string.Compare((String)networkProp[0].val, networkName, false) == 0)
                            {
                                ret = networkSelfRef[index].Value;
                                break;
                            }
                        }
                    }
                }
            }
            return ret;
        }

        public void AddLunPolicy(string key, string hostName, string policyValue)
        {
            // The first policy added for a key is kept; later calls with the same key are ignored
            // even if their host or value differs.
            if (!m_LunPolicies.ContainsKey(key))
            {
                LunPolicy lunPolicy = new LunPolicy(key, hostName, policyValue);
                m_LunPolicies.Add(key, lunPolicy);
            }
        }
        #endregion


    }
}
