/*
 * Horizontal alignment options for text; None has value zero, so it is the default.
 */
namespace MelneRio.Reporter.DocGen;

public enum TextAlign
{
	None,
	Left,
	Right,
	Center
}
