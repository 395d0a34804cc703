/*
 * Payload element that belongs to one Resource at a time. Its Root, and therefore the Index its
 * references are resolved against, are reached through that Resource, so lookups throw until it is
 * attached; Immersed overrides Root.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MelneRio.Collector.Resource.Element
{
    public abstract class Pith : Element, IParent<Resource>, IChild<Resource>
    {
        private readonly Dummy<Resource> _Parent = new Dummy<Resource>();

        protected override IEnumerable<Resource> Index => Root.Index;

        public virtual IRoot<Resource> Root => _Parent.Parent.Root;

        [XmlIgnore]
        public Resource Parent => _Parent.Parent;

        public void Attach(Resource parent)
        {
            _Parent.Attach(parent);
        }

        public Resource Detach()
        {
            return _Parent.Detach();
        }
    }
}
