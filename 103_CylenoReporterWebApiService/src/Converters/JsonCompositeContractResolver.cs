/*
 * A Newtonsoft.Json contract resolver that sends each type to the resolver mapped to that exact
 * type, and sends every other type to the default resolver.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Serialization;

namespace Cyleno.Reporter.WebApiService.Converters;

public class JsonCompositeContractResolver : IContractResolver
{
    private readonly IReadOnlyDictionary<Type, IContractResolver> _customContractMapping;
    private IContractResolver _defaultContractResolver;

    public JsonCompositeContractResolver(IContractResolver defaultContractResolver,
        IEnumerable<KeyValuePair<Type, IContractResolver>> customContractMapping)
    {
        _defaultContractResolver = defaultContractResolver;
        // The mapping is copied, so later changes to the source sequence don't affect lookups;
        // duplicate keys throw here.
        _customContractMapping = new Dictionary<Type, IContractResolver>(customContractMapping);
    }

    public JsonContract ResolveContract(Type type)
    {
        // Lookup matches the type exactly, so a base type's entry does not apply to derived types.
        if (!_customContractMapping.TryGetValue(type, out var resolver))
        {
            return _defaultContractResolver.ResolveContract(type);
        }

        return resolver.ResolveContract(type);
    }
}
