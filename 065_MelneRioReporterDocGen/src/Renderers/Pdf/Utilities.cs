using SkiaSharp;
using System.Text;
using TextStyle = MelneRio.Reporter.DocGen.Styles.TextStyle;
using MelneRio.Reporter.DocGen.Exceptions;

namespace MelneRio.Reporter.DocGen.Renderers.Pdf;

public static class Utilities
{
	/// <summary>
	/// Returns the first style whose font covers every character of the text, in array order.
	/// </summary>
	public static TextStyle GetFirstStyleForText(ReadOnlySpan<char> text, TextStyle[] textStyles)
	{
		foreach (var textStyle in textStyles)
		{
			if (textStyle.Paint.ContainsGlyphs(text))
			{
				return textStyle;
			}
		}

		// When no style covers the text, falls back to the style of the first per-character system
		// font run; throws if the styles array is empty.
		return InstalledSystemFonts(text, textStyles).First().textStyle;
	}

	/// <summary>
	/// Returns tuple of used text styling and part of text. For custom fonts returns matched font  for all inner text.
	/// For text using system fonts splits text into several tuples grouping texts with the fonts supporting these texts
	/// </summary>
	/// <param name="text">The to set styling for</param>
	/// <param name="textStyle">Available style</param>
	public static (TextStyle textStyle, string value)[] GetStylesForText(string text, TextStyle[] textStyle, IDictionary<string, uint>? colorsMapping = null)
	{
		// A single style must cover the whole text; partial coverage falls through to splitting by
		// system fonts.
		var style = textStyle.FirstOrDefault(x => x.Paint.ContainsGlyphs(text));

		//Using custom fonts
		if (style != null)
		{
			// The colour lookup matches the whole text exactly, and the style is cloned so the
			// shared style keeps its colour.
			if (colorsMapping != null && colorsMapping.TryGetValue(text, out var color))
			{
				var textStyleClone = style.Clone();
				textStyleClone.Paint.Color = color;
				return [(textStyleClone, text)];
			}

			return [(style, text)];
		}

		return InstalledSystemFonts(text, textStyle);
	}

	/// <summary>
	/// Returns tuple of used text styling and part of text. For custom fonts returns matched font  for all inner text.
	/// For text using system fonts splits text into several tuples grouping texts with the fonts supporting these texts
	/// </summary>
	/// <param name="text">The to set styling for</param>
	/// <param name="textStyle">Available style</param>
	public static (TextStyle textStyle, string value)[] InstalledSystemFonts(ReadOnlySpan<char> text, TextStyle[] textStyle)
	{
		var result = new List<(TextStyle textStyle, string value)>();
		var stringBuilder = new StringBuilder();
		var fontManager = Styles.DefaultFontManager;
		var defaultStyle = textStyle.First();

		SKTypeface? previousTypeface = null;
		// Enumerates runes rather than chars, so surrogate pairs are matched as one character.
		foreach (var rune in text.EnumerateRunes())
		{
			var runeText = rune.ToString();
			// Keeps the previous typeface while it still covers the rune, which avoids a font
			// lookup per character.
			if (previousTypeface == null || !previousTypeface.ContainsGlyphs(runeText))
			{
				// Order of preference: the given styles, then a system font match, then the first
				// style's typeface.
				var fontForCharacter = textStyle.FirstOrDefault(x => x.Paint.ContainsGlyphs(runeText))?.Paint.Typeface ??
				                       fontManager.MatchCharacter(rune.Value) ?? defaultStyle.Paint.Typeface;
				previousTypeface = fontForCharacter;
			}

			// The first run is created lazily; empty text therefore returns an empty array.
			if (result.Count == 0)
			{
				var textStyleClone = defaultStyle.Clone();
				textStyleClone.Paint.Typeface = previousTypeface;
				result.Add((textStyleClone, ""));
			}

			// Typefaces are compared by reference, so two equal but separate instances start a new
			// run.
			if (!ReferenceEquals(result.Last().textStyle.Paint.Typeface, previousTypeface))
			{
				result[^1] = (result[^1].textStyle, stringBuilder.ToString());
				stringBuilder.Clear();

				var textStyleClone = defaultStyle.Clone();
				textStyleClone.Paint.Typeface = previousTypeface;
				result.Add((textStyleClone, ""));
			}

			stringBuilder.Append(runeText);
		}

		// Flushes the last run, which is never written inside the loop.
		if (stringBuilder.Length > 0)
		{
			result[^1] = (result[^1].textStyle, stringBuilder.ToString());
		}

		return result.ToArray();
	}

