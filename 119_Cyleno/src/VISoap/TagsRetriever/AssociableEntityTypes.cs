/*
 * Turns type-name strings into the names used for searching. Each known name or alias becomes the
 * name of one VIObjectType member, or one of two fixed strings for the two library types. Names
 * are compared without regard to case, using current-culture rules. An unknown name is logged as a
 * warning and handed back unchanged, so the method never fails on unexpected input.
 */
namespace VISoap.TagsRetriever
{
	using System;

	using DataSets;

	using Utilities;

	internal static class AssociableEntityTypes
	{
		// since this class value 'associable entity types' are imported from Vcenter
		// which is delivered with SDK separately 
		// we cannot use those object however need values to search
		// so those are const values for search purposes

		private const string StoragePod = "StoragePod";
		private const string DatastoreCluster = "DatastoreCluster";
		private const string EvtetoDistributedVirtualSwitch = "EvtetoDistributedVirtualSwitch";
		private const string DistributedSwitch = "DistributedSwitch";
		private const string DistributedVirtualSwitch = "DistributedVirtualSwitch";
		private const string Datacenter = "Datacenter";
		private const string ClusterComputeResource = "ClusterComputeResource";
		private const string Cluster = "Cluster";
		private const string Folder = "Folder";
		private const string Datastore = "Datastore";
		private const string vApp = "vApp";
		private const string VirtualApp = "VirtualApp";
		private const string HostSystem = "HostSystem";
		private const string VMHost = "VMHost";
		private const string ContentLibrary = "com.evteto.content.Library";
		private const string VirtualMachine = "VirtualMachine";
		private const string LibraryItem = "com.evteto.content.library.Item";
		private const string HostNetwork = "HostNetwork";
		private const string DistributedVirtualPortgroup = "DistributedVirtualPortgroup";
		private const string DistributedPortGroup = "DistributedPortGroup";
		private const string ResourcePool = "ResourcePool";

		/// <summary>
		/// The checks run in a fixed order and the first match returns. For example, "cluster" or
		/// "CLUSTER" both yield "ClusterComputeResource". A null sType matches none of the checks,
		/// because the static string.Equals returns false against a non-null constant. It is then
		/// logged and returned as null.
		/// </summary>
		public static string GetValidType(string sType)
		{
			if (string.Equals(sType, StoragePod, StringComparison.CurrentCultureIgnoreCase) ||
				string.Equals(sType, DatastoreCluster, StringComparison.CurrentCultureIgnoreCase))
			{
				// Enum ToString gives the member name, so both "DatastoreCluster" and "storagepod"
				// come back as "StoragePod".
				return VIObjectType.StoragePod.ToString();
			}

			// Three spellings fold into one result, so callers can search by a single name
			// whatever spelling the input used.
			if (string.Equals(sType, EvtetoDistributedVirtualSwitch, StringComparison.CurrentCultureIgnoreCase) ||
				string.Equals(sType, DistributedSwitch, StringComparison.CurrentCultureIgnoreCase) ||
				string.Equals(sType, DistributedVirtualSwitch, StringComparison.CurrentCultureIgnoreCase))
			{
				return VIObjectType.DistributedVirtualSwitch.ToString();
			}

			if (string.Equals(sType, Datacenter, StringComparison.CurrentCultureIgnoreCase))
			{
				return VIObjectType.Datacenter.ToString();
			}

			if (string.Equals(sType, ClusterComputeResource, StringComparison.CurrentCultureIgnoreCase) ||
				string.Equals(sType, Cluster, StringComparison.CurrentCultureIgnoreCase))
			{
				return VIObjectType.ClusterComputeResource.ToString();
			}

			if (string.Equals(sType, Folder, StringComparison.CurrentCultureIgnoreCase))
			{
				return VIObjectType.Folder.ToString();
			}

			if (string.Equals(sType, Datastore, StringComparison.CurrentCultureIgnoreCase))
			{
				// Here the returned name differs from the input: "Datastore" yields "Storage".
				return VIObjectType.Storage.ToString();
			}

			if (string.Equals(sType, vApp, StringComparison.CurrentCultureIgnoreCase) ||
				string.Equals(sType, VirtualApp, StringComparison.CurrentCultureIgnoreCase))
			{
				return VIObjectType.VirtualApp.ToString();
			}

			if (string.Equals(sType, HostSystem, StringComparison.CurrentCultureIgnoreCase) ||
				string.Equals(sType, VMHost, StringComparison.CurrentCultureIgnoreCase))
			{
				return VIObjectType.HostSystem.ToString();
			}

			if (string.Equals(sType, ContentLibrary, StringComparison.CurrentCultureIgnoreCase))
			{
				// No VIObjectType member is used for this type, so the result is this literal
				// string and not an enum name.
				return "ContentLibrary";
			}

			if (string.Equals(sType, VirtualMachine, StringComparison.CurrentCultureIgnoreCase))
			{
				return VIObjectType.VirtualMachine.ToString();
			}

			if (string.Equals(sType, LibraryItem, StringComparison.CurrentCultureIgnoreCase))
			{
				return "LibraryItem";
			}

			if (string.Equals(sType, HostNetwork, StringComparison.CurrentCultureIgnoreCase))
			{
				// "HostNetwork" becomes "Network". An input of "Network" itself is not in any
				// check, so it reaches the fallback.
				return VIObjectType.Network.ToString();
			}

			if (string.Equals(sType, DistributedVirtualPortgroup, StringComparison.CurrentCultureIgnoreCase) ||
				string.Equals(sType, DistributedPortGroup, StringComparison.CurrentCultureIgnoreCase))
			{
				return VIObjectType.DistributedVirtualPortgroup.ToString();
			}

			if (string.Equals(sType, ResourcePool, StringComparison.CurrentCultureIgnoreCase))
			{
				return VIObjectType.ResourcePool.ToString();
			}

			// The fallback returns the raw input after the warning. For example, "Network" comes
			// back as "Network" with a warning logged, and callers must accept names outside the
			// mapped set.
			BaseLog.WriteWarn($"[{nameof(AssociableEntityTypes)}] Unknown type: {sType}");
			return sType;
		}
	}
}
