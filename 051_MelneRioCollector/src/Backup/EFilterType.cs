/*
 * Enumerates the two kinds of filter: explicit and expression-based.
 */
namespace MelneRio.Collector.Backup
{
	public enum EFilterType
	{
		Explicit,
		Expression
	}
}
