/*
 * Builds a read-only snapshot record from a WMI object and offers a static helper that deletes a
 * snapshot through WMI. The record keeps the InstanceID as its reference value, the ElementName,
 * and a creation time converted to UTC. The helper picks the service class, method name and
 * parameter name by whether the invoker is V2, and whether child snapshots go too. It returns the
 * job object when the call starts an asynchronous job, returns null when the call finished at
 * once, and throws on any other return code.
 */
using System;
using System.Management;

using MelneRio.DataLoader.WMI;
using System.Linq;

using MelneRio.DataProvider.Api.EntityInterfaces.HyperV;

namespace MelneRio.DataProvider.HyperV.Entities
{
   internal class HvVmSnapshot : IHvVmShapshot
    {
        public string MorefValue
        {
            get;
            private set;
        }

        public string Name
        {
            get;
            private set;
        }

        public DateTime CreationTime
        {
            get;
            private set;
        }

        public HvVmSnapshot(ManagementObject i_WmiObj)
        {
            MorefValue = i_WmiObj["InstanceID"].ToString();
            Name = i_WmiObj["ElementName"].ToString();
            // CreationTime arrives as a CIM datetime string; it is converted to a DateTime and
            // then to UTC, so every stored time is on one clock.
            CreationTime = ManagementDateTimeConverter.ToDateTime((string)i_WmiObj["CreationTime"]).ToUniversalTime();
        }


        public static ManagementObject RemoveSnapshot(ManagementObject i_Snapshot, bool i_RemoveChildren, WMIInvoker i_Invoker)
        {
            ManagementBaseObject removeOutParams = null;
            // On V2 the snapshot service is used, and the two methods name their input
            // differently: SnapshotSettingData for the tree and AffectedSnapshot for a single
            // snapshot.
            if (i_Invoker.IsV2)
            {
                ManagementObject snapshotsSrv = i_Invoker.GetInstances("Msvm_VirtualSystemSnapshotService").OfType<ManagementObject>().FirstOrDefault();

                if (i_RemoveChildren)
                {
                    ManagementBaseObject removeInParams = snapshotsSrv.GetMethodParameters("DestroySnapshotTree");
                    removeInParams["SnapshotSettingData"] = i_Snapshot.Path.Path;
                    removeOutParams = snapshotsSrv.InvokeMethod("DestroySnapshotTree", removeInParams, null);
                }
                else
                { 
                    ManagementBaseObject removeInParams = snapshotsSrv.GetMethodParameters("DestroySnapshot");
                    removeInParams["AffectedSnapshot"] = i_Snapshot.Path.Path;
                    removeOutParams = snapshotsSrv.InvokeMethod("DestroySnapshot", removeInParams, null);
                }
            }
            else
            {
                ManagementObject imagingSrv = i_Invoker.GetInstances("Msvm_VirtualSystemManagementService").OfType<ManagementObject>().FirstOrDefault();
                // The non-V2 management service takes SnapshotSettingData for both methods, so
                // only the method name changes with i_RemoveChildren.
                string methodName = i_RemoveChildren ? "RemoveVirtualSystemSnapshotTree" : "RemoveVirtualSystemSnapshot";

                ManagementBaseObject removeInParams = imagingSrv.GetMethodParameters(methodName);
                removeInParams["SnapshotSettingData"] = i_Snapshot.Path.Path;
                removeOutParams = imagingSrv.InvokeMethod(methodName, removeInParams, null);
            }

            uint results = (uint)removeOutParams["ReturnValue"];
            string jobPath = (string)removeOutParams["Job"];

            // A return value of 0x1000 means the method accepted its parameters and started a job,
            // whose path is in the Job output.
            const uint JobPending = 0x1000;

            if (results == JobPending)
            {
                // The caller gets the job instance and must track its completion; the removal is
                // not finished when this returns.
                return i_Invoker.GetInstance(jobPath);
            }

            if (results != 0)
            {
                throw new Exception("Failed to run requested direct VM operation");
            }

            // Null tells the caller that the removal completed synchronously and there is no job
            // to wait on.
            return null;
        }
    }
}
