/*
 * Extends BaseHostRequest with a credential id for each listed VCenter name.
 */
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    public class VcdHostRequest : BaseHostRequest
    {
        public IEnumerable<VCenterCredKVPair> VCenterCreds { get; set; }
    }
}
