namespace MelneRio.Reporter.DocGen;

/// <summary>
/// Error codes of the break iterator; only the no-error value is defined.
/// </summary>
[CLSCompliant(false)]
public enum BreakIteratorError
{
	// No errors were encountered
	U_ZERO_ERROR
}
