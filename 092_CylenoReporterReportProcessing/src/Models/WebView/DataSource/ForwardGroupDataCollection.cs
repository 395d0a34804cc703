#nullable enable
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using MelneRio.Reporter.DocGen.Interfaces;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource;

/// <summary>
/// Represents a collection of <see cref="IGroupData"/>.
/// </summary>
/// <remarks>
/// <see cref="ForwardGroupDataCollection"/> is produced by a grouping operation
/// using <see cref="GroupDataReader"/>.
/// </remarks>
public class ForwardGroupDataCollection : IDataSourceGroup
{
    private IEnumerable<IGroupData>? _groupData;

    /// <summary>
    /// Create a <see cref="ForwardGroupDataCollection"/> from a <see cref="IDataSource"/>.
    /// </summary>
    public ForwardGroupDataCollection(IDataSource singleSource)
    {
        _groupData = new []{ new GroupData(GroupDataType.Source, singleSource) };
    }

    /// <summary>
    /// Create a <see cref="ForwardGroupDataCollection"/> from a <see cref="IGroupData"/>.
    /// </summary>
    public ForwardGroupDataCollection(IEnumerable<IGroupData> groupData)
    {
        _groupData = groupData;
    }

    /// <summary>
    /// Return an enumerator of a group data collection.
    /// </summary>
    /// <remarks>
    /// Each returned item is disposed once the consumer moves on to the next one.
    /// </remarks>
    public IEnumerable<IGroupData> GetData()
    {
        var innerEnumerable = _groupData;
        if (innerEnumerable == null)
        {
            yield break;
        }

        // Items are produced lazily, so each one is disposed only after the consumer asks for the
        // next one or ends enumeration. The last item is disposed only if enumeration runs to
        // completion or the enumerator is disposed.
        foreach (var item in innerEnumerable)
        {
            yield return item;

            // the consumer has moved on, release the item
            item.Dispose();
        }
    }

    /// <inheritdoc />
    public void Dispose()
    {
        // Only drops the reference; items that were never enumerated are not disposed here.
        _groupData = null;
    }
}
