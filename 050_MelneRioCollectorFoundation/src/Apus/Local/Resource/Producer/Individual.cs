using System;
using System.Collections.Generic;
using System.Linq;

namespace MelneRio.Collector.Foundation.Apus.Local.Resource.Producer
{
    using Apus.Resource;

    using IResource = Apus.Resource.Resource;

    /// <summary>
    /// Manages individual entity.
    /// </summary>
    public abstract class Individual
        :
        Producer
    {
        /// <summary>
        /// Identifier this producer answers to.
        /// </summary>
        private readonly Guid _Uid;

        /// <summary>
        /// Name this producer answers to, compared case-sensitively.
        /// </summary>
        private readonly string _Name;

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        protected abstract IResource CreateResource();

        /// <summary>
        /// Initializes a new instance of the object.
        /// </summary>
        /// <param name="collector">Specifies the collector.</param>
        /// <param name="uid">Specifies the unique identification of the entity.</param>
        /// <param name="name">Specifies the name of the entity.</param>
        public Individual(Collector collector, Guid uid, string name) : base(collector)
        {
            _Uid  = uid;
            _Name = name;
        }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        /// <param name="id"><inheritdoc/></param>
        /// <returns><inheritdoc/></returns>
        public override Apus.Resource.Resource this[object id]
        {
            get
            {
                // A string may hold the name or the Guid text; anything else must be a Guid.
                switch (id)
                {
                    case String name when String.CompareOrdinal(_Name, name) == 0:
                    case String text when Guid.TryParse(text, out Guid parsed) && _Uid.Equals(parsed):
                    case Guid uid when _Uid.Equals(uid):
                        // Every match yields a fresh resource, never a shared one.
                        return CreateResource();
                    default:
                        // An unknown name, identifier or key type throws.
                        throw new NotSupportedException();
                }
            }
        }

        public override IEnumerator<IResource> GetEnumerator()
        {
            // Yields exactly one newly created resource per enumeration.
            var enumerator = Enumerable.Repeat(CreateResource(), 1).GetEnumerator();

            return enumerator;
        }
    }
}
