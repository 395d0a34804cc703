/*
 * Represents the health of one host, built from a version 8 health report response. Parse accepts
 * only API version 8 and wraps any failure in ObjectParseException. ParseV8 maps the overall
 * status and the configurationDb and nats entries through the V8 EnumConverter brought in by the
 * using directive.
 */
using System;
using Newtonsoft.Json.Linq;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;
using MelneRio.Collector.Vbm.Rest.OpenApiV8;
using MelneRio.Enums;

namespace MelneRio.Collector.Vbm.Models;

public class VbmHealthReport : Record
{
    public const String CollectionName = "CollectionHealthReports";
    public static readonly Guid ClassId = Guid.Parse("B6C1B962-7D68-47C5-9636-2692D0AF5212");

    public static Lazy<ClassInfo> LazyClassInfo => new(() => new ClassInfo(ClassId, "HealthReport", typeof(VbmHealthReport)));

    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    public VbmHealthReport() : base(ClassInfo)
    {
    }

    /// <summary>
    /// HostId comes from the caller, not from the JSON, and is the only key, so there is one report
    /// per host.
    /// </summary>
    [RecordKey] public Guid HostId { get; set; }

    [RecordField] public VbmHealthStatus Status { get; set; }

    [RecordField] public VbmHealthStatus ConfigurationDbStatus { get; set; }

    [RecordField] public VbmHealthStatus NatsStatus { get; set; }

    internal static VbmHealthReport Parse(Int32 apiVersion, JToken src, Guid hostId)
    {
        try
        {
            ArgumentNullException.ThrowIfNull(src);

            return apiVersion switch
            {
                8 => ParseV8((JObject)src, hostId),
                _ => throw new ArgumentOutOfRangeException(nameof(apiVersion), apiVersion, String.Empty)
            };
        }
        catch (Exception ex)
        {
            throw new ObjectParseException(ex);
        }
    }

    internal static VbmHealthReport ParseV8(JObject src, Guid hostId)
    {
        var jobEntity = src.ToObject<RESTHealthReport>() ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

        // Both entries are looked up by fixed names. If Entries lacks either one, the lookup or
        // the following Status access throws, and Parse reports it as ObjectParseException.
        return new VbmHealthReport
        {
            HostId = hostId,
            Status = EnumConverter.Convert(jobEntity.Status),
            ConfigurationDbStatus = EnumConverter.Convert(jobEntity.Entries["configurationDb"].Status),
            NatsStatus = EnumConverter.Convert(jobEntity.Entries["nats"].Status)
        };
    }
}
