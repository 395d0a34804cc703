/*
 * One-time patch that removes a fixed resource and the backup records tied to it, then writes its
 * own label, all in one transaction. The Patch set is first checked for this patch's Id_, and when
 * a row with that id exists the action does nothing. Entities are only marked Deleted in the
 * change tracker, so the single SaveChanges applies every deletion together with the label.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using MelneRio.Collector.EF.Full;
using MelneRio.Collector.Backup.EF.Full;
using MelneRio.Collector.Backup;

namespace MelneRio.Collector.Storage.Database.Corvus.Full.Request
{
    internal class Patch_InstallationId : Patch
    {
        public Patch_InstallationId()
            : base(new Guid("2c79984f-a6ff-4865-8a94-c25ad0eeeae5"), "InstallationId") { }

        protected override void Action(Context context, CancellationToken stop)
        {
            if (!context.Patch.Any(patch => patch.Uid == Id_))
            {
                using var transaction = context.Database.BeginTransaction();
                try
                {
                    // A missing fixed resource means there is nothing to remove; only the label is
                    // written in that case.
                    if (context.Resource.Any(resource => resource.Uid == _Resource))
                    {
                        var Resource = context.Resource.FirstOrDefault(resource => resource.Uid == _Resource);
                        var ResourceState = context.Entry(Resource!);
                        // Include loads CollectionResources so First() below can see them; if the
                        // task resource or its collection is missing, the null-forgiving access or
                        // First() throws and the catch rolls everything back.
                        var BackupTaskResource = context.BackupTaskResource.Include(x => x.CollectionResources).FirstOrDefault(resource => resource!.Resource.Id == Resource!.Id);
                        // Only the first collection resource of the task is deleted, even when the
                        // task has more.
                        var CollectionResource = BackupTaskResource!.CollectionResources!.First();
                        var CollectionResourceState = context.Entry(CollectionResource);
                        var BackupClassResource = context.BackupClassResource.FirstOrDefault(resource => resource.Uid == _ClassResource);
                        var BackupClassResourceState = context.Entry(BackupClassResource!);
                        var BackupTaskResourceState = context.Entry(BackupTaskResource);
                        ResourceState.State = EntityState.Deleted;
                        BackupTaskResourceState.State = EntityState.Deleted;
                        CollectionResourceState.State = EntityState.Deleted;
                        BackupClassResourceState.State = EntityState.Deleted;
                        // The class whose Origin matches the class resource is optional; when none
                        // exists, the other four deletions still go ahead.
                        var BackupClass = context.Class.FirstOrDefault(entity => entity.Origin == _ClassResource);
                        if (BackupClass is not null)
                        {
                            var BackupClassItem = BackupClass.BackupClass;
                            var ClassState = context.Entry(BackupClass!);
                            var BackupClassState = context.Entry(BackupClassItem!);
                            ClassState.State = EntityState.Deleted;
                            BackupClassState.State = EntityState.Deleted;
                        }
                    }
                    SetLabel(context);
                    context.SaveChanges();
                }
                catch (Exception)
                {
                    transaction.Rollback();
                    throw;
                }
                // Commit runs only after SaveChanges succeeded; a throw before it leaves the catch
                // to roll back.
                transaction.Commit();
            }
        }
        public override string Name => "Patch.InstallationId";
        private readonly Guid _Resource = new("99db0dc8-9ac0-49a2-bd24-6bd59b4cf6aa");
        private readonly Guid _ClassResource = new Guid("b894010c-58a2-420f-9d6e-6bf7232f21e1");
    }
}
