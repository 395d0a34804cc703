/*
 * Exposes a sequence of formatted objects as a row-by-row data source. The first object is read
 * eagerly so Columns can report its keys before any Next call, and each later Next disposes the
 * object it replaces.
 */
#nullable enable
using MelneRio.Reporter.DocGen.Interfaces;
using Cyleno.Reporter.DataFormatting;
using Cyleno.Reporter.DataFormatting.Interfaces;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource.Impl;

public class FormattedObjectSource : IDataSource
{
    private readonly IEnumerator<object> _enumerator;
    private readonly string[] _columnNames;
    private int _rowIndex;
    private bool _hasNext;
    private FormattedObject? _current;

    public string Name { get; }

    public FormattedObjectSource(string name, string[] columnNames,IEnumerable<IFormattedObject> formattedObject)
    {
        ArgumentNullException.ThrowIfNull(columnNames,nameof(columnNames));
        ArgumentNullException.ThrowIfNull(formattedObject,nameof(formattedObject));

        Name = name;
        _columnNames = columnNames;
        _enumerator = formattedObject.GetEnumerator();
        _hasNext = _enumerator.MoveNext();
        _current = _hasNext ? (FormattedObject)_enumerator.Current : null;

        if (_current == null)
        {
            // -1 marks an empty sequence: Next returns false at once and RowValues yields nothing.
            _rowIndex = -1;
        }
    }

    public IEnumerable<string> Columns()
    {
        return _current?.Keys ?? Array.Empty<string>();
    }

    public IEnumerable<string> ColumnsDisplayName()
    {
        return _columnNames;
    }

    public IEnumerable<string> RowValues()
    {
        // Once the enumerator runs out, _hasNext is false and no values are yielded, even though
        // _current still holds the last object.
        if (_rowIndex != -1 && _hasNext)
        {
            // ReSharper disable once PossibleNullReferenceException
            foreach (var val in _current.Values)
            {
                yield return val;
            }
        }
    }

    public bool Next()
    {
        // An index of 0 means the object read in the constructor has not been handed out yet, so
        // the first Next does not advance; every later call moves the enumerator.
        if (_rowIndex > 0)
        {
            _hasNext = _enumerator.MoveNext();
        }
        else if (_rowIndex < 0)
        {
            return false;
        }

        if (!_hasNext)
        {
            return false;
        }

        _rowIndex++;

        // Example: the first Next sets the index to 1 and keeps the constructor's object, and the
        // second advances, sets 2 and disposes the first object before replacing it.
        if (_rowIndex > 1) _current.Dispose();
        _current = (FormattedObject)_enumerator.Current;

        return _hasNext;
    }

    public void Dispose()
    {
        // Disposes the last object still held, then the enumerator.
        _current?.Dispose();
        _enumerator?.Dispose();
    }
}
