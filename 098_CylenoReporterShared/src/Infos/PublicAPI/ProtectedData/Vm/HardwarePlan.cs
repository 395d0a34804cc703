/*
 * Two identical classes pair a hardware plan's Uid with its name. The second is named HardwarePlan
 * through CustomSwaggerSchema and is nested in ProtectedVmReplicaRestorePointInfo2.
 */
using System;
using Cyleno.Reporter.Shared.Validation;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vm
{
    public class HardwarePlan
    {
        public Guid HardwarePlanUid { get; set; }

        public string Name { get; set; }
    }

    [CustomSwaggerSchema(Name = "HardwarePlan")]
    public class HardwarePlan2
    {
        public Guid HardwarePlanUid { get; set; }

        public string Name { get; set; }
    }
}
