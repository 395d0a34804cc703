namespace Cyleno.Reporter.Shared.Enums
{
    /// <summary>
    /// What an import does with an item whose name already exists in the target folder.
    /// </summary>
    public enum ImportResolveConflict
    {
        Skip = 0,
        Override = 1,
        Rename = 2,
    }
}
