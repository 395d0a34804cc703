using System;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using Loader = MelneRio.DataLoader.DataLoader;

namespace DataProviders.Tests
{
    /// <summary>
    /// The data loader (058) that shares one load of a host's property between its callers.
    /// </summary>
    public class MelneRioDataLoaderTests
    {
        private static Loader.PropertyId Id(string i_Property) => new("hv01", "vm-1", i_Property);

        [Fact]
        public void ACallerWaitingForALoadHoldsUpNoOtherKey()
        {
            var loader = new Loader();
            var ttl = TimeSpan.FromMinutes(5);
            var (started, gate) = (new ManualResetEventSlim(), new ManualResetEventSlim());
            // The first load signals that it has started, then blocks on the gate.
            var first = Task.Run(() => loader.TryLoad(Id("guest"), ttl, () => { started.Set(); gate.Wait(); return "loaded"; }));
            Assert.True(started.Wait(10000));
            // The same key is already loading, so this caller waits and gets "loaded", not
            // "again".
            var second = Task.Run(() => loader.TryLoad(Id("guest"), ttl, () => "again"));
            // The pause lets the second caller reach its wait.
            Thread.Sleep(300);

            // A different key must answer within 5 s while "guest" is still held.
            var other = Task.Run(() => loader.TryLoadNoWait(Id("disks"), ttl, () => "disks"));
            Assert.True(other.Wait(5000));
            gate.Set();
            Assert.Equal(("loaded", "loaded"), (first.Result, second.Result));
        }

        [Fact]
        public void AnExpiredValueIsServedWhileItsReplacementStillLoads()
        {
            var loader = new Loader();
            var gate = new ManualResetEventSlim();
            // There is no value yet, so null is returned while "old" loads, and TTL zero expires
            // it at once.
            Assert.Null(loader.TryLoadNoWait(Id("guest"), TimeSpan.Zero, () => "old"));
            Assert.True(SpinWait.SpinUntil(() => "old".Equals(loader.TryLoadNoWait(Id("guest"), TimeSpan.FromHours(1), () => "none")), 5000));

            // The pause ages the stored value past a zero TTL.
            Thread.Sleep(20);
            // This starts the replacement, held by the gate, and returns null.
            Assert.Null(loader.TryLoadNoWait(Id("guest"), TimeSpan.Zero, () => { gate.Wait(); return "new"; }));
            Thread.Sleep(20);
            // While the replacement still loads, the expired "old" is served.
            Assert.Equal("old", loader.TryLoadNoWait(Id("guest"), TimeSpan.Zero, () => "another"));
            gate.Set();
        }
    }
}
