/*
 * Holds a fixed array of single-slot line-break caches addressed by index, sharing one set of
 * break iterators, and sums their counters on request.
 */
using TextStyle = MelneRio.Reporter.DocGen.Styles.TextStyle;

namespace MelneRio.Reporter.DocGen.Renderers.Pdf;

internal class CachedTextOperations
{
	private BreakIteratorsCollection _breakIterators;
	private readonly CachedTextOperationValue[] _values;

	public CachedTextOperations(int size, BreakIteratorsCollection breakIterators)
	{
		_breakIterators = breakIterators;
		_values = new CachedTextOperationValue[size];
	}

	/// <summary>
	/// index must lie in 0 to size-1, or array access throws IndexOutOfRangeException.
	/// </summary>
	public List<string> BreakWords(int index, string text, float width, TextStyle[] textStyle)
	{
		// Get runs on the array element itself, so the stored struct is updated; copying it to a
		// local first would discard the cache and counters.
		return _values[index].Get(text, width, _breakIterators, textStyle);
	}

    public CachedTextOperationStat GetStatistics()
	{
		var stat = new CachedTextOperationStat();

		foreach (var cachedValue in _values)
		{
			stat.MissedValues += cachedValue.Stat.MissedValues;
			stat.TotalValues += cachedValue.Stat.TotalValues;
		}

		return stat;
	}
}
