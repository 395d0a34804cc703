/*
 * Builds a record of the service instance running on one host. Its key is the host id handed in by
 * the caller, not a value from the JSON. Parse accepts API versions 7 and 8 and sends both through
 * ParseV7, which reads the OpenApiV7 model and keeps only the installation id and version. The
 * all-orgs-cached flag also comes from the caller, and failures are rethrown as
 * ObjectParseException.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;
using OpenApiV7RESTServiceInstance = MelneRio.Collector.Vbm.Rest.OpenApiV7.RESTServiceInstance;
using OpenApiV8RESTServiceInstance = MelneRio.Collector.Vbm.Rest.OpenApiV8.RESTServiceInstance;

namespace MelneRio.Collector.Vbm.Models;

public class VbmServiceInstance : Record
{
    public const string CollectionName = "CollectionServiceInstances";

    public static readonly Guid ClassId = Guid.Parse("B459F2D7-D58B-460E-ABE9-7920DCBD20B3");

    /// <summary>
    /// The getter returns a new Lazy on every read, so each access to ClassInfo below, including
    /// each constructor call, creates a separate ClassInfo instance.
    /// </summary>
    public static Lazy<ClassInfo> LazyClassInfo
    {
        get
        {
            return new Lazy<ClassInfo>(() => new ClassInfo(ClassId, "ServiceInstance", typeof(VbmServiceInstance)));
        }
    }

    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    public VbmServiceInstance() : base(ClassInfo)
    {
    }

    [RecordKey]
    public Guid HostId { get; set; }

    [RecordField]
    public Guid InstallationId { get; set; }

    [RecordField]
    public string? Version { get; set; }

    [RecordField]
    public bool? AllOrgsCached { get; set; }

    static internal VbmServiceInstance Parse(int apiVersion, JToken src, Guid hostId, bool? allOrgsCached)
    {
        try
        {
            ArgumentNullException.ThrowIfNull(src);

            // Version 8 payloads are read through the V7 parser and model as well, so only the
            // fields that model knows are mapped.
            return apiVersion switch
                   {
                       7 => ParseV7((JObject)src, hostId, allOrgsCached),
                       8 => ParseV7((JObject)src, hostId, allOrgsCached),
                       _ => throw new ArgumentOutOfRangeException(nameof(apiVersion), apiVersion, string.Empty)
                   };
        }
        catch (Exception ex)
        {
            throw new ObjectParseException(ex);
        }
    }

    /// <summary>
    /// Of the JSON, only InstallationId and Version are used. HostId and AllOrgsCached are copied
    /// from the arguments, and a null AllOrgsCached stays null.
    /// </summary>
    static internal VbmServiceInstance ParseV7(JObject src, Guid hostId, bool? allOrgsCached)
    {
        var serviceInstance = src.ToObject<OpenApiV7RESTServiceInstance>()
                              ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

        return new VbmServiceInstance()
        {
            HostId = hostId,
            InstallationId = serviceInstance.InstallationId,
            Version = serviceInstance.Version,
            AllOrgsCached = allOrgsCached
        };
    }
}
