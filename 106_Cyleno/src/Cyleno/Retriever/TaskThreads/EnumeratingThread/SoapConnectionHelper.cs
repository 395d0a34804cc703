/*
 * Static helpers for a container's EvteTo SOAP connection. They pick the root object to navigate
 * from, parse the container's stored moRef string, create the connection with a timeout taken from
 * the registry, and write changed server details back to the container row.
 */
using System;
using DBCommon;
using DBPrivate;
using Evteto.Calderex.Vim;
using MelneRio.NetSec;
using Cyleno.Visoap;
using Utilities;

namespace Cyleno.Retriever.TaskThreads.EnumeratingThread
{
    public static class SoapConnectionHelper
    {
        /// <summary>
        /// Returns predefined by user Root object of container or soap Root object
        /// </summary>
        /// <param name="cont">Reports container</param>
        /// <param name="soapRootObj">EvteTo root object to navigate at</param>
        public static ManagedObjectReference GetValidRootObject(EvteToContainer cont, ManagedObjectReference soapRootObj)
        {
            // The container's own root object wins. GetManagedObjRef returns null when none is
            // stored, and then the SOAP root is used.
            var containerObj = GetManagedObjRef(cont);
            return containerObj ?? soapRootObj;
        }

        /// <summary>
        /// Builds a managed object reference from the container's root object moRef string
        /// </summary>
        /// <param name="cont">Reports container</param>
        public static ManagedObjectReference GetManagedObjRef(EvteToContainer cont)
        {
            if (cont == null)
                throw new ArgumentNullException("Failed in getting managed object reference due to container reference is null.");

            if (String.IsNullOrEmpty(cont.RootObjectMoRef))
                return null;

            // The string must hold exactly one '|': "A|B" gives type "A" and Value "B", while "AB"
            // or "A|B|C" throws.
            var objectDescriptor = cont.RootObjectMoRef.Split('|');
            if (objectDescriptor.Length != 2)
                throw new ArgumentNullException("Failed in getting managed object reference due to moRef string format is invalid.");

            return new ManagedObjectReference
            {
                type = objectDescriptor[0],
                Value = objectDescriptor[1]
            };
        }

        public static CSoapConnection CreateSoapConnection(EvteToContainer cont, INetSecPolicy netSecPolicy)
        {
            // The timeout is read from the registry on each call, so a changed setting applies to
            // the next connection.
            TimeSpan connectTimeout = ReporterRegistrySettings.VimServiceConnectTimeout;
            return new CSoapConnection(cont.HostCreds, connectTimeout, netSecPolicy);
        }

        /// <summary>
        /// Each of the three database writes runs only when its value differs. ApiVersion and
        /// InstanceUuid are compared ignoring case, so a change in case alone is not written. The
        /// container object itself is not updated here.
        /// </summary>
        public static void SetContainerInfo(EvteToContainer container, bool isVirtualCenter, CAboutInfo about)
        {
            if (container.IsVirtualCenter != isVirtualCenter)
                DBProvider.Common.SetContainerIsVirtualCenter(container.ID, isVirtualCenter);
            if (String.Compare(container.ApiVersion, about.ApiVersion, true) != 0)
                DBProvider.Common.SetContainerApiVersion(container.ID, about.ApiVersion);
            if (String.Compare(container.InstanceUuid, about.InstanceUuid, true) != 0)
                DBProvider.Common.SetContainerInstanceUuid(container.ID, about.InstanceUuid);
        }
    }
}
