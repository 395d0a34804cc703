/*
 * Base for every node of the resource XML tree, giving each node a lazily computed set of
 * references to other resources. Subclasses supply Index, the resources a lookup may search, and
 * GetReferences. The protected Resolve helpers turn an id or a predicate into a ResolvedReference
 * when Index has a match, and into an UnresolvedReference otherwise. Child and ChildrenList keep
 * parent links consistent by calling Attach on elements they take in and Detach on ones they drop.
 * Dummy is the one-parent slot that most elements use for that link.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace MelneRio.Collector.Resource.Element
{
    public abstract class Element
    {
        /// <summary>
        /// Maps the backup prefix to the backup namespace, so serialized output declares it under
        /// that name.
        /// </summary>
        protected static readonly XmlSerializerNamespaces _Nss = new XmlSerializerNamespaces(new[] {new XmlQualifiedName("backup", ns.backup)});

        public Element()
        {
            // References calls GetReferences on every enumeration, so it reflects the element's
            // current data rather than a snapshot.
            References = new _References(this);
        }

        [XmlIgnore]
        public References References { get; }

        protected abstract IEnumerable<Resource> Index { get; }

        protected abstract IEnumerable<Reference> GetReferences();

        /// <summary>
        /// Names match with ordinal, case-sensitive comparison, and the first match in Index wins.
        /// </summary>
        private Boolean TryFind(String name, out Resource? result)
        {
            return (result = Index.FirstOrDefault(resource => String.Compare(resource.Name, name, StringComparison.Ordinal) == 0)) != null;
        }

        private Boolean TryFind(Guid uid, out Resource? result)
        {
            return (result = Index.FirstOrDefault(resource => resource.Uid == uid)) != null;
        }

        private Boolean TryFind<T>(Func<T, Boolean> comparison, [NotNullWhen(true)] out Resource? result) where T : Pith
        {
            return (result = Index.FirstOrDefault(resource => resource.Data is T data && comparison(data))) != null;
        }

        /// <summary>
        /// An id that parses as a GUID is first tried as a Uid. If it does not parse, or no Uid
        /// matches, it is tried as a Name, so a resource whose name is a GUID string can still be
        /// found.
        /// </summary>
        private Boolean TryResolve(String id, [NotNullWhen(true)] out Resource? result)
        {
            return Guid.TryParse(id, out var uid) && TryFind(uid, out result) || TryFind(id, out result);
        }

        private Reference Resolve(String id)
        {
            return TryResolve(id, out var resource)
                ? new ResolvedReference(resource)
                : new UnresolvedReference(id);
        }

        /// <summary>
        /// References found by predicate are marked indirect, and a miss yields an indirect
        /// unresolved reference with an empty name.
        /// </summary>
        private Reference Resolve<T>(Func<T, Boolean> comparison) where T : Pith
        {
            return TryFind(comparison, out var resource)
                ? new ResolvedReference(resource, false)
                : new UnresolvedReference();
        }

        /// <summary>
        /// The id delegate is invoked only when condition is true, so id() is not evaluated at all
        /// otherwise. The result holds zero or one reference.
        /// </summary>
        protected IEnumerable<Reference> Resolve(Boolean condition, Func<String> id)
        {
            return condition
                ? Enumerable.Repeat(Resolve(id()), 1)
                : Enumerable.Empty<Reference>();
        }

        /// <summary>
        /// Always yields exactly one reference: the first class resource whose name and version
        /// both match ordinally, or else an unresolved one.
        /// </summary>
        protected IEnumerable<Reference> ResolveClass(String name, String version)
        {
            return Enumerable.Repeat(
                Resolve<Backup.XML.Full.ClassResource>(resource =>
                    String.Compare(resource.Name, name, StringComparison.Ordinal) == 0 &&
                    String.Compare(resource.Version, version, StringComparison.Ordinal) == 0),
                1);
        }

        /// <summary>
        /// Slot for a single child that keeps the child's parent link in step with the slot.
        /// </summary>
        protected class Child<P, C> where P : Element where C : Element, IChild<P>
        {
            private readonly P _Parent;

            private C? _Child;

            public Child(P parent)
            {
                _Parent = parent;
            }

            public C Value
            {
                get => _Child ?? throw new InvalidOperationException();
                // The new value is attached before the old one is detached. If Attach throws, for
                // example because the value already has a parent, the slot keeps its old child.
                set
                {
                    value.Attach(_Parent);
                    ((IChild<P>?) _Child)?.Detach();
                    _Child = value;
                }
            }

            public Boolean Detach([NotNullWhen(true)] out C? child)
            {
                ((IChild<P>?) _Child)?.Detach();
                // After Detach the field is cleared, so HasValue is false and the child is handed
                // back through the out parameter.
                child = _Child;
                _Child = null;
                return child != null;
            }

            /// <summary>
            /// Null empties the slot and detaches any current child; anything else goes through the
            /// Value setter.
            /// </summary>
            public void Set(C? value)
            {
                if (value == null)
                {
                    Detach(out _);
                    return;
                }

                Value = value;
            }

            public Boolean HasValue => _Child != null;
        }

        /// <summary>
        /// List of children that attaches each item on the way in and detaches it on the way out.
        /// Most members are explicit IList implementations, so every caller except Add and Count
        /// goes through the interface.
        /// </summary>
        public class ChildrenList<P, C> : IList<C> where P : Element where C : Element, IChild<P>
        {
            private readonly P _Parent;

            private List<C> _List = new List<C>();

            public ChildrenList(P parent)
            {
                _Parent = parent;
            }

            public ChildrenList(P parent, IEnumerable<C> source) : this(parent)
            {
                _List = Attach(source);
            }

            /// <summary>
            /// Both Attach and Detach return the backing list, so a call can be chained straight
            /// into the list operation.
            /// </summary>
            private List<C> Attach(C item)
            {
                item.Attach(_Parent);
                return _List;
            }

            /// <summary>
            /// Attaches every source item to the parent while copying the items into the new
            /// backing list.
            /// </summary>
            private List<C> Attach(IEnumerable<C> source)
            {
                return source.Select(child =>
                {
                    child.Attach(_Parent);
                    return child;
                }).ToList();
            }

            private List<C> Detach(C item)
            {
                item.Detach();
                return _List;
            }

            private List<C> Detach()
            {
                _List.ForEach(item => Detach(item));
                return _List;
            }

            private List<C> Swap(Int32 index, C item)
            {
                // Attaches the new item, detaches the item currently at index, then stores the new
                // item in that position.
                Detach(Attach(item)[index])[index] = item;
                return _List;
            }

            public Int32 Count => _List.Count;

            C IList<C>.this[Int32 index]
            {
                get => _List[index];
                set => Swap(index, value);
            }

            Int32 IList<C>.IndexOf(C item)
            {
                return _List.IndexOf(item);
            }

            void IList<C>.Insert(Int32 index, C item)
            {
                Attach(item).Insert(index, item);
            }

            void IList<C>.RemoveAt(Int32 index)
            {
                Detach(_List[index]).RemoveAt(index);
            }

            Int32 ICollection<C>.Count => _List.Count;

            Boolean ICollection<C>.IsReadOnly => ((ICollection<C>) _List).IsReadOnly;

            public void Add(C item)
            {
                Attach(item).Add(item);
            }

            void ICollection<C>.Clear()
            {
                // Every item is detached before the list is emptied.
                Detach().Clear();
            }

            Boolean ICollection<C>.Contains(C item)
            {
                return _List.Contains(item);
            }

            void ICollection<C>.CopyTo(C[] array, Int32 index)
            {
                _List.CopyTo(array, index);
            }

            Boolean ICollection<C>.Remove(C item)
            {
                return Detach(item).Remove(item);
            }

            IEnumerator<C> IEnumerable<C>.GetEnumerator()
            {
                return _List.GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable) _List).GetEnumerator();
            }
        }

        /// <summary>
        /// Reference to a resource found in Index; Uid and Name come from that resource. The
        /// one-argument constructor marks it direct.
        /// </summary>
        protected class ResolvedReference : Reference
        {
            private readonly Resource _Resource;

            public ResolvedReference(Resource resource)
            {
                _Resource = resource;
                IsDirect = true;
            }

            public ResolvedReference(Resource resource, Boolean direct)
            {
                _Resource = resource;
                IsDirect = direct;
            }

            public override Boolean IsDirect { get; }

            public override Boolean Resolved => true;

            public override Resource? Resource => _Resource;

            public override Guid? Uid => _Resource.Uid;

            public override String Name => _Resource.Name;
        }

        /// <summary>
        /// Reference that found no resource. The id constructor keeps the raw id as Name and sets
        /// Uid only when the id parses as a GUID. The parameterless constructor makes it indirect,
        /// with an empty Name and no Uid.
        /// </summary>
        protected class UnresolvedReference : Reference
        {
            public override Boolean IsDirect { get; } = true;

            public UnresolvedReference(String id)
            {
                Uid = Guid.TryParse(id, out var uid) ? uid : (Guid?) null;
                Name = id;
                IsDirect = true;
            }

            public UnresolvedReference()
            {
                Name = String.Empty;
                IsDirect = false;
            }

            public override Boolean Resolved => false;

            public override Resource? Resource => null;

            public override Guid? Uid { get; }

            public override String Name { get; }
        }

        /// <summary>
        /// Enumerates by calling the element's GetReferences each time, so nothing is cached.
        /// </summary>
        protected class _References : References
        {
            private readonly Element _Element;

            public _References(Element pith)
            {
                _Element = pith;
            }

            public override IEnumerator<Reference> GetEnumerator()
            {
                return _Element.GetReferences().GetEnumerator();
            }
        }

        /// <summary>
        /// One-parent slot. Attach throws if a parent is already set, and Detach and Parent throw
        /// if none is set, so each Attach must be matched by a Detach before the element can be
        /// attached again.
        /// </summary>
        protected class Dummy<P> : IChild<P> where P : Element
        {
            private P? _Parent;

            public P Parent => _Parent ?? throw new InvalidOperationException();

            public void Attach(P parent)
            {
                if (_Parent != null)
                {
                    throw new InvalidOperationException();
                }

                _Parent = parent;
            }

            public P Detach()
            {
                var parent = _Parent ?? throw new InvalidOperationException();
                _Parent = null;

                return parent;
            }

            public Boolean HasValue => _Parent != null;
        }

        /// <summary>
        /// XML namespace URIs used for element mapping and for the backup prefix.
        /// </summary>
        protected static class ns
        {
            public const String xml = "urn:cyleno.one:collector";
            public const String backup = "urn:cyleno.one:collector.backup";
            public const String hyperv = "urn:cyleno.one:collector.hyperv";
        }
    }
}
