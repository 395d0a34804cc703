using MelneRio.Reporter.DocGen.Interfaces;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource.Interface;

/// <summary>
/// Self-referencing constraint: an iterator enumerates the groups of another instance of its own
/// type.
/// </summary>
public interface IGroupIterator<in T>
    where T : IGroupIterator<T>
{
    /// <summary>
    /// Returns name/value for each key field in the iterator.
    /// </summary>
    /// <param name="iterator">Instance of <see cref="IGroupIterator{T}"/>.</param>
    /// <returns>A sequence of <see cref="IGroupData"/> if any.</returns>
    IEnumerable<IGroupData> EnumerateGroups(T iterator);
}
