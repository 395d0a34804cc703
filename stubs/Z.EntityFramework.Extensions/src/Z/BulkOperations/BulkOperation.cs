// Stand-in for the paid bulk-operations library (Z.EntityFramework.Extensions.EFCore / Z.BulkOperations), which is not served.
namespace Z.BulkOperations
{
    /// <summary>
    /// Options of one bulk operation, set by the caller's options delegate.
    /// </summary>
    public class BulkOperation<T>
    {
        /// <summary>
        /// Lets a merge take a batch in which the same key appears more than once (the last row wins);
        /// otherwise such a batch fails.
        /// </summary>
        public bool AllowDuplicateKeys { get; set; }

        /// <summary>
        /// Table to write to instead of the one the entity type is mapped to.
        /// </summary>
        public string DestinationTableName { get; set; }

        /// <summary>
        /// Schema of <see cref="DestinationTableName"/>.
        /// </summary>
        public string DestinationSchemaName { get; set; }
    }
}
