/*
 * Exposes the rows of an IQueryable<object> as arrays of formatted strings. The constructor opens
 * the enumerator and fetches the first row at once, using that row's runtime type to map each
 * column to a public property and its formatter. Next fills one shared value buffer per row,
 * reusing the prefetched row on its first call, and RowValues yields that buffer. Callers
 * therefore call Next before reading each row and must read it before the following Next. Dispose
 * releases the enumerator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MelneRio.Reporter.DocGen.Interfaces;
using Cyleno.Reporter.DataFormatting.Exceptions;
using Cyleno.Reporter.DataFormatting.Interfaces;
using Cyleno.Reporter.Shared.Exceptions;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource.Impl;

/// <summary>
///     Data source based on a <see cref="IQueryable{T}" />.
/// </summary>
public class QueryDataSource : IDataSource, IDisposable
{
    private readonly string[] _columns;
    private readonly string[] _columnsDisplayName;
    private readonly PropertyInfo[] _propertyInfos;
    /// <summary>
    /// Opened in the constructor; its Current is the row whose values sit in _values after Next.
    /// </summary>
    private readonly IEnumerator<object> _enumerator;

    /// <summary>
    ///     Array of index property property of <see cref="_enumerator" />. Length
    ///     equals to <see cref="_columns" />.
    /// </summary>
    private readonly int[] _propertyIndexes;

    /// <summary>
    ///     Array of property values. Length equals to <see cref="_columns" />.
    /// </summary>
    private readonly string[] _values;

    private readonly IValueFormatter[] _formatters;
    /// <summary>
    /// Holds 0 until the first Next, then the number of rows produced; -1 marks a null first row,
    /// after which Next and RowValues produce nothing.
    /// </summary>
    private int _rowIndex;
    /// <summary>
    /// Result of the last MoveNext; true right after construction means a first row is waiting.
    /// </summary>
    private bool _hasNext;

    /// <summary>
    ///     Creates data source.
    /// </summary>
    /// <param name="name">The name of the report query.</param>
    /// <param name="queryable">The queryable</param>
    /// <param name="columns">The columns included to the source.</param>
    /// <param name="columnsDisplayName">Display name for each column of <see cref="columns"/>.</param>
    /// <param name="formatters">The formatters of each column.</param>
    /// <exception cref="ArgumentNullException">queryable is null or formatters is null.</exception>
    /// <exception cref="BadRequestException">
    ///     Cannot find column included to the source.
    /// </exception>
    public QueryDataSource(
        string name,
        IQueryable<object> queryable,
        string[] columns,
        string[] columnsDisplayName,
        IDictionary<string,IValueFormatter> formatters)
    {
        ArgumentNullException.ThrowIfNull(queryable);
        ArgumentNullException.ThrowIfNull(formatters);

        Name = name;
        _rowIndex = default;
        _enumerator = queryable.GetEnumerator();
        // Fetching the first row here is what lets the constructor find the column properties, and
        // Next therefore skips MoveNext on its first call.
        _hasNext = _enumerator.MoveNext();
        if (_hasNext)
        {
                        if (_enumerator.Current is not null)
            {
                Type type = _enumerator.Current.GetType();
                // Later rows are read with these PropertyInfo objects, so they are expected to
                // share the first row's type.
                _propertyInfos = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);

                // With no columns given, every public instance property becomes a column, in the
                // order GetProperties returns them.
                if (columns is null or [])
                {
                    _columns = _propertyInfos.Select(p => p.Name).ToArray();
                    _formatters = _columns.Select(c => formatters[c]).ToArray();
                    // ToArray forces the lazy GetColumnsIndexes, so an unknown column throws
                    // BadRequestException here rather than during a later Next.
                    _propertyIndexes = GetColumnsIndexes().ToArray();
                }
                else
                {
                    _columns = columns;
                    _formatters = _columns.Select(c => formatters[c]).ToArray();
                    _propertyIndexes = GetColumnsIndexes().ToArray();
                }
            }
            else
            {
                // A null first row disables the source: Next returns false at once, yet the given
                // column names are still reported.
                _rowIndex = -1;
                _propertyInfos = Array.Empty<PropertyInfo>();
                _propertyIndexes = Array.Empty<int>();
                _columns = columns ?? Array.Empty<string>();
                _formatters = Array.Empty<IValueFormatter>();
            }
        }
        else
        {
            _propertyInfos = Array.Empty<PropertyInfo>();
            _propertyIndexes = Array.Empty<int>();
            _columns = columns ?? Array.Empty<string>();
            _formatters = Array.Empty<IValueFormatter>();
        }
        // Without display names, the column names themselves are reported.
        _columnsDisplayName = columnsDisplayName ?? _columns;
        _values = new string[_columns.Length];
    }

    public string Name { get; }

    public IEnumerable<string> Columns()
    {
        return _columns;
    }

    public IEnumerable<string> ColumnsDisplayName()
    {
        return _columnsDisplayName;
    }

    public IEnumerable<string> RowValues()
    {
        // The iterator runs lazily, so this check and the buffer contents are read at enumeration
        // time, not at the call.
        if (_rowIndex != -1 && _hasNext)
        {
            foreach (var value in _values)
                yield return value;
        }
    }

    public bool Next()
    {
        // Next advances only after a row has been produced. E.g. the constructor fetches row 1,
        // the first Next fills row 1, and the second Next moves to row 2.
        if (_rowIndex > 0)
        {
            _hasNext = _enumerator.MoveNext();
        }
        else if (_rowIndex < 0)
        {
            return false;
        }
        if (!_hasNext)
            return false;
        _rowIndex++;
        // Position shared by _formatters and _values, advancing together with _propertyIndexes.
        int internalIndex = default;
        foreach (int propertyIndex in _propertyIndexes)
        {
            var propertyInfo = _propertyInfos[propertyIndex];
            var objVal = propertyInfo.GetValue(_enumerator.Current);
            try
            {
                var formatted = _formatters[internalIndex].Format(objVal);
                _values[internalIndex++] = formatted;
            }
            catch (DataFormatterException ex)
            {
                throw new InvalidOperationException($"Property \"{propertyInfo.Name}\" formatting error", ex);
            }
        }
        return true;
    }

    public void Dispose()
    {
        _enumerator?.Dispose();
    }

    private IEnumerable<int> GetColumnsIndexes()
    {
        foreach (var column in _columns)
        {
            // Column names match property names ignoring case, and a repeated column maps to the
            // same property again.
            int index = Array.FindIndex(
                            _propertyInfos,
                            info => string.Equals(info.Name, column, StringComparison.OrdinalIgnoreCase));
            if (index == -1)
            {
                throw new BadRequestException($"Unable to create a report. Cannot find the column \"{column}\" in \"{Name}\"");
            }
            yield return index;
        }
    }
}
