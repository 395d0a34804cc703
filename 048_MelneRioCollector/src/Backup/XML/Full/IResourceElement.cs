namespace MelneRio.Collector.Backup.XML.Full
{
    /// <summary>
    /// A resource element with specific resources extraction rules
    /// </summary>
    /// <typeparam name="T">Resulting entity type to transform XML element into</typeparam>
    public interface IResourceElement<T, P>
    {
        /// <summary>
        /// P is the parent's type and is passed first.
        /// </summary>
        T ToEntity(P parent, UnresolvedResources unresolved);
    }
}
