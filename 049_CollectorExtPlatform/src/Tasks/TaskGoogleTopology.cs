/*
 * Refreshes the persisted Google infrastructure collection through LoaderInfrastructures, using a
 * REST connector pinned to the Google REST version, and returns that collection's state as the
 * task result. Unlike the Azure topology task, it subscribes no change handler, so removed
 * infrastructures are not passed on to other tasks.
 */
using Collector.ExtPlatform.ComModels;
using Collector.ExtPlatform.Extensions;
using Collector.ExtPlatform.Loaders;
using Collector.ExtPlatform.Models;

using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector;

using Serilog;
using Cyleno.StructuredLogging;

namespace Collector.ExtPlatform.Tasks
{
	public class TaskGoogleTopology : TaskBase
	{
		private readonly LoaderInfrastructures _loaderInfrastructures;
		private readonly ComCollectionDefault _infrastructuresCol;

		protected override System.Collections.Generic.ICollection<ComCollectionBase> Collections => [_infrastructuresCol];

		public TaskGoogleTopology(System.Guid taskId, CollectorExtPlatform collector, CollectorConfig config)
		 : base(taskId, collector, config)
		{
			_infrastructuresCol = ComCollectionDefault.LoadOrCreateByColType(
				"CollectionInfrastructures",
				taskId,
				ExpInfrastructure.ClassId,
				config,
				Log);
			_loaderInfrastructures = new LoaderInfrastructures(Log, Config);
		}

		protected override async Task<(ECollectionState, string)> UpdateCollections(CancellationToken cancel)
		{
			using (Log.Operation("UpdateGoogleTopologyCollections"))
			{
				// The connector lives only for this update and is disposed when the operation
				// block ends.
				using var connector = await MakeRestConnector([ConstantsExtPlatform.GoogleRestVersion]);
				await _loaderInfrastructures.UpdateInfrastructures(_infrastructuresCol, connector, cancel);
			}

			// The collection's own state decides the result, so a loader failure recorded on it is
			// what the task reports.
			return (_infrastructuresCol.State, _infrastructuresCol.StateDescription);
		}
	}
}
