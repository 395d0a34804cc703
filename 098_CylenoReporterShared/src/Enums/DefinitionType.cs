namespace Cyleno.Reporter.Shared.Enums
{
    /// <summary>
    /// The kind of resource a report definition is linked to (DefinitionResource.DefinitionType, an
    /// int column). No part in the build names a value yet; members are added with their callers.
    /// </summary>
    public enum DefinitionType
    {
    }
}
