/*
 * Wraps JSON data describing a policy protection type, which ExpPolicy holds as a nullable field.
 * Construction by id builds a one-property JObject and chains to the JObject constructor, which
 * hands ClassId and the data to ObjectBase.
 */
using System;
using Collector.ExtPlatform.ComModels;
using Collector.ExtPlatform.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Collector.ExtPlatform.Models;

public class ObjectPolicyProtectionType : ObjectBase
{
    private static readonly Guid ClassId = Guid.Parse("DCE2D5BC-45FA-4A05-B256-DB0BCAE47B76");

    public ObjectPolicyProtectionType()
    {
    }

    public ObjectPolicyProtectionType(string id) : this(new JObject(new JProperty(nameof(Id), id)))
    {
        // Nothing to do here
    }

    public ObjectPolicyProtectionType(JObject src) : base(ClassId, src)
    {
        // Nothing to do here
    }

    [JsonIgnore]
    public string Id => SourceData.ToStringSafe(nameof(Id));
}
