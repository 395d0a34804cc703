/*
 * Carries one archive tier extent record: a required extent Guid, the underlying repository id,
 * and optional scale-out id and flags.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Repositories
{
    public class ArchiveTierExtentInfo
    {
        public Guid ExtentUid { get; set; }
        public long? ScaleoutRepositoryId { get; set; }        
        public long UnderlyingRepositoryId { get; set; }
        public bool? DeepArchive { get; set; }        
        public bool? IsImmutable { get; set; }
    }
}
