/*
 * Abstract base that exposes its instances as a queryable collection. Subclasses must assign
 * Instances_, because Instances returns that field as is and it stays null until they do.
 */
using System.Collections;
using System.Linq.Expressions;

namespace MelneRio.Collector.Data;

internal abstract class Class
{
	protected Class() { }

	protected InstanceCollection Instances_;

	public InstanceCollection Instances => Instances_;

	internal abstract class InstanceCollection :
		IQueryable<Instance>
	{
		public abstract Expression Expression { get; }

		public abstract Type ElementType { get; }

		public abstract IQueryProvider Provider { get; }

		public abstract IEnumerator<Instance> GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
