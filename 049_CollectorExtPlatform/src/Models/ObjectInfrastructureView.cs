/*
 * Wraps JSON source data as an infrastructure view object with a fixed class id. Because the key
 * is written with nameof(Id), new ObjectInfrastructureView("x") builds {"Id":"x"}. Id then reads
 * that same "Id" key back through ToStringSafe.
 */
using System;
using Collector.ExtPlatform.ComModels;
using Collector.ExtPlatform.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Collector.ExtPlatform.Models;

public class ObjectInfrastructureView : ObjectBase
{
    private static readonly Guid ClassId = Guid.Parse("559A7532-9C3C-425A-8019-89CE1AE9AD55");

    public ObjectInfrastructureView()
    {
    }

    public ObjectInfrastructureView(string id) : this(new JObject(new JProperty(nameof(Id), id)))
    {
        // Nothing to do here
    }

    public ObjectInfrastructureView(JObject src) : base(ClassId, src)
    {
        // Nothing to do here
    }

    [JsonIgnore]
    public string Id => SourceData.ToStringSafe(nameof(Id));
}
