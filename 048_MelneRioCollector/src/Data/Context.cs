/*
 * Abstract source that hands out Scope objects, either with or without an id.
 */
namespace MelneRio.Collector.Data;

internal abstract class Context
{
	protected Context() { }

	public abstract Scope GetScope();

	public abstract Scope GetScope(object id);
}
