/*
 * Passes the parent's Root through, so Root needs an attached parent.
 */
namespace MelneRio.Collector.Resource.Element
{
    public abstract class Leaf<P, R> : Hidden<P, R>, IParent<R> where P : Element, IParent<R> where R : Element
    {
        public IRoot<R> Root => Parent.Root;
    }
}
