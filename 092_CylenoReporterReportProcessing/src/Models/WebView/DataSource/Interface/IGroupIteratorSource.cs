using System.Text.Json;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource.Interface;

/// <summary>
/// T is a struct bound to its own interfaces, so calls made through T avoid boxing.
/// </summary>
public interface IGroupIteratorSource<out T>
    where T : struct, IGroupIterator<T>, IEquatable<T>
{
    /// <summary>
    /// Creates an iterator.
    /// </summary>
    /// <param name="record">Element that corresponds to the current row in DataSet.</param>
    /// <returns>Instance of <see cref="IGroupIterator{T}"/>.</returns>
    T CreateIterator(JsonElement record);
}
