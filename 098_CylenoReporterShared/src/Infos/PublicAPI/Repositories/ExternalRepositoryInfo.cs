/*
 * Describes one external repository as settable properties; ExternalRepositoryId and the Type enum
 * always hold a value, while the Guid, server id, text fields and decryption flag may be null.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Repositories
{
    public class ExternalRepositoryInfo
    {
        public long ExternalRepositoryId { get; set; }

        public Guid? ExternalRepositoryUidInVbr { get; set; }

        public long? BackupServerId { get; set; }

        public string? Name { get; set; }

        public bool? IsDecryptionEnabled { get; set; }

        public string? Region { get; set; }

        public string? Bucket { get; set; }

        public ExternalRepositoryType Type { get; set; }

        /// <summary>
        /// Description of the external repository.
        /// </summary>
        public string? Description { get; set; }
    }
}
