/*
 * Reports a host's total physical memory as a "Static" metric class keyed by host name. Each
 * collection yields one record with kind Added. The memory value comes from a WMI query on
 * Windows. On Linux it comes from the collection service. The isWindows flag chosen at
 * construction selects the branch.
 */
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;
using MelneRio.Collector.Foundation;
using MelneRio.Collector.Foundation.Connector;
using MelneRio.Collector.Foundation.Facade.Items;
using MelneRio.Collector.Metrics.Core;
using Cyleno.DM.Requester;
using Cyleno.DM.Requester.Message;

namespace MelneRio.Collector.Metrics.Performance;

public class StaticPerf : LoopCollection
{
    /// <summary>
    /// Set once by the static constructor when the "Static" class is registered.
    /// </summary>
    private static readonly Guid ClassId;

    /// <summary>
    /// Used for the host name, the WMI target and the collection service; it is not checked for
    /// null here.
    /// </summary>
    private IConnector Connector { get; }

    private bool IsWindows { get; }

    static StaticPerf()
    {
        var root = new ClassItem
        {
            Name = "Static",
            Scope = "Metrics",
            Version = "1.0.0",
        };

        root.AddItem(new ClassMemberItem
        {
            Name = "Name",
            isKey = true,
            Type = EMemberType.String
        });

        root.AddItem(new ClassMemberItem
        {
            Name = "TotalMemory",
            Type = EMemberType.Long
        });

        ClassId = ClassInfo.RegisterClass(root);
    }

    public StaticPerf(IConnector connector, bool isWindows, ILogger logger, CancellationToken termination)
        : base(ClassId, logger, termination)
    {
        Connector = connector;

        IsWindows = isWindows;
    }

    public override Task Initialize(CancellationToken cancellationToken)
    {
        return Task.CompletedTask;
    }

    protected override async Task<ICompositionSet> AsyncCollect(CancellationToken cancellationToken)
    {
        using var logOp = Logger.Operation();

        // Only one of the two retrieval methods runs per collection, according to the flag fixed
        // in the constructor.
        var totalMemory = IsWindows
            ? await RetrieveWindowsTotalMemory(cancellationToken)
            : await RetrieveLinuxTotalMemory(cancellationToken);

        var set = new CompositionSetItem
        {
            Class = Class,
        };

        var key = new KeyItem
        {
            Class = Class
        };

        var record = new RecordItem
        {
            Key = key,
        };

        // The host name is read again for the log line below, so the key and the log message each
        // take their own call.
        key.Fields.Add(new FieldItem
        {
            Name = "Name",
            Value = Connector.Host.GetHostname(),
        });

        record.Fields.Add(new FieldItem
        {
            Name = "TotalMemory",
            Value = totalMemory,
        });

        set.Records.Add(new CompositionRecordItem
        {
            Kind = ECompositionRecordKind.Added,
            Value = record,
        });

        Serilog.Log.Verbose($"Host:'{Connector.Host.GetHostname()}' TotalMemory:'{totalMemory}'");

        return set;
    }

    /// <summary>
    /// Only the first WMI result is used. If the query yields no rows, the method returns 0.
    /// Enumeration is bounded by LoopInterval through WithCancellationTimeout.
    /// </summary>
    private async Task<long> RetrieveWindowsTotalMemory(CancellationToken cancellationToken)
    {
        var target = Connector.GetTarget(ConnectionTarget.WindowsWmi);

        var message = Message.Factory.Class("Win32_ComputerSystem").Select().Create();

        var response = await target.Post(message, cancellationToken);

        await foreach (var unit in response.Enumerate(cancellationToken).WithCancellationTimeout(LoopInterval, cancellationToken))
        {
            // TotalPhysicalMemory arrives as ulong and is cast to long to match the registered
            // TotalMemory member type.
            return (long)unit["TotalPhysicalMemory"].Get<ulong>();
        }

        return 0;
    }

    private async Task<long> RetrieveLinuxTotalMemory(CancellationToken cancellationToken)
    {
        // Unlike LinuxPerf, a missing collection service is only detected here, at the first Linux
        // collection, not in the constructor.
        var collectionService = Connector.CollectionService ?? throw new InvalidOperationException("CollectionService should be provided");
        var client = await collectionService.GetWorkerDataCollectionContractAsync(cancellationToken);
        var data = await client.RetrieveLinuxStaticPerformanceData(cancellationToken);

        return data.MemoryTotalBytes;
    }
}
