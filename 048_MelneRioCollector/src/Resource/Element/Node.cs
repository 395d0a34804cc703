/*
 * Exposes the attached parent's Root as its own; without a parent, Root throws.
 */
namespace MelneRio.Collector.Resource.Element
{
    public abstract class Node<P, R> : Hidden<P, R>, IParent<R> where P : Element, IParent<R> where R : Element
    {
        public IRoot<R> Root => Parent.Root;
    }
}
