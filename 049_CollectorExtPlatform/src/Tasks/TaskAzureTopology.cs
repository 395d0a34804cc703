/*
 * Refreshes the persisted infrastructure collection through LoaderInfrastructures over a REST
 * connector, and returns that collection's state as the task result. Just before the collection's
 * records change, each removed infrastructure is passed to every running TaskAzureInfrastructure
 * in the collector's pool that has the same host name and infrastructure id. The constructor
 * subscribes that change handler, so it fires for the loader's changes during each update.
 */
using Collector.ExtPlatform.ComModels;
using Collector.ExtPlatform.Loaders;
using Collector.ExtPlatform.Models;
using Collector.ExtPlatform.Rest;

using Serilog;

using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using MelneRio.Collector;
using Cyleno.StructuredLogging;

namespace Collector.ExtPlatform.Tasks
{
	public class TaskAzureTopology : TaskBase
	{
		private readonly LoaderInfrastructures _loaderInfrastructures;
		private readonly ComCollectionDefault _infrastructuresCol;

		protected override ICollection<ComCollectionBase> Collections => [_infrastructuresCol];

		public TaskAzureTopology(System.Guid taskId, CollectorExtPlatform collector, CollectorConfig config)
		 : base(taskId, collector, config)
		{
			_infrastructuresCol = ComCollectionDefault.LoadOrCreateByColType(
				"CollectionInfrastructures",
				taskId,
				ExpInfrastructure.ClassId,
				config,
				Log);
			_infrastructuresCol.BeforeRecordsChanged += BeforeInfrastructureChanged;
			_loaderInfrastructures = new LoaderInfrastructures(Log, Config);
		}

		protected override async Task<(ECollectionState, string)> UpdateCollections(CancellationToken cancel)
		{
			using (Log.Operation("UpdateAzureTopologyCollections"))
			{
				// A new connector is made on every update and is disposed when the operation scope
				// ends, after the loader has finished with it.
				using var connector = await MakeRestConnector();
				await _loaderInfrastructures.UpdateInfrastructures(_infrastructuresCol, connector, cancel);
			}

			// The result mirrors the collection's own state and description, so any failure the
			// loader records on the collection becomes the task's outcome.
			return (_infrastructuresCol.State, _infrastructuresCol.StateDescription);
		}

		// notify TaskAzureInfrastructure
		private void BeforeInfrastructureChanged(Dictionary<DbRecord, ECompositionRecordKind> changes)
		{
			using (Log.Operation("Notify TaskAzureInfrastructure"))
			{
				// Only entries marked Removed whose record data is an ExpInfrastructure are
				// handled; added or changed records trigger nothing.
				foreach (var infrRemoved in changes.Where(ch => ch.Value == ECompositionRecordKind.Removed).Select(p => p.Key.RecordData).OfType<ExpInfrastructure>())
				{
					foreach (var t in Collector.TaskPool.OfType<TaskAzureInfrastructure>().Where(
						t => t.Running
						  && string.Equals(t.HostName, HostName, System.StringComparison.InvariantCultureIgnoreCase)
						  && string.Equals(t.InfrastructureId, infrRemoved.Id, System.StringComparison.InvariantCultureIgnoreCase)))
					{
						// Each notification is waited on before the next matching task is
						// notified, so the handler returns only after all of them finish.
						Log.SuppressException(t.OnInfrastructureRemoved).Wait();
					}
				}
			}
		}
	}
}