	/// <summary>
	/// Breaking the text at each line
	/// </summary>
	/// <param name="text">Text to break</param>
	/// <param name="width">Available width</param>
	/// <param name="textStyle">Available style</param>
	/// <param name="type">The breaking method. See <see cref="BreakIteratorType"/></param>
	public static List<string> BreakWords(string text, float width, BreakIteratorsCollection iteratorsCollection,
		TextStyle[] textStyle, BreakIteratorType type = BreakIteratorType.UBRK_LINE)
	{
		// Measures with the style of the whole text; if it fits, no breaking is done.
		var firstStyle = GetFirstStyleForText(text, textStyle);

		if (firstStyle.Paint.MeasureText(text) <= width)
		{
			return [text];
		}

		var totalWidth = 0f;
		var line = new StringBuilder();
		var result = new List<string>();
		var iterator = new BreakIterator(iteratorsCollection, text, type);
		iterator.Foreach(word =>
		{
			// A segment equal to the platform newline becomes an empty line.
			if (word.Equals(Environment.NewLine, StringComparison.Ordinal))
			{
				result.Add(string.Empty);
				return;
			}

			var style = GetFirstStyleForText(word, textStyle);
			var wordLength = style.Paint.MeasureText(word);

			if (totalWidth + wordLength <= width)
			{
				totalWidth += wordLength;
				line.Append(word);

				// Handle the case where text contains newline characters but doesn't fit in cell
				if (line[^1] == '\n')
				{
					result.Add(line.ToString()[..^1]);
					line.Clear();
					totalWidth = 0;
				}
			}
			else if (wordLength > width && type == BreakIteratorType.UBRK_CHARACTER)
			{
				//Sequence is too long already by characters, exception
				throw new DocGenInvalidLayoutException("Failed to generate the PDF report. The column width is too big.");
			}
			else if (wordLength > width)
			{
				// Sequence is too long and was not broken, trying to brake it by characters
				line.Append(word);
				// Re-breaks the pending line together with the long word by characters; the last
				// piece stays open so later words can follow it.
				var words = BreakWords(line.ToString(), width, iteratorsCollection, textStyle, BreakIteratorType.UBRK_CHARACTER);
				result.AddRange(words.SkipLast(1));
				line.Clear();
				line.Append(words.Last());
				// Width is measured with the long word's style, which may differ from the style of
				// the pieces.
				totalWidth = style.Paint.MeasureText(words.Last());
			}
			else
			{
				// Handle the case where text contains newline characters
				if (line.Length > 0)
				{
					// The finished line drops a trailing line feed before being added.
					result.Add(line[^1] == '\n' ? line.ToString()[..^1] : line.ToString());
					line.Clear();
				}

				totalWidth = wordLength;
				line.Append(word);

				// Handle the case where text contains newline characters but doesn't fit in cell
				if (line[^1] == '\n')
				{
					result.Add(line.ToString()[..^1]);
					line.Clear();
					totalWidth = 0;
				}
			}
		});

		if (line.Length > 0)
		{
			result.Add(line[^1] == '\n' ? line.ToString()[..^1] : line.ToString());
		}

		//Prevent left trailing space for word processing
		if (type != BreakIteratorType.UBRK_CHARACTER)
		{
			for (var i = 0; i < result.Count; i++)
			{
				result[i] = result[i].TrimEnd();
			}
		}
		return result;
	}
}
