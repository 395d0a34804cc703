/*
 * Pith that can additionally be attached to an element of type P through its explicit IChild<P>
 * members. While attached that way, Root comes from P's root; otherwise it comes from the Resource
 * that the Pith belongs to.
 */
using System.Xml.Serialization;

namespace MelneRio.Collector.Resource.Element
{
    public abstract class Immersed<P> : Pith, IChild<P> where P : Element, IParent<Resource>
    {
        private readonly Dummy<P> _Parent = new Dummy<P>();

        [XmlIgnore]
        public override IRoot<Resource> Root => _Parent.HasValue ? _Parent.Parent.Root : Parent.Root;

        [XmlIgnore]
        P IChild<P>.Parent => _Parent.Parent;

        void IChild<P>.Attach(P parent)
        {
            _Parent.Attach(parent);
        }

        P IChild<P>.Detach()
        {
            return _Parent.Detach();
        }
    }
}
