/*
 * Records byte usage against one datastore, identified by DatastoreMoRef, split into committed,
 * uncommitted and unshared counts.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex
{
    public class VmDatastoreUsage
    {
        public string DatastoreMoRef { get; set; }
        public long CommitedBytes { get; set; }
        public long UncommitedBytes { get; set; }
        public long UnsharedBytes { get; set; }
    }
}
