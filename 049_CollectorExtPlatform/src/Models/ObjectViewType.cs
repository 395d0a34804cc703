/*
 * Wraps JSON data naming a view's type, used as ExpView.Type. An id string becomes a JObject with
 * one "Id" property, which is passed with this class's ClassId to ObjectBase, and Id reads that
 * property back.
 */
using System;
using Collector.ExtPlatform.ComModels;
using Collector.ExtPlatform.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Collector.ExtPlatform.Models;

public class ObjectViewType : ObjectBase
{
    private static readonly Guid ClassId = Guid.Parse("A6BF9A56-93D3-4DB1-89F1-5F31EEDA68FE");

    public ObjectViewType()
    {
    }

    public ObjectViewType(string id) : this(new JObject(new JProperty(nameof(Id), id)))
    {
        // Nothing to do here
    }

    public ObjectViewType(JObject src) : base(ClassId, src)
    {
        // Nothing to do here
    }

    [JsonIgnore]
    public string Id => SourceData.ToStringSafe(nameof(Id));
}
