/*
 * Stores IProperty objects keyed by Uid and resolves them by either a Uid string or a Name. Reads
 * go through TryGetValue or the indexer getter. The indexer setter writes an existing property's
 * Value, first creating a PropertyItem when AllowPropertyCreationByClient is set, and then raises
 * OnPropertyChanged.
 */
using MelneRio.Collector.Foundation.Facade.Items;
using MelneRio.Collector.Interface;
using MelneRio.Enums;
using MelneRio.Net;
using System.Collections;
using System.Collections.Concurrent;

namespace MelneRio.Collector.Foundation.Facade
{
    /// <summary>
    /// Represents a thread-safe collection of instances that implement the IProperty
    /// interface. It also implements the <seealso cref="IProperties"/> interface 
    /// that takes care of properties manipulation.
    /// </summary>
    public class Properties : IProperties
    {
        protected readonly ConcurrentDictionary<Guid, IProperty> _properties = new();

        protected IProperty? Find(string nameOrUid)
        {
            if (string.IsNullOrWhiteSpace(nameOrUid)) throw new ArgumentNullException(nameof(nameOrUid));
            // Text that parses as a Guid but matches no Uid still falls through to the name
            // search.
            if (Guid.TryParse(nameOrUid, out Guid uid) && _properties.TryGetValue(uid, out var property) is true)
                return property;

            // The name search is a case-sensitive linear scan. With duplicate names, the first
            // pair enumerated wins, and no match yields null.
            return _properties.FirstOrDefault(x => x.Value.Name == nameOrUid).Value;
        }

        public event EventHandler<IProperty>? OnPropertyChanged;

        private bool allowCreation;

        public bool AllowPropertyCreationByClient {
            get => allowCreation;

            [Obsolete("It's a common misuse of the interface when client is allowed to store a value of non-existing property")]
            set
            {
                allowCreation = value;
            }
        }

        public bool TryGetValue(string propertyName, out object? value)
        {
            var prop = Find(propertyName);
            if (prop != null)
            {
                if (prop.CanRead == true)
                {
                    value = prop.Value;
                    return true;
                }

                // A property whose CanRead is not true is still readable when it is a
                // PropertyItem, through ItemValue.
                if (prop is PropertyItem impl)
                {
                    value = impl.ItemValue;
                    return true;
                }
            }
            value = null;
            return false;
        }

        public bool AddOrUpdate(IProperty property)
        {
            var added = true;
            // The update delegate runs only when the Uid already exists, so added becomes false on
            // replacement; the new object is stored in both cases.
            _properties.AddOrUpdate(property.Uid, property, (_, _) => { added = false; return property; });
            return added;
        }

        public IEnumerator GetEnumerator() => _properties.Values.GetEnumerator();

        public object this[string name]
        {
            // A found property whose Value is null is also reported as not found.
            get => Find(name)?.Value ?? throw new HResultException($"Property[{name}] not found", ErrorCode.NotFound);

            set
            {
                var property = Find(name);
                if (property is null && AllowPropertyCreationByClient)
                {
                    // A name that parses as a Guid becomes the new item's Uid; any other name
                    // becomes its Name.
                    property = !Guid.TryParse(name, out Guid uid) ?
                        new PropertyItem { Name = name, ItemValue = value } :
                        new PropertyItem { Uid = uid, ItemValue = value };
                    AddOrUpdate(property);
                }

                if (property is null)
                    throw new HResultException($"Property[{name}] not found", ErrorCode.NotFound);

                property.Value = value;
                OnPropertyChanged?.Invoke(this, property);
            }
        }
    }
}
