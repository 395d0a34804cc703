/*
 * Returns a list of VCenter entries together with a TestHostResult for the request.
 */
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    public class VCentersOnVCloudResponseInfo
    {
        public IEnumerable<VCenter> VCenters { get; set; }

        public TestHostResult TestResult { get; set; }
    }
}
