/*
 * Two identical enums for what a job backs up, both numbering EntireOrganization 1 and
 * SelectedItems 2. The second carries the schema name Vb365BackupType, and a cast between them
 * keeps each meaning.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs
{
    public enum Vb365BackupType
    {
        Unknown = -1,
        EntireOrganization = 1,
        SelectedItems
    }

    [CustomSwaggerSchema(Name = "Vb365BackupType")]
    public enum Vb365BackupType2
    {
        Unknown = -1,
        EntireOrganization = 1,
        SelectedItems
    }
}
