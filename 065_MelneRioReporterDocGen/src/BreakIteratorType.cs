/*
 * Selects the unit a break iterator splits text into: character, word, line or sentence.
 */
namespace MelneRio.Reporter.DocGen;

[CLSCompliant(false)]
public enum BreakIteratorType
{
	UBRK_CHARACTER,
	UBRK_WORD,
	UBRK_LINE,
	UBRK_SENTENCE
};
