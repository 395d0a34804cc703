/*
 * Sets up an XML file store under a home path whose one registered top-level element, "resource",
 * maps to the nested Resource type. Resource carries uid and name attributes and a body written as
 * either a class element or a collection element, each with its own name attribute. All of these
 * live in the single XML namespace held in _nsResource. The Elements override hands this
 * element-to-type table to the base store.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Threading.Tasks;

namespace MelneRio.Collector.Foundation.Apus.Local.Resource.Storage
{
    using System.Collections.Generic;
    using Apus.Resource.Key;
    using Apus.Resource.Key.Lower.Bound;
    using Apus.Resource.Key.Upper.Bound;
    using Apus.Resource.Scale;
    using Apus.Resource.Table;

    public class Storage : Apus.Storage.File.XML.Storage
    {
        const string _nsResource        = "urn:cyleno.one:collector.apus";

        const string _tnResource        = "resource";
        const string _tnClass           = "class";
        const string _tnCollection      = "collection";

        const string _enResource        = "resource";
        const string _enClass           = "class";
        const string _enCollection      = "collection";

        private static readonly Type    _etResource = typeof(Resource);

        /// <summary>
        /// Element-name-to-type table with one entry, mapping "resource" to Resource.
        /// </summary>
        private static readonly (string, Type)[]
        _Elements = new (string, Type)[]
        {
            (_enResource, _etResource)
        };

        [XmlType(_tnResource, Namespace = _nsResource)]
        public class Resource
        {
            /// <summary>
            /// Follows XmlSerializer's NameSpecified convention; with no setter it only affects
            /// writing, so a null or empty Name leaves the name attribute out.
            /// </summary>
            public bool NameSpecified
            {
                get { return string.IsNullOrEmpty(Name) == false; }
            }

            /// <summary>
            /// XmlSerializer chooses the element by runtime type: a Class body is written as
            /// "class", a Collection as "collection", and reading either element sets Body to the
            /// matching type.
            /// </summary>
            [XmlElement(_tnClass,      typeof(Storage.Resource.Class))]
            [XmlElement(_tnCollection, typeof(Storage.Resource.Collection))]
            public object       Body
            {
                get; set;
            }

            [XmlAttribute("uid")]
            public Guid         Uid
            {
                get;
                set;
            } = Guid.Empty;

            [XmlAttribute("name")]
            public string       Name
            {
                get;
                set;
            } = string.Empty;

            [XmlType(_tnClass, Namespace = _nsResource)]
            public class Class
            {
                [XmlAttribute("name")]
                public string   Name
                {
                    get;
                    set;
                }
            }

            [XmlType(_tnCollection, Namespace = _nsResource)]
            public class Collection
            {
                [XmlAttribute("name")]
                public string   Name
                {
                    get;
                    set;
                }
            }
        }

        static class field
        {
            /// <summary>
            /// Root wrapper for a Resource body; it reports TypeName "Resource" and id 0.
            /// </summary>
            public class Resource : Apus.Storage.File.XML.Storage.Root
            {
                public Resource(object body)
                : base(body)
                {
                }

                protected override Dictionary<uint, Apus.Storage.Field> Ids
                {
                    get { throw new NotImplementedException(); }
                }

                protected override Dictionary<string, Apus.Storage.Field> Names
                {
                    get { throw new NotImplementedException(); }
                }

                public override string TypeName
                {
                    get { return nameof(Resource); }
                }

                public override Apus.Storage.Field this[params uint[] ids]
                {
                    get { throw new NotImplementedException(); }
                }

                public override Apus.Storage.Field this[params string[] names]
                {
                    get { throw new NotImplementedException(); }
                }

                public override Apus.Storage.Field this[params object[] path]
                {
                    get { throw new NotImplementedException(); }
                }

                public override uint Id
                {
                    get { return 0; }
                }
            }
        }

        /// <summary>
        /// Passes the default task scheduler and the home path to the XML storage base.
        /// </summary>
        public Storage(string home)
        : base(System.Threading.Tasks.TaskScheduler.Default, home)
        {
        }

        /// <summary>
        /// Returns the shared static table, the same array object on every call.
        /// </summary>
        protected override (string Element, Type Type)[] Elements
        {
            get { return _Elements; }
        }
    }
}
