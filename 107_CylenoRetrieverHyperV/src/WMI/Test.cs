/*
 * Diagnostic routines that connect over WMI with a user name and password and return plain-text
 * reports instead of filling an inventory store. GetHosts lists cluster node names from the
 * root\mscluster namespace. TestHost walks a Hyper-V host's storage allocations and computer
 * systems and, for disks on UNC paths, asks the host for VHD details; TestShare requests those
 * details for a single path. Both VHD routes end in getDiskXml, which invokes a method on
 * Msvm_ImageManagementService, polls any asynchronous job and returns a log of each step. A shared
 * static lock lets only one such call run at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Text;
using System.Threading;
using Utilities;
using Cyleno.Retriever.WMI;


namespace Cyleno.Retriever.HyperV.WMI
{
    public static class Test
    {
        /// <summary>
        /// Shared by every caller in the process, so concurrent getDiskXml calls, even against
        /// different hosts, run one after another.
        /// </summary>
        private static volatile object _lockObject = new object();
        /// <summary>
        /// Only Starting and Running keep the polling loop in getDiskXml going; any other state
        /// ends it, and only Completed counts as success.
        /// </summary>
        enum JobState : ushort
        {
            Starting = 3,
            Running = 4,
            Completed = 7
        }

        /// <summary>
        /// Each public call gets a fresh helper and so a fresh WMI cache.
        /// </summary>
        private static WMIHelper GetWmiHelper(string user, string pass)
        {
            return new WMIHelper(new Credentials(user, pass));
        }

        public static List<string> GetHosts(string cluster, string user, string pass)
        {
            List<string> nodes = new List<string>();

            var wmiHelper = GetWmiHelper(user, pass);
            // Connects to the cluster's WMI namespace and collects each MSCluster_Node's Name in
            // enumeration order; an empty list means no node instances came back.
            var clusterCache = wmiHelper.GetInvoker(cluster, @"root\mscluster");
            foreach (ManagementObject n in wmiHelper.Cache.CacheGetInstances(clusterCache, "MSCluster_Node"))
            {
                nodes.Add(n.GetStringValue("Name"));
            }

            return nodes;
        }

        //test hyper-v host
        public static StringBuilder TestHost(string host, string user, string pass)
        {
            StringBuilder result = new StringBuilder();
            WMIHelper wmiHelper = GetWmiHelper(user, pass);
            WMIInvoker visigo_host = wmiHelper.GetInvoker(host, @"root\virtualization\v2");
            // Maps the value of a storage allocation's Parent property to that allocation, so a
            // resource allocation found later by its __PATH can be matched with its storage entry.
            Dictionary<string, ManagementObject> ManagementObjectDictionary = new Dictionary<string, ManagementObject>();

            foreach (ManagementObject otherStorageAlocation in
                wmiHelper.Cache.CacheGetInstances(visigo_host, "Msvm_StorageAllocationSettingData"))
            {
                // Allocations without a Parent are skipped, since they could never be matched
                // later.
                string pathKey = otherStorageAlocation.GetStringValue("Parent");
                if (!string.IsNullOrEmpty(pathKey))
                {
                    string[] HostResource = otherStorageAlocation.GetValue("HostResource") as string[];
                    if (HostResource != null
                        && HostResource.Length > 0)
                    {
                        // Every parented storage allocation's first host resource is listed first,
                        // unindented, ahead of the per-system sections.
                        result.AppendLine(HostResource[0]);
                    }

                    // Add throws on a second allocation with the same Parent, which ends TestHost
                    // with that exception.
                    ManagementObjectDictionary.Add(pathKey,
                                                   otherStorageAlocation);
                }
            }

            // Association classes used to reach a system's setting data. The snapshot-related
            // class names differ between the v2 provider and the older one, so the list is
            // completed according to IsV2.
            List<string> virtualSettingQueryStrings = new List<string>
            {
                "Msvm_ElementSettingData",
                "Msvm_SettingsDefineState",
            };
            if(visigo_host.IsV2)
            {
                virtualSettingQueryStrings.Add("Msvm_SnapshotOfVirtualSystem");
                virtualSettingQueryStrings.Add("Msvm_LastAppliedSnapshot");
                virtualSettingQueryStrings.Add("Msvm_MostCurrentSnapshotInBranch");
            }
            else
            {
                virtualSettingQueryStrings.Add("Msvm_PreviousSettingData");
                virtualSettingQueryStrings.Add("Msvm_LastAppliedSettingData");
            }

            foreach (ManagementObject msvmObj in
                wmiHelper.Cache.CacheGetInstances(visigo_host,
                    "Msvm_ComputerSystem"))
            {
                
                // Each computer system's name heads its section, and its matching disks follow,
                // indented by a tab.
                result.AppendLine(msvmObj.GetStringValue("ElementName"));
                foreach (
                    ManagementObject virtualSetting in 
                        wmiHelper.Cache.CacheGetRelated(visigo_host, 
                            msvmObj,
                            WmiCache.LookupType.Associators,
                            "Msvm_VirtualSystemSettingData",
                            virtualSettingQueryStrings.ToArray()))
                {
                    // For each setting-data object, walks the component association to its
                    // resource allocation entries.
                    foreach (ManagementObject item in wmiHelper.Cache.CacheGetRelated(visigo_host, virtualSetting,
                                                                       WmiCache.LookupType.Associators,
                                                                       "Msvm_ResourceAllocationSettingData",
                                                                       new[]
                                                                           {"Msvm_VirtualSystemSettingDataComponent"}))
                    {
                        var ResourceType = Convert.ToUInt16(item.GetValue("ResourceType"));
                        // Only entries of resource type 17 are examined further.
                        if (ResourceType == 17)
                        {
                            string path = item.GetStringValue("__PATH");
                            if (ManagementObjectDictionary.ContainsKey(path))
                            {
                                string[] HostResource = ManagementObjectDictionary[path].GetValue("HostResource") as string[];
                                // Only a storage entry whose first host resource starts with two
                                // backslashes, as in \\server\share\disk.vhdx, is queried; other
                                // paths are left out of the report.
                                if (HostResource != null
                                    && HostResource.Length > 0
                                    && HostResource[0].StartsWith(@"\\"))
                                {
                                    result.AppendLine("\t" + HostResource[0]);

                                    // Appends the whole log from getDiskXml, error text included,
                                    // because that method reports failures in its returned string
                                    // rather than by throwing.
                                    var sRes = getDiskXml(HostResource[0],
                                                          "GetVirtualHardDiskSettingData",
                                                          "SettingData",
                                                          visigo_host,
                                                          wmiHelper.Cache);
                                    result.AppendLine(sRes);
                                }
                            }
                        }
                    }
                    
                }
            }
            return result;
        }

        /// <summary>
        /// Queries one VHD path directly through the given host's v2 virtualization namespace,
        /// without walking any systems.
        /// </summary>
        public static StringBuilder TestShare(string path, string host, string user, string pass)
        {
            StringBuilder result = new StringBuilder();
            WMIHelper wmiHelper = GetWmiHelper(user, pass);
            var wmiInvoker = wmiHelper.GetInvoker(host, @"root\virtualization\v2");
            var newres = getDiskXml(path, "GetVirtualHardDiskSettingData", "SettingData", wmiInvoker, wmiHelper.Cache);
            result.AppendLine(newres);
            return result;
        }


        /// <summary>
        /// Returns a step-by-step log, not just the out parameter. On success it holds a start
        /// line, a success line and the value of outParamName; on failure it holds error text, and
        /// exceptions are caught and written into the log.
        /// </summary>
        private static string getDiskXml(string path, string methodName, string outParamName, WMIInvoker wmiInvoker, WmiCache wmiCache)
        {
            StringBuilder errMsg = new StringBuilder();
            lock (_lockObject)
            {
                string sRes = null;
                bool isException = false;
                try
                {
                    ManagementBaseObject inParams = null;
                    ManagementBaseObject outParams = null;
                    uint ReturnValue;
                    // Any failure in locating the service or invoking the method is recorded and
                    // leaves outParams null. If no service instance exists, FirstOrDefault yields
                    // null and the call on it throws into this catch.
                    try
                    {
                        errMsg.AppendFormat("Retrieving vhd information from {0}\n", path);
                        var imageManagementService =
                            wmiCache
                            .CacheGetInstances(wmiInvoker, "Msvm_ImageManagementService")
                            .FirstOrDefault();

                        inParams = imageManagementService.GetMethodParameters(methodName);
                        inParams["Path"] = path;
                        outParams = imageManagementService.InvokeMethod(methodName, inParams, null);
                    }
                    catch (Exception ex)
                    {
                        string str = "Failed to invoke GetVirtualHardDiskInfo of Msvm_ImageManagementService";
                        errMsg.AppendLine(str);
                        errMsg.AppendLine(ex.Message);
                    }

                    if (outParams == null)
                    {
                        // Returning from inside the lock releases it; the log so far explains why
                        // no result was produced.
                        return errMsg.ToString();
                    }

                    ReturnValue = (UInt32)outParams.GetValue("ReturnValue");

                    if (ReturnValue == 4096) //async operation
                    {
                        // The job's path comes from the out parameters, and the job object is
                        // fetched once and then refreshed in the loop below.
                        string jobPath = (string)outParams.GetValue("Job");
                        ManagementObject job = wmiCache.CacheGetInstance(wmiInvoker, jobPath);

                        JobState jobState;
                        // Polls every 100 ms up to 9000 times, so a job is waited on for about 900
                        // seconds (15 minutes) before the loop gives up.
                        Int32 MaxCounter = 9000;

                        do
                        {
                            Thread.Sleep(100);
                            // Get refreshes the job from the provider; without it, JobState would
                            // never change between iterations.
                            job.Get();
                            jobState = (JobState)(UInt16)job.GetValue("JobState");
                            if (jobState != JobState.Starting && jobState != JobState.Running)
                            {
                                break;
                            }

                        } while (--MaxCounter > 0);

                        // A job still starting or running when the counter ran out also lands here
                        // and is reported as an error.
                        if (jobState != JobState.Completed) //error
                        {
                            string errorDescription = job.GetStringValue("ErrorDescription");
                            string errorCode = job.GetStringValue("ErrorCode");
                            if (string.IsNullOrEmpty(errorDescription))
                            {
                                // Falls back to the code table when the job gives no description;
                                // for example, ErrorCode 32772 reads as Timeout.
                                errorDescription = getErrorMsgByCode(errorCode);
                            }

                            isException = true;

                            // The Exception is built only to format the message text; it is
                            // appended to the log and never thrown.
                            errMsg.AppendLine(new Exception(
                                string.Format("Failed to get VHD file information {2}. ErrorCode: {0}. ErrorDescription: {1}",
                                              errorCode,
                                              errorDescription,
                                              path)).ToString());
                        }
                    }
                    else if (ReturnValue != 0)  //error
                    {

                        isException = true;

                        errMsg.AppendLine(new Exception(
                            string.Format("Failed to get VHD file information {1}. ReturnValue: {0}",
                                        ReturnValue,
                                        path)).ToString());
                    }

                    if (!isException)
                    {
                        errMsg.AppendFormat("Retrieving vhd information from {0} was successful.\n", path);
                    }

                    // Read even after an error has been logged; a null value appends an empty
                    // line, and any exception here falls to the outer catch.
                    sRes = (string)outParams.GetValue(outParamName);
                    errMsg.AppendLine(sRes);
                }
                catch (Exception ex)
                {
                    errMsg.AppendLine(ex.ToString());
                }
            }
            return errMsg.ToString();
        }

        /// <summary>
        /// Text for a numeric job error code. Null becomes 0 through Convert.ToInt32, and
        /// non-numeric text leaves -1 after the swallowed exception, so both return Unknown.
        /// </summary>
        private static string getErrorMsgByCode(string errCode)
        {
            int code = -1;
            try
            {
                code = Convert.ToInt32(errCode);
            }
            catch
            {
            }
            switch (code)
            {
                case 32768:
                    return "Failed";
                case 32769:
                    return "Access Denied";
                case 32770:
                    return "Not Supported";
                case 32771:
                    return "Status is unknown";
                case 32772:
                    return "Timeout";
                case 32773:
                    return "Invalid parameter";
                case 32774:
                    return "System is in use";
                case 32775:
                    return "Invalid state for this operation";
                case 32776:
                    return "Incorrect data type";
                case 32777:
                    return "System is not available";
                case 32778:
                    return "Out of memory";
                case 32779:
                    return "File Not Found";
                default:
                    return "Unknown";
            }

        }
    }
}
