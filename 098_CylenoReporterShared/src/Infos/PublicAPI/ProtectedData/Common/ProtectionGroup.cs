/*
 * Names one protection group by its uid and its name.
 */
using System;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common
{
    public class ProtectionGroup
    {
        public Guid GroupUid { get; set; }

        public string GroupName { get; set; }
    }
}
