using System.Buffers;
using System.Collections;
using Cyleno.Reporter.DataFormatting.Interfaces;

namespace Cyleno.Reporter.DataFormatting;

/// <summary>
/// A formatted row. Keys and values are parallel arrays; the values array may be rented from a pool
/// and longer than the keys, so only the first keys.Length values count.
/// </summary>
public sealed class FormattedObject : IFormattedObject
{
	private readonly string[] _keys;
	private readonly StringComparison _comparison;
	private readonly ArrayPool<string>? _valuesPool;
	private string[]? _values;

	public FormattedObject(string[] keys, string[] values, StringComparison comparison, ArrayPool<string>? valuesPool = null)
	{
		_keys = keys;
		_values = values;
		_comparison = comparison;
		_valuesPool = valuesPool;
	}

	public int Count => _keys.Length;

	public IEnumerable<string> Keys => _keys;

	public IEnumerable<string> Values => new ArraySegment<string>(Buffer, 0, _keys.Length);

	public string this[string key] => TryGetValue(key, out var value) ? value : throw new KeyNotFoundException(key);

	public bool ContainsKey(string key) => IndexOf(key) >= 0;

	public bool TryGetValue(string key, out string value)
	{
		var index = IndexOf(key);
		value = index >= 0 ? Buffer[index] : null;
		return index >= 0;
	}

	public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
	{
		for (var i = 0; i < _keys.Length; i++)
		{
			yield return KeyValuePair.Create(_keys[i], Buffer[i]);
		}
	}

	IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

	/// <summary>
	/// Gives a pooled values array back, after which the row cannot be read; a row with its own
	/// array stays readable. A second call does nothing.
	/// </summary>
	public void Dispose()
	{
		if (_values != null && _valuesPool != null)
		{
			_valuesPool.Return(_values, clearArray: true);
			_values = null;
		}
	}

	private string[] Buffer => _values ?? throw new ObjectDisposedException(nameof(FormattedObject));

	private int IndexOf(string key) => Array.FindIndex(_keys, k => string.Equals(k, key, _comparison));
}
