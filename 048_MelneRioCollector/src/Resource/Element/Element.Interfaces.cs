/*
 * Parent and child contracts for elements. A child attaches to and detaches from a typed parent, a
 * parent reaches its root, and the root holds an index of resources.
 */
using System;
using System.Collections.Generic;


namespace MelneRio.Collector.Resource.Element
{
	public interface IChild<P> where P : Element
	{
		P Parent { get; }

		void Attach(P parent);
		P Detach();
	}

	public interface IParent<R> where R : Element
	{
		IRoot<R> Root { get; }
	}

	public interface IRoot<R> : IParent<R> where R : Element
	{
		IList<Resource> Index { get; }
	}
}
