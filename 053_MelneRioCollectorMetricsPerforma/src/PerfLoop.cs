/*
 * Shared base for the Windows and Linux performance loops. It registers the "Performance" metric
 * class once, in the static constructor. It copies the entity and counter lists from deployment
 * data into Properties. It builds records in that class's layout through SampleToRecord. The
 * Entities and Counters accessors re-read Properties on every access, so a subclass always sees
 * the values stored there at that moment.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Collector.Foundation.Facade;
using MelneRio.Collector.Foundation.Facade.Items;
using MelneRio.Collector.Metrics.Core;
using MelneRio.Collector.Metrics.Performance.Loader;

namespace MelneRio.Collector.Metrics.Performance;

public abstract class PerfLoop : LoopCollection
{
    internal const string PerfMoRefName = "perf:moref";

    internal const string PerfCountersName = "perf:counters";

    /// <summary>
    /// Assigned once by the static constructor and passed to the base constructor, so every
    /// instance shares the same registered class.
    /// </summary>
    private static readonly Guid ClassId;

    protected List<MoRef> Entities
        => ((string[])Properties[PerfMoRefName])
            .Select(e =>
            {
                // Each entry must have the form "Type;Value", for example "Host;h-7" gives Type
                // "Host" and Value "h-7". Text after a second ';' is ignored, and an entry with no
                // ';' makes parts[1] go out of range.
                var parts = e.Split(';');
                return new MoRef { Type = parts[0], Value = parts[1] };
            })
            .ToList();

    protected List<string> Counters => ((string[])Properties[PerfCountersName]).ToList();

    static PerfLoop()
    {
        // The four key members mt, mv, c and ins together identify one series: entity type, entity
        // value, counter and instance.
        var root = new ClassItem
        {
            Name = "Performance",
            Scope = "Metrics",
            Version = "1.0.0",
        };

        root.AddItem(new ClassMemberItem
        {
            Name = "mt",
            isKey = true,
            Type = EMemberType.String
        });

        root.AddItem(new ClassMemberItem
        {
            Name = "mv",
            isKey = true,
            Type = EMemberType.String
        });

        root.AddItem(new ClassMemberItem
        {
            Name = "c",
            isKey = true,
            Type = EMemberType.String
        });

        root.AddItem(new ClassMemberItem
        {
            Name = "ins",
            isKey = true,
            Type = EMemberType.String
        });

        // t, i and v are arrays in the schema, but SampleToRecord fills each with exactly one
        // element per record.
        root.AddItem(new ClassMemberItem
        {
            Name = "t",
            Type = EMemberType.DateTime,
            Meta = EMeta.UTC,
            IsArray = true,
        });

        root.AddItem(new ClassMemberItem
        {
            Name = "i",
            Type = EMemberType.Int,
            IsArray = true,
        });

        root.AddItem(new ClassMemberItem
        {
            Name = "v",
            Type = EMemberType.Long,
            IsArray = true,
        });

        ClassId = ClassInfo.RegisterClass(root);
    }

    /// <summary>
    /// The key field names and types must match the members registered in the static constructor,
    /// or the record will not fit the class.
    /// </summary>
    protected IRecord SampleToRecord(MoRef entity, string counter, string instance, DateTime timestamp, int interval, long value)
    {
        var key = new KeyItem
        {
            Class = Class
        };

        var record = new RecordItem
        { 
            Key = key,
        };

        key.Fields.Add(new FieldItem
        {
            Name = "mt",
            Value = entity.Type,
        });

        key.Fields.Add(new FieldItem
        {
            Name = "mv",
            Value = entity.Value,
        });

        key.Fields.Add(new FieldItem
        {
            Name = "c",
            Value = counter,
        });

        key.Fields.Add(new FieldItem
        {
            Name = "ins",
            Value = instance
        });

        record.Fields.Add(new ArrayFieldItem
        {
            Name = "t",
            Value = new [] { timestamp }
        });

        record.Fields.Add(new ArrayFieldItem
        {
            Name = "i",
            Value = new[] { interval }
        });

        record.Fields.Add(new ArrayFieldItem
        {
            Name = "v",
            Value = new[] { value }
        });

        return record;
    }

    protected PerfLoop(IDeploymentData data, ILogger logger, CancellationToken termination)
        : base(ClassId, logger, termination)
    {
        // GetSafe's result is stored unchanged; the Entities and Counters accessors later cast it
        // to string[].
        Properties.AddOrUpdate(new PropertyItem { Name = PerfMoRefName, ItemValue = data.GetSafe(PerfMoRefName) });
        Properties.AddOrUpdate(new PropertyItem { Name = PerfCountersName, ItemValue = data.GetSafe(PerfCountersName) });
    }

    public override Task Initialize(CancellationToken cancellationToken)
    {
        return Task.CompletedTask;
    }
}
