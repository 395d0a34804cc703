/*
 * Abstract field that exposes one read-only Value supplied by subclasses.
 */
namespace MelneRio.Collector.Data;

internal abstract class Field
{
	protected Field() { }

	public abstract Value Value { get; }
}
