/*
 * Element that hangs under a parent P and searches the same resources as that parent's root.
 * Index, Parent and therefore reference resolution throw InvalidOperationException until Attach
 * has given it a parent, and a second Attach without a Detach also throws.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MelneRio.Collector.Resource.Element
{
    public abstract class Hidden<P, R> : Element, IChild<P> where P : Element, IParent<R> where R : Element
    {
        private readonly Dummy<P> _Parent;

        public Hidden()
        {
            _Parent = new Dummy<P>();
        }

        protected override IEnumerable<Resource> Index => Parent.Root.Index;

        [XmlIgnore]
        public P Parent => _Parent.Parent;

        public void Attach(P parent)
        {
            _Parent.Attach(parent);
        }

        public P Detach()
        {
            return _Parent.Detach();
        }
    }
}
