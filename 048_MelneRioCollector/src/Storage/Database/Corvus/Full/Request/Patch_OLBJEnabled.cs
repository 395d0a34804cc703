/*
 * One-time patch that restarts collections for one class across four servers and writes its label
 * in a single transaction, doing nothing when the Patch set already holds a row with this patch's
 * Id_.
 */
using System;
using System.Linq;
using System.Threading;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.Storage.Database.Corvus.Full.Request
{
    internal class Patch_OLBJEnabled : Patch
    {
        private static readonly string _Name = "OLBJEnabled";
        /// <summary>
        /// Server ids passed with _Classes to RestartCollections; the same four ids also appear in
        /// the RPChunkRestart patch's server list.
        /// </summary>
        private static readonly Guid[] _Servers =
    [
        new Guid("8beedf78-abdd-4bcd-8bc3-bb4b2a09df21"),
        new Guid("b609ac3d-fcbb-43be-a395-7cf3a09a9fab"),
        new Guid("a3466cb0-d2ef-4683-88ba-c43ea6507340"),
        new Guid("ebdd0e7c-2a7e-40a0-ae7f-6c9017c7b4cc")
    ];
        private static readonly Guid[] _Classes =
        [
            new Guid("115f0875-a3be-48da-8d36-97574024a64d")
        ];
        public Patch_OLBJEnabled()
            : base(new Guid("9ac08f99-aa9d-4bb8-8e74-16ed6acb70cd"), _Name) { }
        protected override void Action(Context context, CancellationToken stop)
        {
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
                // Reached only when the restart, the label and the save all succeeded.
                transaction.Commit();
            }
        }
        /// <summary>
        /// Built from _Name, the same string given to the base constructor, with a Patch. prefix.
        /// </summary>
        public override string Name => $"Patch.{_Name}";
    }
}
