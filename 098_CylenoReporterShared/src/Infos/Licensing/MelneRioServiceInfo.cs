/*
 * Identifies a product install by product name, version text and installation Guid.
 */
using System;

namespace Cyleno.Reporter.Shared.Infos.Licensing
{
    public class MelneRioServiceInfo
    {
        public string Product { get; set; }
        public string Version { get; set; }
        public Guid InstallationUid { get; set; }
    }
}
