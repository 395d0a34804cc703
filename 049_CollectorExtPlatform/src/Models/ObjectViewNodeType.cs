/*
 * Wraps JSON data for a view node's object type. It exposes an Id and flags read from the data for
 * container, VM and protection domain.
 */
using System;
using Collector.ExtPlatform.ComModels;
using Collector.ExtPlatform.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Collector.ExtPlatform.Models;

public class ObjectViewNodeType : ObjectBase
{
    private static readonly Guid ClassId = Guid.Parse("FE5C6392-A447-47C8-9C65-72E0E1C1BFB0");

    public ObjectViewNodeType()
    {
    }

    public ObjectViewNodeType(string id) : this(new JObject(new JProperty(nameof(Id), id)))
    {
        // Nothing to do here
    }

    public ObjectViewNodeType(JObject src) : base(ClassId, src)
    {
        // Nothing to do here
    }

    [JsonIgnore]
    public string Id => SourceData.ToStringSafe(nameof(Id));
    /// <summary>
    /// When ToBoolSafe returns null, the flag reads as false; IsVm follows the same rule.
    /// </summary>
    [JsonIgnore]
    public bool IsContainer => SourceData.ToBoolSafe("isContainer") ?? false;
    [JsonIgnore]
    public bool IsVm => SourceData.ToBoolSafe("isVm") ?? false;
    /// <summary>
    /// This is true only when IsVm is false and Id equals "ProtectionDomain" ignoring case. For
    /// example, an Id of "protectiondomain" gives true while IsVm is false, and false once IsVm is
    /// true.
    /// </summary>
    [JsonIgnore]
    public bool IsProtectionDomain =>
        !IsVm && string.Equals(Id, "ProtectionDomain", StringComparison.InvariantCultureIgnoreCase);
}
