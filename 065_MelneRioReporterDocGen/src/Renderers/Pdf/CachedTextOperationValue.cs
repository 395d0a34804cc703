/*
 * Single-slot cache of line-break results. It remembers the last text and its broken lines, calls
 * Utilities.BreakWords only when the text differs, and counts misses and total requests.
 */
using TextStyle = MelneRio.Reporter.DocGen.Styles.TextStyle;

namespace MelneRio.Reporter.DocGen.Renderers.Pdf;

internal struct CachedTextOperationValue
{
	private string? _text = null;
	private List<string>? _values = null;

	public CachedTextOperationStat Stat = new();

	public CachedTextOperationValue()
	{ }

	public List<string> Get(string text, float width, BreakIteratorsCollection breakIterators, TextStyle[] textStyle)
	{
		if (_text == null || !_text.Equals(text))
		{
			_text = text;
			_values = Utilities.BreakWords(text, width, breakIterators, textStyle);
			Stat.MissedValues++;
		}

		Stat.TotalValues++;

		return _values!;
	}
}
