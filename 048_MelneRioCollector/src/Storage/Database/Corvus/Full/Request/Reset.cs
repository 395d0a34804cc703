/*
 * Empties the class_resource, collection_resource and resource tables with raw delete statements
 * inside one transaction, rolling back and rethrowing on any failure.
 */
using System;
using System.Threading;
using MelneRio.Collector.EF;
using MelneRio.Collector.EF.Full;
using MelneRio.Collector.Extensions;

namespace MelneRio.Collector.Storage.Database.Corvus.Full.Request
{
    // ResourcePool.Reset
    internal class Reset : RequestAction
    {
        /// <summary>
        /// Deleted in array order, so resource is emptied last, after the two [backup.model]
        /// tables.
        /// </summary>
        private static readonly TableDescriptor[] _Tables =
        [
            new TableDescriptor(@"[class_resource]", @"[backup.model]"),
            new TableDescriptor(@"[collection_resource]", @"[backup.model]"),
            new TableDescriptor(@"[resource]", @"[collector]")
        ];

        public Reset()
        {
        }
        protected override void Action(Context context, CancellationToken stop)
        {
            var Sanitizer = EF.ContextConfiguration.CollectorDbConfiguration.GetProviderConfiguration().GetTableSanitizer();
            using var transaction = context.Database.BeginTransaction();
            try
            {
                foreach (var table in _Tables)
                {
                    // When the provider supplies no sanitizer the descriptor is used as is; either
                    // way its string form is spliced straight into the delete statement.
                    var sanitized = Sanitizer?.SanitizeTable(table) ?? table;
                    context.ExecuteSqlRaw($"delete from {sanitized}");
                }
                transaction.Commit();
            }
            catch (Exception) { transaction.Rollback(); throw; }
        }
        public override string Name => $"ResourcePool.Reset";
    }
}
