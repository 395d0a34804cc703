/*
 * Holds only 22 and 23, so default(ArchiveTierType), which is 0, matches no member.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Backup
{
    public enum ArchiveTierType
    {
        AmazonS3Glacier = 22,
        AzureArchiveBlob = 23,
    }
}
