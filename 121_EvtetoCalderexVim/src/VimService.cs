using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:vim25")]
	public class RetrieveResult : DynamicData
	{
		private string tokenField;

		private ObjectContent[] objectsField;

		[XmlElement(Order = 0)]
		public string token
		{
			get
			{
				return tokenField;
			}
			set
			{
				tokenField = value;
			}
		}

		[XmlElement("objects", Order = 1)]
		public ObjectContent[] objects
		{
			get
			{
				return objectsField;
			}
			set
			{
				objectsField = value;
			}
		}
	}
}
namespace Evteto.Calderex.Vim
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:vim25")]
	public class UpdateSet : DynamicData
	{
		private string versionField;

		private PropertyFilterUpdate[] filterSetField;

		private bool truncatedField;

		private bool truncatedFieldSpecified;

		[XmlElement(Order = 0)]
		public string version
		{
			get
			{
				return versionField;
			}
			set
			{
				versionField = value;
			}
		}

		[XmlElement("filterSet", Order = 1)]
		public PropertyFilterUpdate[] filterSet
		{
			get
			{
				return filterSetField;
			}
			set
			{
				filterSetField = value;
			}
		}

		[XmlElement(Order = 2)]
		public bool truncated
		{
			get
			{
				return truncatedField;
			}
			set
			{
				truncatedField = value;
			}
		}

		[XmlIgnore]
		public bool truncatedSpecified
		{
			get
			{
				return truncatedFieldSpecified;
			}
			set
			{
				truncatedFieldSpecified = value;
			}
		}
	}
}
namespace Evteto.Calderex.Vim
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:vsan")]
	public class VsanWhatIfEvacResult : DynamicData
	{
		private VsanWhatIfEvacDetail noActionField;

		private VsanWhatIfEvacDetail ensureAccessField;

		private VsanWhatIfEvacDetail evacAllDataField;

		[XmlElement(Order = 0)]
		public VsanWhatIfEvacDetail noAction
		{
			get
			{
				return noActionField;
			}
			set
			{
				noActionField = value;
			}
		}

		[XmlElement(Order = 1)]
		public VsanWhatIfEvacDetail ensureAccess
		{
			get
			{
				return ensureAccessField;
			}
			set
			{
				ensureAccessField = value;
			}
		}

		[XmlElement(Order = 2)]
		public VsanWhatIfEvacDetail evacAllData
		{
			get
			{
				return evacAllDataField;
			}
			set
			{
				evacAllDataField = value;
			}
		}
	}
}
namespace Evteto.Calderex.Vim
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:vsan")]
	public class VsanWhatIfEvacDetail : DynamicData
	{
		private bool successField;

		private bool successFieldSpecified;

		private long bytesToSyncField;

		private bool bytesToSyncFieldSpecified;

		private string[] inaccessibleObjectsField;

		private string[] incompliantObjectsField;

		private long extraSpaceNeededField;

		private bool extraSpaceNeededFieldSpecified;

		private bool failedDueToInaccessibleObjectsField;

		private bool failedDueToInaccessibleObjectsFieldSpecified;

		[XmlElement(Order = 0)]
		public bool success
		{
			get
			{
				return successField;
			}
			set
			{
				successField = value;
			}
		}

		[XmlIgnore]
		public bool successSpecified
		{
			get
			{
				return successFieldSpecified;
			}
			set
			{
				successFieldSpecified = value;
			}
		}

		[XmlElement(Order = 1)]
		public long bytesToSync
		{
			get
			{
				return bytesToSyncField;
			}
			set
			{
				bytesToSyncField = value;
			}
		}

		[XmlIgnore]
		public bool bytesToSyncSpecified
		{
			get
			{
				return bytesToSyncFieldSpecified;
			}
			set
			{
				bytesToSyncFieldSpecified = value;
			}
		}

		[XmlElement("inaccessibleObjects", Order = 2)]
		public string[] inaccessibleObjects
		{
			get
			{
				return inaccessibleObjectsField;
			}
			set
			{
				inaccessibleObjectsField = value;
			}
		}

		[XmlElement("incompliantObjects", Order = 3)]
		public string[] incompliantObjects
		{
			get
			{
				return incompliantObjectsField;
			}
			set
			{
				incompliantObjectsField = value;
			}
		}

		[XmlElement(Order = 4)]
		public long extraSpaceNeeded
		{
			get
			{
				return extraSpaceNeededField;
			}
			set
			{
				extraSpaceNeededField = value;
			}
		}

		[XmlIgnore]
		public bool extraSpaceNeededSpecified
		{
			get
			{
				return extraSpaceNeededFieldSpecified;
			}
			set
			{
				extraSpaceNeededFieldSpecified = value;
			}
		}

		[XmlElement(Order = 5)]
		public bool failedDueToInaccessibleObjects
		{
			get
			{
				return failedDueToInaccessibleObjectsField;
			}
			set
			{
				failedDueToInaccessibleObjectsField = value;
			}
		}

		[XmlIgnore]
		public bool failedDueToInaccessibleObjectsSpecified
		{
			get
			{
				return failedDueToInaccessibleObjectsFieldSpecified;
			}
			set
			{
				failedDueToInaccessibleObjectsFieldSpecified = value;
			}
		}
	}
}
namespace Evteto.Calderex.Vim
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:vsan")]
	public class VsanSyncingObjectRecoveryDetails : DynamicData
	{
		private long activelySyncingObjectRecoveryETAField;

		private bool activelySyncingObjectRecoveryETAFieldSpecified;

		private long queuedForSyncObjectRecoveryETAField;

		private bool queuedForSyncObjectRecoveryETAFieldSpecified;

		private long suspendedObjectRecoveryETAField;

		private bool suspendedObjectRecoveryETAFieldSpecified;

		private long activeObjectsToSyncField;

		private bool activeObjectsToSyncFieldSpecified;

		private long queuedObjectsToSyncField;

		private bool queuedObjectsToSyncFieldSpecified;

		private long suspendedObjectsToSyncField;

		private bool suspendedObjectsToSyncFieldSpecified;

		private long bytesToSyncForActiveObjectsField;

		private bool bytesToSyncForActiveObjectsFieldSpecified;

		private long bytesToSyncForQueuedObjectsField;

		private bool bytesToSyncForQueuedObjectsFieldSpecified;

		private long bytesToSyncForSuspendedObjectsField;

		private bool bytesToSyncForSuspendedObjectsFieldSpecified;

		[XmlElement(Order = 0)]
		public long activelySyncingObjectRecoveryETA
		{
			get
			{
				return activelySyncingObjectRecoveryETAField;
			}
			set
			{
				activelySyncingObjectRecoveryETAField = value;
			}
		}

		[XmlIgnore]
		public bool activelySyncingObjectRecoveryETASpecified
		{
			get
			{
				return activelySyncingObjectRecoveryETAFieldSpecified;
			}
			set
			{
				activelySyncingObjectRecoveryETAFieldSpecified = value;
			}
		}

		[XmlElement(Order = 1)]
		public long queuedForSyncObjectRecoveryETA
		{
			get
			{
				return queuedForSyncObjectRecoveryETAField;
			}
			set
			{
				queuedForSyncObjectRecoveryETAField = value;
			}
		}

		[XmlIgnore]
		public bool queuedForSyncObjectRecoveryETASpecified
		{
			get
			{
				return queuedForSyncObjectRecoveryETAFieldSpecified;
			}
			set
			{
				queuedForSyncObjectRecoveryETAFieldSpecified = value;
			}
		}

		[XmlElement(Order = 2)]
		public long suspendedObjectRecoveryETA
		{
			get
			{
				return suspendedObjectRecoveryETAField;
			}
			set
			{
				suspendedObjectRecoveryETAField = value;
			}
		}

		[XmlIgnore]
		public bool suspendedObjectRecoveryETASpecified
		{
			get
			{
				return suspendedObjectRecoveryETAFieldSpecified;
			}
			set
			{
				suspendedObjectRecoveryETAFieldSpecified = value;
			}
		}

		[XmlElement(Order = 3)]
		public long activeObjectsToSync
		{
			get
			{
				return activeObjectsToSyncField;
			}
			set
			{
				activeObjectsToSyncField = value;
			}
		}

		[XmlIgnore]
		public bool activeObjectsToSyncSpecified
		{
			get
			{
				return activeObjectsToSyncFieldSpecified;
			}
			set
			{
				activeObjectsToSyncFieldSpecified = value;
			}
		}

		[XmlElement(Order = 4)]
		public long queuedObjectsToSync
		{
			get
			{
				return queuedObjectsToSyncField;
			}
			set
			{
				queuedObjectsToSyncField = value;
			}
		}

		[XmlIgnore]
		public bool queuedObjectsToSyncSpecified
		{
			get
			{
				return queuedObjectsToSyncFieldSpecified;
			}
			set
			{
				queuedObjectsToSyncFieldSpecified = value;
			}
		}

		[XmlElement(Order = 5)]
		public long suspendedObjectsToSync
		{
			get
			{
				return suspendedObjectsToSyncField;
			}
			set
			{
				suspendedObjectsToSyncField = value;
			}
		}

		[XmlIgnore]
		public bool suspendedObjectsToSyncSpecified
		{
			get
			{
				return suspendedObjectsToSyncFieldSpecified;
			}
			set
			{
				suspendedObjectsToSyncFieldSpecified = value;
			}
		}

		[XmlElement(Order = 6)]
		public long bytesToSyncForActiveObjects
		{
			get
			{
				return bytesToSyncForActiveObjectsField;
			}
			set
			{
				bytesToSyncForActiveObjectsField = value;
			}
		}

		[XmlIgnore]
		public bool bytesToSyncForActiveObjectsSpecified
		{
			get
			{
				return bytesToSyncForActiveObjectsFieldSpecified;
			}
			set
			{
				bytesToSyncForActiveObjectsFieldSpecified = value;
			}
		}

		[XmlElement(Order = 7)]
		public long bytesToSyncForQueuedObjects
		{
			get
			{
				return bytesToSyncForQueuedObjectsField;
			}
			set
			{
				bytesToSyncForQueuedObjectsField = value;
			}
		}

		[XmlIgnore]
		public bool bytesToSyncForQueuedObjectsSpecified
		{
			get
			{
				return bytesToSyncForQueuedObjectsFieldSpecified;
			}
			set
			{
				bytesToSyncForQueuedObjectsFieldSpecified = value;
			}
		}

		[XmlElement(Order = 8)]
		public long bytesToSyncForSuspendedObjects
		{
			get
			{
				return bytesToSyncForSuspendedObjectsField;
			}
			set
			{
				bytesToSyncForSuspendedObjectsField = value;
			}
		}

		[XmlIgnore]
		public bool bytesToSyncForSuspendedObjectsSpecified
		{
			get
			{
				return bytesToSyncForSuspendedObjectsFieldSpecified;
			}
			set
			{
				bytesToSyncForSuspendedObjectsFieldSpecified = value;
			}
		}
	}
}
namespace Evteto.Calderex.Vim
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:vsan")]
	public class VsanHostVsanObjectSyncQueryResult : DynamicData
	{
		private long totalObjectsToSyncField;

		private bool totalObjectsToSyncFieldSpecified;

		private long totalBytesToSyncField;

		private bool totalBytesToSyncFieldSpecified;

		private long totalRecoveryETAField;

		private bool totalRecoveryETAFieldSpecified;

		private VsanHostVsanObjectSyncState[] objectsField;

		private VsanSyncingObjectRecoveryDetails syncingObjectRecoveryDetailsField;

		[XmlElement(Order = 0)]
		public long totalObjectsToSync
		{
			get
			{
				return totalObjectsToSyncField;
			}
			set
			{
				totalObjectsToSyncField = value;
			}
		}

		[XmlIgnore]
		public bool totalObjectsToSyncSpecified
		{
			get
			{
				return totalObjectsToSyncFieldSpecified;
			}
			set
			{
				totalObjectsToSyncFieldSpecified = value;
			}
		}

		[XmlElement(Order = 1)]
		public long totalBytesToSync
		{
			get
			{
				return totalBytesToSyncField;
			}
			set
			{
				totalBytesToSyncField = value;
			}
		}

		[XmlIgnore]
		public bool totalBytesToSyncSpecified
		{
			get
			{
				return totalBytesToSyncFieldSpecified;
			}
			set
			{
				totalBytesToSyncFieldSpecified = value;
			}
		}

		[XmlElement(Order = 2)]
		public long totalRecoveryETA
		{
			get
			{
				return totalRecoveryETAField;
			}
			set
			{
				totalRecoveryETAField = value;
			}
		}

		[XmlIgnore]
		public bool totalRecoveryETASpecified
		{
			get
			{
				return totalRecoveryETAFieldSpecified;
			}
			set
			{
				totalRecoveryETAFieldSpecified = value;
			}
		}

		[XmlElement("objects", Order = 3)]
		public VsanHostVsanObjectSyncState[] objects
		{
			get
			{
				return objectsField;
			}
			set
			{
				objectsField = value;
			}
		}

		[XmlElement(Order = 4)]
		public VsanSyncingObjectRecoveryDetails syncingObjectRecoveryDetails
		{
			get
			{
				return syncingObjectRecoveryDetailsField;
			}
			set
			{
				syncingObjectRecoveryDetailsField = value;
			}
		}
	}
}
namespace Evteto.Calderex.Vim
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:vsan")]
	public class VsanObjectProfileInfo : DynamicData
	{
		private string vsanObjectUuidField;

		private string spbmProfileIdField;

		private int spbmProfileGenerationNumField;

		[XmlElement(Order = 0)]
		public string vsanObjectUuid
		{
			get
			{
				return vsanObjectUuidField;
			}
			set
			{
				vsanObjectUuidField = value;
			}
		}

		[XmlElement(Order = 1)]
		public string spbmProfileId
		{
			get
			{
				return spbmProfileIdField;
			}
			set
			{
				spbmProfileIdField = value;
			}
		}

		[XmlElement(Order = 2)]
		public int spbmProfileGenerationNum
		{
			get
			{
				return spbmProfileGenerationNumField;
			}
			set
			{
				spbmProfileGenerationNumField = value;
			}
		}
	}
}
namespace Evteto.Calderex.Vim
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:vsan")]
	public class VimVsanHostVsanManagedPMemInfo : DynamicData
	{
		private ManagedObjectReference[] localPMemDatastoresField;

		[XmlElement("localPMemDatastores", Order = 0)]
		public ManagedObjectReference[] localPMemDatastores
		{
			get
			{
				return localPMemDatastoresField;
			}
			set
			{
				localPMemDatastoresField = value;
			}
		}
	}
}
namespace Evteto.Calderex.Vim
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:vsan")]
	public class VimVsanHostVsanManagedDisksInfo : DynamicData
	{
		private VimVsanHostVsanDirectStorage[] vSANDirectDisksField;

		private VimVsanHostDiskMapInfoEx[] vSANDiskMapInfoField;

		private VimVsanHostVsanManagedPMemInfo vSANPMemInfoField;

		private VimVsanHostStoragePoolInfo[] storagePoolsField;

		[XmlElement("vSANDirectDisks", Order = 0)]
		public VimVsanHostVsanDirectStorage[] vSANDirectDisks
		{
			get
			{
				return vSANDirectDisksField;
			}
			set
			{
				vSANDirectDisksField = value;
			}
		}

		[XmlElement("vSANDiskMapInfo", Order = 1)]
		public VimVsanHostDiskMapInfoEx[] vSANDiskMapInfo
		{
			get
			{
				return vSANDiskMapInfoField;
			}
			set
			{
				vSANDiskMapInfoField = value;
			}
		}

		[XmlElement(Order = 2)]
		public VimVsanHostVsanManagedPMemInfo vSANPMemInfo
		{
			get
			{
				return vSANPMemInfoField;
			}
			set
			{
				vSANPMemInfoField = value;
			}
		}

		[XmlElement("storagePools", Order = 3)]
		public VimVsanHostStoragePoolInfo[] storagePools
		{
			get
			{
				return storagePoolsField;
			}
			set
			{
				storagePoolsField = value;
			}
		}
	}
}
namespace Evteto.Calderex.Vim
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:vsan")]
	public class VsanComplianceQuerySpec : DynamicData
	{
		private string[] uuidsField;

		private string spbmProfileIdField;

		private int spbmProfileGenerationIdField;

		private bool spbmProfileGenerationIdFieldSpecified;

		[XmlElement("uuids", Order = 0)]
		public string[] uuids
		{
			get
			{
				return uuidsField;
			}
			set
			{
				uuidsField = value;
			}
		}

		[XmlElement(Order = 1)]
		public string spbmProfileId
		{
			get
			{
				return spbmProfileIdField;
			}
			set
			{
				spbmProfileIdField = value;
			}
		}

		[XmlElement(Order = 2)]
		public int spbmProfileGenerationId
		{
			get
			{
				return spbmProfileGenerationIdField;
			}
			set
			{
				spbmProfileGenerationIdField = value;
			}
		}

		[XmlIgnore]
		public bool spbmProfileGenerationIdSpecified
		{
			get
			{
				return spbmProfileGenerationIdFieldSpecified;
			}
			set
			{
				spbmProfileGenerationIdFieldSpecified = value;
			}
		}
	}
}
namespace Evteto.Calderex.Vim
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:vsan")]
	public class VsanHostAssociatedObjectsResult : DynamicData
	{
		private VsanHostAssociatedObjects[] dataField;

		private int offsetField;

		private int limitField;

		[XmlElement("data", Order = 0)]
		public VsanHostAssociatedObjects[] data
		{
			get
			{
				return dataField;
			}
			set
			{
				dataField = value;
			}
		}

		[XmlElement(Order = 1)]
		public int offset
		{
			get
			{
				return offsetField;
			}
			set
			{
				offsetField = value;
			}
		}

		[XmlElement(Order = 2)]
		public int limit
		{
			get
			{
				return limitField;
			}
			set
			{
				limitField = value;
			}
		}
	}
}
namespace Evteto.Calderex.Vim
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:vsan")]
	public class VimVsanHostUpdateStoragePoolDiskSpec : DynamicData
	{
		private string[] diskUuidsField;

		private long diskFormatVersionField;

		private bool diskFormatVersionFieldSpecified;

		[XmlElement("diskUuids", Order = 0)]
		public string[] diskUuids
		{
			get
			{
				return diskUuidsField;
			}
			set
			{
				diskUuidsField = value;
			}
		}

		[XmlElement(Order = 1)]
		public long diskFormatVersion
		{
			get
			{
				return diskFormatVersionField;
			}
			set
			{
				diskFormatVersionField = value;
			}
		}

		[XmlIgnore]
		public bool diskFormatVersionSpecified
		{
			get
			{
				return diskFormatVersionFieldSpecified;
			}
			set
			{
				diskFormatVersionFieldSpecified = value;
			}
		}
	}
}
namespace Evteto.Calderex.Vim
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:vsan")]
	public class VimVsanHostTrimDiskSpec : DynamicData
	{
		private VimVsanHostTrimDiskEntry[] disksField;

		[XmlElement("disks", Order = 0)]
		public VimVsanHostTrimDiskEntry[] disks
		{
			get
			{
				return disksField;
			}
			set
			{
				disksField = value;
			}
		}
	}
}
namespace Evteto.Calderex.Vim
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:vsan")]
	public class VsanComplianceResult : DynamicData
	{
		private DateTime checkTimeField;

		private string policyIdField;

		private int policyGenField;

		private bool policyGenFieldSpecified;

		private VsanComplianceDetail[] objComplianceDetailField;

		[XmlElement(Order = 0)]
		public DateTime checkTime
		{
			get
			{
				return checkTimeField;
			}
			set
			{
				checkTimeField = value;
			}
		}

		[XmlElement(Order = 1)]
		public string policyId
		{
			get
			{
				return policyIdField;
			}
			set
			{
				policyIdField = value;
			}
		}

		[XmlElement(Order = 2)]
		public int policyGen
		{
			get
			{
				return policyGenField;
			}
			set
			{
				policyGenField = value;
			}
		}

		[XmlIgnore]
		public bool policyGenSpecified
		{
			get
			{
				return policyGenFieldSpecified;
			}
			set
			{
				policyGenFieldSpecified = value;
			}
		}

		[XmlElement("objComplianceDetail", Order = 3)]
		public VsanComplianceDetail[] objComplianceDetail
		{
			get
			{
				return objComplianceDetailField;
			}
			set
			{
				objComplianceDetailField = value;
			}
		}
	}
}
namespace Evteto.Calderex.Vim
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:vsan")]
	public class VsanHostAboutInfoEx : DynamicData
	{
		private string nameField;

		private string versionField;

		private string buildField;

		private string buildTypeField;

		private string apiVersionField;

		[XmlElement(Order = 0)]
		public string name
		{
			get
			{
				return nameField;
			}
			set
			{
				nameField = value;
			}
		}

		[XmlElement(Order = 1)]
		public string version
		{
			get
			{
				return versionField;
			}
			set
			{
				versionField = value;
			}
		}

		[XmlElement(Order = 2)]
		public string build
		{
			get
			{
				return buildField;
			}
			set
			{
				buildField = value;
			}
		}

		[XmlElement(Order = 3)]
		public string buildType
		{
			get
			{
				return buildTypeField;
			}
			set
			{
				buildTypeField = value;
			}
		}

		[XmlElement(Order = 4)]
		public string apiVersion
		{
			get
			{
				return apiVersionField;
			}
			set
			{
				apiVersionField = value;
			}
		}
	}
}
namespace Evteto.Calderex.Vim
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:vsan")]
	public class VsanXvcClientInfoSpec : DynamicData
	{
		private string clientVcField;

		private string vcUuidField;

		private string vcVersionField;

		private ManagedObjectReference clusterField;

		private string clusterNameField;

		private string clusterUuidField;

		private string vsanFormatVersionField;

		private string minVsanFormatVersionField;

		private ManagedObjectReference[] datastoreField;

		[XmlElement(Order = 0)]
		public string clientVc
		{
			get
			{
				return clientVcField;
			}
			set
			{
				clientVcField = value;
			}
		}

		[XmlElement(Order = 1)]
		public string vcUuid
		{
			get
			{
				return vcUuidField;
			}
			set
			{
				vcUuidField = value;
			}
		}

		[XmlElement(Order = 2)]
		public string vcVersion
		{
			get
			{
				return vcVersionField;
			}
			set
			{
				vcVersionField = value;
			}
		}

		[XmlElement(Order = 3)]
		public ManagedObjectReference cluster
		{
			get
			{
				return clusterField;
			}
			set
			{
				clusterField = value;
			}
		}

		[XmlElement(Order = 4)]
		public string clusterName
		{
			get
			{
				return clusterNameField;
			}
			set
			{
				clusterNameField = value;
			}
		}

		[XmlElement(Order = 5)]
		public string clusterUuid
		{
			get
			{
				return clusterUuidField;
			}
			set
			{
				clusterUuidField = value;
			}
		}

		[XmlElement(Order = 6)]
		public string vsanFormatVersion
		{
			get
			{
				return vsanFormatVersionField;
			}
			set
			{
				vsanFormatVersionField = value;
			}
		}

		[XmlElement(Order = 7)]
		public string minVsanFormatVersion
		{
			get
			{
				return minVsanFormatVersionField;
			}
			set
			{
				minVsanFormatVersionField = value;
			}
		}

		[XmlElement("datastore", Order = 8)]
		public ManagedObjectReference[] datastore
		{
			get
			{
				return datastoreField;
			}
			set
			{
				datastoreField = value;
			}
		}
	}
}
namespace Evteto.Calderex.Vim
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:vsan")]
	public class VsanVibInstallPreflightStatus : DynamicData
	{
		private bool manualVmotionRequiredField;

		private bool rollingRequiredField;

		[XmlElement(Order = 0)]
		public bool manualVmotionRequired
		{
			get
			{
				return manualVmotionRequiredField;
			}
			set
			{
				manualVmotionRequiredField = value;
			}
		}

		[XmlElement(Order = 1)]
		public bool rollingRequired
		{
			get
			{
				return rollingRequiredField;
			}
			set
			{
				rollingRequiredField = value;
			}
		}
	}
}
namespace Evteto.Calderex.Vim
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:vsan")]
	public class VsanSnapshotQuerySpec : DynamicData
	{
		private string datastoreUuidField;

		private string[] objectUuidsField;

		private string snapshotTypeField;

		private string creatorField;

		private bool includeDescriptorPathField;

		private bool includeDescriptorPathFieldSpecified;

		[XmlElement(Order = 0)]
		public string datastoreUuid
		{
			get
			{
				return datastoreUuidField;
			}
			set
			{
				datastoreUuidField = value;
			}
		}

		[XmlElement("objectUuids", Order = 1)]
		public string[] objectUuids
		{
			get
			{
				return objectUuidsField;
			}
			set
			{
				objectUuidsField = value;
			}
		}

		[XmlElement(Order = 2)]
		public string snapshotType
		{
			get
			{
				return snapshotTypeField;
			}
			set
			{
				snapshotTypeField = value;
			}
		}

		[XmlElement(Order = 3)]
		public string creator
		{
			get
			{
				return creatorField;
			}
			set
			{
				creatorField = value;
			}
		}

		[XmlElement(Order = 4)]
		public bool includeDescriptorPath
		{
			get
			{
				return includeDescriptorPathField;
			}
			set
			{
				includeDescriptorPathField = value;
			}
		}

		[XmlIgnore]
		public bool includeDescriptorPathSpecified
		{
			get
			{
				return includeDescriptorPathFieldSpecified;
			}
			set
			{
				includeDescriptorPathFieldSpecified = value;
			}
		}
	}
}
namespace Evteto.Calderex.Vim
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:vsan")]
	public class VsanSnapshotQueryResult : DynamicData
	{
		private VsanObjectDetail[] objectsField;

		[XmlElement("objects", Order = 0)]
		public VsanObjectDetail[] objects
		{
			get
			{
				return objectsField;
			}
			set
			{
				objectsField = value;
			}
		}
	}
}
