/*
 * Exposes, as a data source, the consecutive JSON rows that share one group key, reading from an
 * enumerator shared with GroupDataReader. It stops at the first row whose key differs and leaves
 * the enumerator on that row. EnumeratorHasNext reports whether the underlying sequence still has
 * rows.
 */
#nullable enable
using System.Collections;
using System.Text.Json;
using MelneRio.Reporter.DocGen.Interfaces;
using Cyleno.Reporter.DataFormatting.Extensions.SystemTextAdapters;
using Cyleno.Reporter.DataFormatting.Interfaces;
using Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource.Interface;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource.Impl;

public class ForwardFormattedObjectGroupSource<T> : IDataSource where T : struct, IGroupIterator<T>, IEquatable<T>
{
    public string Name => _name;

    public string[] ColumnNames => _columnNames;

    public bool EnumeratorHasNext => _enumeratorHasNext;

    private readonly string _name;
    private readonly string[] _columnNames;
    private readonly JsonElementFormatter _formatter;
    private readonly GroupIteratorSourceBase<T> _groupIteratorSourceBase;
    private readonly IEnumerator<JsonElement> _enumerator;
    /// <summary>
    /// Key of this group, taken from the row the enumerator is on at creation; later rows belong to
    /// the group only while their iterator equals it.
    /// </summary>
    private readonly T _groupIterator;

    private IFormattedObject _currentObject;
    private bool _firstIteration;
    private bool _enumeratorHasNext;
    private bool _iteratorHasNext;

    public ForwardFormattedObjectGroupSource(
        string sourceName,
        string[] columnNames,
        JsonElementFormatter formatter,
        GroupIteratorSourceBase<T> groupIteratorSourceBase, 
        IEnumerator<JsonElement> enumerator)
    {
        _name = sourceName;
        _columnNames = columnNames;
        _formatter = formatter;
        _groupIteratorSourceBase = groupIteratorSourceBase;
        _enumerator = enumerator;
        // The enumerator must already be positioned on a valid row when the source is created.
        _groupIterator = _groupIteratorSourceBase.CreateIterator(_enumerator.Current);

        // The first row is formatted at once so Columns and RowValues work before Next is called.
        _currentObject = _formatter.FormatObject(_enumerator.Current);

        //the reader asserts the enumerator already has data point, so start with a "dummy" iteration
        _firstIteration = true;
        _enumeratorHasNext = true;
        _iteratorHasNext = true;
    }

    /// <inheritdoc />
    public IEnumerable<string> Columns()
    {
        return _currentObject?.Keys ?? Array.Empty<string>();
    }

    /// <inheritdoc />
    public IEnumerable<string> ColumnsDisplayName()
    {
        return ColumnNames;
    }

    /// <inheritdoc />
    public IEnumerable<string> RowValues()
    {
        // After Next has returned false, no values are yielded.
        if (_enumeratorHasNext && _iteratorHasNext)
        {
            foreach (var val in _currentObject.Values)
            {
                yield return val;
            }
        }
    }

    /// <inheritdoc />
    public bool Next()
    {
        // The caller already read the first row, so the first Next only reports it without
        // advancing.
        if (_firstIteration)
        {
            _firstIteration = false;

            return true;
        }

        if (_enumeratorHasNext && _iteratorHasNext)
        {
            // Advances the shared enumerator; a row of another group is left current for
            // GroupDataReader to start the next group from.
            _enumeratorHasNext = _enumerator.MoveNext();

            _iteratorHasNext = _groupIteratorSourceBase
                .CreateIterator(_enumerator.Current)
                .Equals(_groupIterator);

            // Only a row of the same group replaces the current object; on a key change or at the
            // end of data, the last formatted object stays until Dispose.
            if (_enumeratorHasNext && _iteratorHasNext)
            {
                _currentObject.Dispose();
                _currentObject = _formatter.FormatObject(_enumerator.Current);
            }
        }

        return _enumeratorHasNext && _iteratorHasNext;
    }

    public void Dispose()
    {
        // Disposes only the formatted object; the enumerator is owned and disposed by
        // GroupDataReader.
        _currentObject.Dispose();
    }
}
