namespace DBCommon
{
    /// <summary>
    /// How the object readers name a root: by its node name, by its root key or by its object key (DBReader
    /// passes it to the tree procedures). The numbers the procedures expect are unknown; these follow the
    /// order of the names.
    /// </summary>
    public enum RootNameType
    {
        NodeName,
        RootKey,
        ObjectKey
    }
}
