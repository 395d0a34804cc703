namespace MelneRio.Collector.EF;

/// <summary>
/// Defines the contract for cleaning up declared table names to comply with the rules and restrictions of different database products.
/// This interface provides methods to adapt table and schema names for compatibility with specific database engines.
/// For example, such a sanitizer might be expected to strip schema names for SQLite.
/// </summary>
public interface ITableSanitizer
{
    /// <summary>
    /// Adjusts or "cleans up" the provided table name according to the rules of the target database product.
    /// </summary>
    /// <param name="table">The original table descriptor.</param>
    /// <returns>A sanitized table descriptor that complies with the target database product's rules.</returns>
    TableDescriptor SanitizeTable(TableDescriptor table);

    /// <summary>
    /// Adjusts or "cleans up" the provided schema name according to the rules of the target database product.
    /// </summary>
    /// <param name="schema">The original schema name.</param>
    /// <returns>A sanitized schema name that complies with the target database product's rules.</returns>
    string SanitizeSchema(string schema);
}
