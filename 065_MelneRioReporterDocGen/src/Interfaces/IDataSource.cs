namespace MelneRio.Reporter.DocGen.Interfaces;

/// <summary>
/// Represents a data source which provides access to the tabular data.
/// </summary>
public interface IDataSource : IDisposable
{
    /// <summary>
    /// Gets the name of the data source.
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Gets sequence of column names for the data table retrieved from the data source.
    /// </summary>
    /// <returns>Sequence of <see cref="string"/> object.</returns>
    IEnumerable<string> Columns();

    /// <summary>
    /// Gets sequence of localized column names for the data table retrieved from the data source.
    /// </summary>
    /// <returns>Sequence of <see cref="string"/> object.</returns>
    IEnumerable<string> ColumnsDisplayName();

    /// <summary>
    /// Gets string representation of a data row, prepared for text formatting.
    /// </summary>
    /// <returns>Sequence of <see cref="string"/> object.</returns>
    IEnumerable<string> RowValues();

    /// <summary>
    /// Moves a data source pointer to the next data row. Return <c>true</c> if a pointer has been moved successfully.
    /// </summary>
    /// <returns><c>True</c> if a pointer has been moved successfully, <c>false</c> if there are no more rows to read.</returns>
    bool Next();
}
