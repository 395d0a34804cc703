/*
 * Turns a forward-only sequence of JSON rows into a lazy stream of group items for one, two or
 * three grouping levels. For each new group it first yields the items produced by the group
 * iterator. It then yields one Source item that wraps the shared enumerator and returns rows until
 * the group key changes. Rows are grouped only while equal keys are consecutive. The next group
 * starts from the row where that source stopped, so the consumer must read each Source item to its
 * end before moving on.
 */
#nullable enable
using System.Buffers;
using System.Collections;
using System.Collections.Immutable;
using System.Text.Json;
using MelneRio.Reporter.DocGen.Interfaces;
using Cyleno.Reporter.DataFormatting.Extensions.SystemTextAdapters;
using Cyleno.Reporter.DataFormatting.Interfaces;
using Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource.Impl;
using Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource.Interface;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Filters;
using Cyleno.Reporter.Shared.Dtos.WebView.Report;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource;

/// <summary>
/// Reads grouped data from a sequence of JSON elements and creates a <see cref="ForwardGroupDataCollection"/>
/// </summary>
public class GroupDataReader
{
    /// <summary>
    /// Creates a <see cref="ForwardGroupDataCollection"/> from a sequence of JSON elements.
    /// </summary>
    /// <remarks>
    /// The source enumerator is disposed when the enumeration of the collection ends.
    /// </remarks>
    public static ForwardGroupDataCollection CreateGroupDataCollection(
        IEnumerable<JsonElement> source,
        ICollection<Grouping> grouping,
        IReadOnlyDictionary<string, IValueFormatter> formatters,
        string dataSourceName,
        string[] columnNames, 
        string[] selectedProperties,
        ArrayPool<string>? valuesPool = null)
    {
        // The layer count picks the generic iterator type. Any count other than 1 to 3, including
        // 0, throws here, before any row is read.
        var result = grouping.Count switch
        {
            1 => EnumerateGroups(
                source,
                formatters,
                new GroupIteratorSourceLayer1(grouping, formatters),
                dataSourceName,
                columnNames,
                selectedProperties,
                valuesPool),
            2 => EnumerateGroups(
                source,
                formatters,
                new GroupIteratorSourceLayer2(grouping, formatters),
                dataSourceName, 
                columnNames,
                selectedProperties,
                valuesPool),
            3 => EnumerateGroups(
                source,
                formatters,
                new GroupIteratorSourceLayer3(grouping, formatters), 
                dataSourceName,
                columnNames,
                selectedProperties,
                valuesPool),
            _ => throw new ArgumentOutOfRangeException(nameof(grouping.Count), grouping.Count, "Unsupported number of grouping."),
        };

        // EnumerateGroups is an iterator, so no row is read here. Reading starts when GetData is
        // enumerated, and GetData also disposes each item once the consumer moves past it.
        return new ForwardGroupDataCollection(result);
    }

    private static IEnumerable<IGroupData> EnumerateGroups<T>(
        IEnumerable<JsonElement> source,
        IReadOnlyDictionary<string, IValueFormatter> formatters,
        GroupIteratorSourceBase<T> groupIteratorSourceBase,
        string sourceName,
        string[] columnNames,
        string[] selectedProperties,
        ArrayPool<string>? valuesPool)
            where T : struct, IGroupIterator<T>, IEquatable<T>
    { 
        // One formatter is shared by every row source of this enumeration; it keeps only the
        // selected properties and rents value arrays from the pool when one is given.
        var objectFormatter = new JsonElementFormatter(
            formatters,
            ImmutableDictionary<string, IValueFormatter>.Empty,
            selectedProperties: selectedProperties,
            omitProperties: [],
            valuesPool: valuesPool);

        // Disposed when this iterator finishes or is disposed early, which ends every row source
        // built on it.
        using var enumerator = source.GetEnumerator();
        var previousGroupIterator = default(T);
        // on enumeration start there is no previous group iterator,
        // so the first element is read here
        var moveNext = enumerator.MoveNext();

        while (moveNext)
        {
            // Built from the first row of the new group; Current is valid here because moveNext
            // was true.
            var groupIterator = groupIteratorSourceBase.CreateIterator(enumerator.Current);

            // this iterates over group iterator to generate all groups
            foreach (var group in groupIterator.EnumerateGroups(previousGroupIterator))
            {
                yield return group;
            }

            // The source reads Current again without advancing, so its first row is the same
            // element this group was built from. It is disposed when this loop iteration ends,
            // after the consumer has resumed.
            using var dataEnumerator = new ForwardFormattedObjectGroupSource<T>(
                sourceName,
                columnNames,
                objectFormatter,
                groupIteratorSourceBase,
                enumerator);
           
            // this iterates over a bridged set of uniform groups
            yield return new GroupData(GroupDataType.Source, dataEnumerator);

            // Kept so the next group's iterator is compared against the group it follows.
            previousGroupIterator = groupIterator;
            // Read after the consumer has drained the source. True means the enumerator already
            // sits on the first row of the next group, so the loop does not call MoveNext again.
            moveNext = dataEnumerator.EnumeratorHasNext;
        }
    }
}
