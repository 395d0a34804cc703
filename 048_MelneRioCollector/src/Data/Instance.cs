/*
 * Abstract set of fields that can be enumerated or looked up by id; the non-generic enumerator
 * reuses the typed one.
 */
using System.Collections;

namespace MelneRio.Collector.Data;

internal abstract class Instance :
	IEnumerable<Field>
{
	protected Instance() { }

	public abstract Field this[object id] { get; }

	public abstract IEnumerator<Field> GetEnumerator();

	IEnumerator IEnumerable.GetEnumerator()
	{
		return GetEnumerator();
	}
}
