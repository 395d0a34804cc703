/*
 * Wraps a JSON object as an include entry with its own class id. A string id becomes a JObject
 * holding one "Id" property, which is passed with ClassId to ObjectBase.
 */
using System;
using Collector.ExtPlatform.ComModels;
using Collector.ExtPlatform.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Collector.ExtPlatform.Models;

public class ObjectInclude : ObjectBase
{
    private static readonly Guid ClassId = Guid.Parse("531EF1ED-C3A8-43EE-B236-F90CDCE4EE48");

    /// <summary>
    /// This constructor calls the base parameterless constructor, so ClassId is not supplied on
    /// this path.
    /// </summary>
    public ObjectInclude()
    {
    }

    public ObjectInclude(string id) : this(new JObject(new JProperty(nameof(Id), id)))
    {
        // Nothing to do here
    }

    public ObjectInclude(JObject src) : base(ClassId, src)
    {
        // Nothing to do here
    }

    [JsonIgnore]
    public string Id => SourceData.ToStringSafe(nameof(Id));
}
