/*
 * Wraps a JSON object as an exclude entry tagged with its own class id. The string constructor
 * builds {"Id": id} and chains to the JObject constructor, and Id reads that same key back.
 */
using System;
using Collector.ExtPlatform.ComModels;
using Collector.ExtPlatform.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Collector.ExtPlatform.Models;

public class ObjectExclude : ObjectBase
{
    private static readonly Guid ClassId = Guid.Parse("6B639279-0712-4518-A058-1FD534FA3F9D");

    public ObjectExclude()
    {
    }

    public ObjectExclude(string id) : this(new JObject(new JProperty(nameof(Id), id)))
    {
        // Nothing to do here
    }

    public ObjectExclude(JObject src) : base(ClassId, src)
    {
        // Nothing to do here
    }

    /// <summary>
    /// JsonIgnore stops Newtonsoft from writing this derived value as a separate property.
    /// </summary>
    [JsonIgnore]
    public string Id => SourceData.ToStringSafe(nameof(Id));
}
