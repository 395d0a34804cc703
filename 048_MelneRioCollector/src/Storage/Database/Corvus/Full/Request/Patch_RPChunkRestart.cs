/*
 * One-time patch that restarts collections for fifteen classes across ten servers and stores its
 * label, all inside one transaction. It first looks for a Patch row with this patch's Id_ and
 * skips everything when one exists. RestartCollections, SetLabel and SaveChanges run in that
 * order, so the restart changes and the label are saved together or, on any exception, rolled back
 * together.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.Storage.Database.Corvus.Full.Request
{
    // ResourcePool.Chunk
    internal class Patch_RPChunkRestart : Patch
    {
        /// <summary>
        /// Four of these ids also appear in the OLBJEnabled patch's server list.
        /// </summary>
        private static readonly Guid[] _Servers =
        [
            new Guid("a10fa794-f679-42d7-bc12-b7a8ddd31419"),
            new Guid("6aef63e3-f70d-48bc-afcc-1e307f8a116b"),
            new Guid("97a24571-065f-4732-b7c7-0ca7fed25743"),
            new Guid("24976611-1c94-4625-bf4e-5d7c5af2fecb"),
            new Guid("6855bad6-fbe3-4e7c-8257-ccb94bb11782"),
            new Guid("8beedf78-abdd-4bcd-8bc3-bb4b2a09df21"),
            new Guid("b609ac3d-fcbb-43be-a395-7cf3a09a9fab"),
            new Guid("a3466cb0-d2ef-4683-88ba-c43ea6507340"),
            new Guid("ebdd0e7c-2a7e-40a0-ae7f-6c9017c7b4cc"),
            new Guid("69902127-c677-4071-ab56-07eec9e7c1d4")
        ];
        private static readonly Guid[] _Classes =
        [
            new Guid("9aea6808-9d4c-438b-8d3c-5050e72fe885"),
            new Guid("97bf3773-2921-496a-ba9d-ad568a262d27"),
            new Guid("212103de-fbff-4eae-a35b-618002d9b394"),
            new Guid("f8cc179e-8457-4840-acba-3ed460fc6004"),
            new Guid("68f9fbed-4b4d-4f75-b0dc-7a5e391b30fa"),
            new Guid("e127c907-b324-4316-b0b6-170ca14c8a81"),
            new Guid("675e89d0-4669-4c03-b4aa-bcd772b78225"),
            new Guid("89c19acb-8462-45c1-b51a-b79264ec57a5"),
            new Guid("81a89519-d245-4125-b2e6-a4edc7d03eba"),
            new Guid("12ea978b-b9e0-43bb-ab8d-8967e8385aaf"),
            new Guid("629c1edf-f877-4c83-968f-cf20abb78ef3"),
            new Guid("1d89a137-a7d3-4660-8110-2701b65f0117"),
            new Guid("c3cc19cb-b260-4af8-b59f-ec5776b91278"),
            new Guid("317ee6f7-0aee-4f4e-a02f-3eb199febc1a"),
            new Guid("d6fb3322-de83-47ec-9c8c-390cc033d605")
        ];
        public Patch_RPChunkRestart()
            : base(new Guid("0ee2c510-4876-4af3-99bf-d1faea1ef172"), "RPChunkRestart") { }
        protected override void Action(Context context, CancellationToken stop)
        {
            // Checked before the transaction opens, so an already applied patch never opens a
            // transaction.
            if (!context.Patch.Any(patch => patch.Uid == Id_))
            {
                using var transaction = context.Database.BeginTransaction();
                try
                {
                    // Перезапуск коллекций
                    RestartCollections(context, _Classes, _Servers);
                    SetLabel(context);
                    context.SaveChanges();
                }
                catch (Exception) { transaction.Rollback(); throw; }
                // Commit sits outside the try, so it runs only when the try finished without
                // throwing.
                transaction.Commit();
            }
        }
        /// <summary>
        /// Differs from the label string passed to the base constructor by the Patch. prefix.
        /// </summary>
        public override string Name => "Patch.RPChunkRestart";
    }
}
