using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Cyleno.Reporter.CachingService.Common.HashCalculation;
using Cyleno.Reporter.CachingService.Common.TemporaryCache;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace CachingService.Tests;

public class CommonTests
{
    private record Item(string Name, Guid Id, int? Count);

    private static IStringHashCalculator<Item> Calculator(bool ignoreCase) =>
        new HashCalculatorBuilder<Item> { { x => x.Name, ignoreCase }, x => x.Id, x => x.Count }.Build(SHA256.Create());

    [Fact]
    public void Hash_IsSha256HexOfPropertyBytesEachEndedBy0xff()
    {
        var item = new Item("abc", Guid.NewGuid(), null);
        // Worked bytes: "abc" gives 61 62 63 FF, the Guid adds 16 bytes plus FF, and the null
        // Count adds a single FF, 22 bytes in all.
        var bytes = Encoding.UTF8.GetBytes("abc").Append((byte)0xff)
            .Concat(item.Id.ToByteArray()).Append((byte)0xff)
            .Append((byte)0xff) // null Count: no bytes, only the separator
            .ToArray();

        // The expected hash is lowercase hex.
        Assert.Equal(Convert.ToHexString(SHA256.HashData(bytes)).ToLowerInvariant(), Calculator(false).CalculateHash(item));
    }

    [Fact]
    public void Hash_FollowsCaseRuleAndSeesEveryProperty()
    {
        var id = Guid.NewGuid();
        var lower = new Item("abc", id, 1);
        var upper = lower with { Name = "ABC" };

        Assert.Equal(Calculator(true).CalculateHash(lower), Calculator(true).CalculateHash(upper));
        Assert.NotEqual(Calculator(false).CalculateHash(lower), Calculator(false).CalculateHash(upper));
        // A null Count contributes only the separator, so its hash differs from that of Count = 1.
        Assert.NotEqual(Calculator(false).CalculateHash(lower), Calculator(false).CalculateHash(lower with { Count = null }));
        Assert.NotEqual(Calculator(false).CalculateHash(lower), Calculator(false).CalculateHash(lower with { Id = Guid.NewGuid() }));
    }

    private sealed class MemorySaver : ITemporaryCacheSaver<int>
    {
        public List<int> Stored = new();
        public IEnumerable<int> Load() => Stored.ToList();
        public void Save(IEnumerable<int> items) => Stored = items.ToList();
        public void Clear() => Stored.Clear();
    }

    private sealed class Cache : TemporaryCache<int>
    {
        public readonly List<int> Saved = new();
        public bool Fail;
        public readonly ManualResetEventSlim SavedEvent = new();

        public Cache(bool keepRecordsOnSaveError, ITemporaryCacheSaver<int> saver) : base(keepRecordsOnSaveError, saver) { }

        protected override ILogger Log => NullLogger.Instance;

        public override void SaveInDatabase(ICollection<int> data)
        {
            if (Fail) throw new InvalidOperationException("db down");
            lock (Saved) Saved.AddRange(data);
            SavedEvent.Set();
        }
    }

    [Fact]
    public void TemporaryCache_TimerWritesTheBatch()
    {
        // Delay 0 makes the timer write at once. With a null saver there is no local store.
        using var cache = new Cache(false, null) { Delay = 0 };
        cache.Add(new[] { 1, 2 });

        // SaveInDatabase runs on the timer thread, hence the wait on the event and the lock on
        // Saved.
        Assert.True(cache.SavedEvent.Wait(TimeSpan.FromSeconds(10)));
        lock (cache.Saved) Assert.Equal(new[] { 1, 2 }, cache.Saved);
    }

    [Fact]
    public void TemporaryCache_LoadsTheLocalStoreAndDisposeFlushesToTheDatabase()
    {
        var saver = new MemorySaver { Stored = { 7 } };
        var cache = new Cache(false, saver);
        Assert.Equal(new[] { 7 }, cache.Tasks);
        // Loading moves the stored records into the cache and empties the local store.
        Assert.Empty(saver.Stored);

        cache.Add(1);
        cache.Dispose(); // before the 60 s timer

        // Loaded records are written ahead of the ones added afterwards.
        Assert.Equal(new[] { 7, 1 }, cache.Saved);
        Assert.Empty(saver.Stored);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void TemporaryCache_FailedSaveKeepsRecordsForNextStartOnlyWhenAsked(bool keepRecords)
    {
        var saver = new MemorySaver();
        var cache = new Cache(keepRecords, saver) { Fail = true };
        cache.Add(new[] { 1, 2, 3 });
        cache.Dispose();

        Assert.Empty(cache.Saved);
        // Without keepRecordsOnSaveError, a batch that failed to save is dropped.
        if (!keepRecords)
        {
            Assert.Empty(saver.Stored);
            return;
        }

        // With keepRecordsOnSaveError, the failed batch goes to the local store, and the next
        // instance loads it and clears the store.
        Assert.Equal(new[] { 1, 2, 3 }, saver.Stored);
        using var next = new Cache(keepRecords, saver);
        Assert.Equal(new[] { 1, 2, 3 }, next.Tasks);
        Assert.Empty(saver.Stored);
    }
}
